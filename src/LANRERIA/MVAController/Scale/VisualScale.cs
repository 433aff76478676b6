using System;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using System.ComponentModel;

namespace LANRERIA.MVAController.Scale
{
    /// <summary>
    /// Specialization of ScaleValue for single values scales.
    /// </summary>
    /// <typeparam name="T">Type of the scale values.</typeparam>
    [Serializable]
    public class SingleScaleValue<T>: ScaleValue
    {
        private T m_Value;
        private bool m_Empty = false;

        /// <summary>
        /// Instance initialization.
        /// </summary>
        /// <param name="oid">Primary key- unique identifier of the value.</param>
        /// <param name="value">Scale value.</param>
        /// <param name="empty">Is it considered empty(NULL value)?</param>
        public SingleScaleValue(int oid, T value, bool empty)
        {
            m_Value = value;
            m_ScaleValueOID = oid;
            m_Empty = empty;

        }

        /// <summary>
        /// A parameterless constructor is required by XmlSerializer. It leaves the value at
        /// default(T) and Empty false.
        /// </summary>
        public SingleScaleValue()
        {


        }

        /// <summary>
        /// Scale value.
        /// </summary>
        public T Value
        {
            get
            {
                return this.m_Value;
            }
            set
            {
                this.m_Value = value;
            }
        }

        /// <summary>
        /// Is it considered empty(NULL value)?
        /// </summary>
        [XmlAttribute(AttributeName = "EmptyValue")]
        public bool Empty
        {
            get
            {
                return this.m_Empty;
            }
            set
            {
                this.m_Empty = value;
            }
        }

        /// <summary>
        /// When Empty is set, the stored value is ignored and "(null)" is shown, so a null
        /// reference in m_Value is never formatted. Without that flag, a null reference-type value
        /// throws here. For example, value 5 gives "(5)".
        /// </summary>
        public override string ToString()
        {
            string newValue;

            if (!m_Empty)
            {
                newValue = string.Format("({0})", m_Value.ToString());
            }
            else
            {
                newValue = "(null)" ;
            }

            return newValue;
        }

        /// <summary>
        /// Copies the empty flag, description, OID and value into a new instance; the value itself
        /// is assigned as is, so a reference-type T ends up shared between the original and the
        /// copy.
        /// </summary>
        public override ScaleValue Clone()
        {
            SingleScaleValue<T> copySingleScale = new SingleScaleValue<T>();

            copySingleScale.Empty = this.Empty;
            copySingleScale.Description = this.Description;
            copySingleScale.ScaleValueOID = this.ScaleValueOID;
            copySingleScale.Value = this.Value;
            return copySingleScale;
        }
    }

    /// <summary>
    /// Specialization of interval scale value.
    /// </summary>
    /// <typeparam name="T">Type of the scale values.</typeparam>
    [Serializable]
    public class IntervalScaleValue<T> : ScaleValue
    {
        private T m_ValueFrom;
        private T m_ValueTo;
        public T ValueFrom
        {
            get
            {
                return this.m_ValueFrom;
            }
            set
            {
                this.m_ValueFrom = value;
            }
        }
        public T ValueTo
        {
            get
            {
                return this.m_ValueTo;
            }
            set
            {
                this.m_ValueTo = value;
            }
        }

        /// <summary>
        /// Is lower bound considered to be a NULL value?
        /// </summary>
        [XmlAttribute(AttributeName = "EmptyFromValue")]
        public bool EmptyFrom
        {
            get
            {
                return this.m_EmptyFrom;
            }
            set
            {
                this.m_EmptyFrom = value;
            }
        }

        /// <summary>
        /// Is upper bound considered to be a NULL value?
        /// </summary>
        [XmlAttribute(AttributeName = "EmptyToValue")]
        public bool EmptyTo
        {
            get
            {
                return this.m_EmptyTo;
            }
            set
            {
                this.m_EmptyTo = value;
            }
        }
        /// <summary>
        /// Each bound is shown independently. A bound marked empty prints as "null" whatever value
        /// it holds. For example, 1 to 10 gives "Interval [(1) - (10)]", and an empty lower bound
        /// with upper 10 gives "Interval [(null) - (10)]".
        /// </summary>
        public override string ToString()
        {
            string template = "Interval [({0}) - ({1})]";
            string valueFromPart;
            string valueToPart;
            // A bound that is not marked empty but holds a null reference throws on ToString.
            if (!m_EmptyFrom)
            {
                valueFromPart = m_ValueFrom.ToString();
            }
            else
            {
                valueFromPart = "null";
            }
            if (!m_EmptyTo)
            {
                valueToPart = m_ValueTo.ToString();
            }
            else
            {
                valueToPart = "null";
            }

            string retValue = string.Format(template, valueFromPart, valueToPart);
            return retValue;
        }

        private bool m_EmptyFrom = false;
        private bool m_EmptyTo = false;

        /// <summary>
        /// Instance initialization.
        /// </summary>
        /// <param name="oid">Primary key- unique identifier of the value.</param>
        /// <param name="valueOd">Value of the lower bound.</param>
        /// <param name="valueDo">Value of the upper bound.</param>
        /// <param name="emptyOd">Is lower bound NULL value?</param>
        /// <param name="emptyDo">Is upper bound NULL value?</param>
        public IntervalScaleValue(int oid, T valueOd, T valueDo, bool emptyOd, bool emptyDo)
        {
            m_ScaleValueOID = oid;
            m_EmptyTo = emptyDo;
            m_ValueTo = valueDo;
            
            m_EmptyFrom = emptyOd;
            m_ValueFrom = valueOd;
        }

        /// <summary>
        /// A parameterless constructor is required by XmlSerializer. It leaves both bounds at
        /// default(T) and not empty.
        /// </summary>
        public IntervalScaleValue()
        {
        }

        /// <summary>
        /// Copies both empty flags, both bounds, the OID and the description. The bound values are
        /// assigned as is, so a reference-type T stays shared with the original.
        /// </summary>
        public override ScaleValue Clone()
        {
            IntervalScaleValue<T> copyIntervalScale = new IntervalScaleValue<T>();
            copyIntervalScale.EmptyFrom = this.EmptyFrom;
            copyIntervalScale.EmptyTo = this.EmptyTo;
            copyIntervalScale.ValueFrom = this.ValueFrom;
            copyIntervalScale.ValueTo = this.ValueTo;
            copyIntervalScale.ScaleValueOID = this.ScaleValueOID;
            copyIntervalScale.Description = this.Description;
            return copyIntervalScale;
        }
    }
}
