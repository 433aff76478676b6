/*
 * Wraps a typed value behind an untyped object property, so string, int or double values can be
 * stored, cloned and handled as XML-serializable objects through the abstract base, while the
 * generic subclass holds the actual field.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace LANRERIA.TruthValues
{
    /// <summary>
    /// These XmlInclude entries tell XmlSerializer which derived types a TruthValue reference may
    /// hold; other closed types of TruthValueConcrete are not registered here.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(TruthValueConcrete<string>))]
    [XmlInclude(typeof(TruthValueConcrete<int>))]
    [XmlInclude(typeof(TruthValueConcrete<double>))]

    public abstract class TruthValue
    {
        [XmlAttribute(AttributeName="ID")]
        public int TruthValueOID { get { return m_TruthValueOID; } set { m_TruthValueOID = value; } }
        private int m_TruthValueOID;

        [XmlIgnore()]
        public abstract object Value{get;set;}
        /// <summary>
        /// Convert.ToString turns a null Value into an empty string.
        /// </summary>
        public string ValueString { get { return System.Convert.ToString(Value); } }

        public abstract TruthValue Clone();
    }

    [Serializable()]
    public class TruthValueConcrete<T> : TruthValue 
    { 
        private T m_Value;

        public TruthValueConcrete(T value)
        {
            Value = value;
        }

        public TruthValueConcrete()
        {
            
        }

        #region ITruthValue Members

        public override object Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // Assigning an object of another type, such as a boxed int to a
                // TruthValueConcrete<double>, throws at this cast, because unboxing needs the
                // exact type.
                m_Value = (T)value;
            }
        }

        #endregion

        public override string ToString()
        {
            // Returns an empty string when T is string and no value has been set, as after
            // the parameterless constructor.
            return m_Value == null ? string.Empty : (string)(m_Value.ToString());
        }

        /// <summary>
        /// Copies the ID and the value; a value of reference type is shared by both objects, not
        /// duplicated.
        /// </summary>
        public override TruthValue Clone()
        {
            TruthValueConcrete<T> tConc = new TruthValueConcrete<T>();
            tConc.TruthValueOID = this.TruthValueOID;
            tConc.Value = this.Value;
            return tConc;
        }
    }


}
