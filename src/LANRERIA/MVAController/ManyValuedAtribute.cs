/*
 * Models an XML-serializable attribute that owns a name, a value type, a description, a date-time
 * format and an ordered list of scales. Both the base Scale and FuzzyScale are registered with
 * XmlInclude so that a mixed list survives serialization. Scales are added, removed or inserted at
 * a position, and GetFuzzyScales and GetBivalentScales split the list by runtime type. GetNewScale
 * builds a scale and stamps it with an ID from GetNewOID, whose counter first skips past the OIDs
 * already in the list. After deserialization, InitMVAAfterLoad must be called so that each scale
 * can run InitScaleRelations.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using LANRERIA.MVAController.Scale;
using LANRERIA.MVAController.Exceptions;

namespace LANRERIA.MVAController
{
    [Serializable()]
    [XmlInclude(typeof(FuzzyScale))]
    [XmlInclude(typeof(LANRERIA.MVAController.Scale.Scale))]
    public class ManyValuedAtribute
    {
        #region Variables
        private string m_Name;
        private string m_ValueType;
        private List<LANRERIA.MVAController.Scale.Scale> m_Scales;
        private string m_Description;
        #endregion
        #region Constructor

        public ManyValuedAtribute()
        {
            // The parameterless constructor and the named one (through this()) both create the
            // list here. Scales has no setter, so this list must already exist before anything can
            // be added to it.
            m_Scales = new List<LANRERIA.MVAController.Scale.Scale>();
        }
        public ManyValuedAtribute(string name, string type)
            : this()
        {
            m_Name = name;
            m_ValueType = type;
        }
        #endregion
        #region Parameters

        [XmlAttribute(AttributeName = "Name")]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        [XmlAttribute(AttributeName = "ValueType")]
        public string ValueType
        {
            get { return m_ValueType; }
            set { m_ValueType = value; }
        }

        public List<LANRERIA.MVAController.Scale.Scale> Scales
        {
            get { return m_Scales; }
        }

        public int ScalesCount
        {
            get { return m_Scales.Count; }
        }

        private int m_MVAOID = -1;

        [XmlAttribute(AttributeName = "ID")]
        public int MVAOID
        {
            get { return m_MVAOID; }
            set { m_MVAOID = value; }
        }

        #endregion

        public void AddScale(LANRERIA.MVAController.Scale.Scale addScale)
        {
            m_Scales.Add(addScale);
        }

        public void DeleteScale(LANRERIA.MVAController.Scale.Scale deleteScale)
        {
            m_Scales.Remove(deleteScale);
        }

        /// <summary>
        /// Inserts before oldScale and pushes it one place later, so inserting C before B in [A, B]
        /// gives [A, C, B]. A null oldScale, or one not in the list, appends instead.
        /// </summary>
        public void InsertScale(LANRERIA.MVAController.Scale.Scale oldScale, LANRERIA.MVAController.Scale.Scale insertScale)
        {
            if (oldScale != null)
            {
                int index = m_Scales.IndexOf(oldScale);
                if (index >= 0)
                {
                    m_Scales.Insert(index, insertScale);
                }
                else
                {
                    this.AddScale(insertScale);
                }
            }
            else
            {
                this.AddScale(insertScale);
            }
        }

        public List<FuzzyScale> GetFuzzyScales()
        {
            // With no scales at all the method returns null, not an empty list. With scales
            // present but none fuzzy it returns an empty list, so callers have to handle both
            // cases.
            if (this.ScalesCount > 0)
            {
                List<FuzzyScale> temp = new List<FuzzyScale>();
                foreach (LANRERIA.MVAController.Scale.Scale scale in m_Scales)
                {
                    if (scale is FuzzyScale)
                    {
                        temp.Add(scale as FuzzyScale);
                    }
                }
                return temp;
            }
            return null;
        }

        public List<LANRERIA.MVAController.Scale.Scale> GetBivalentScales()
        {
            // Keeps every scale that is not a FuzzyScale; since `is` also matches derived types,
            // subclasses of FuzzyScale are excluded too. As in GetFuzzyScales, an empty Scales
            // list yields null.
            if (this.ScalesCount > 0)
            {
                List<LANRERIA.MVAController.Scale.Scale> temp = new List<LANRERIA.MVAController.Scale.Scale>();
                foreach (LANRERIA.MVAController.Scale.Scale scale in m_Scales)
                {
                    if (!(scale is FuzzyScale))
                    {
                        temp.Add(scale);
                    }
                }
                return temp;
            }
            return null;
        }

        public override string ToString()
        {
            // Produces "name - valuetype"; a null field just shows as empty text.
            return String.Format("{0} - {1}", m_Name, m_ValueType);
        }

        /// <summary>
        /// The counter is not serialized, so it is first moved past the OIDs of the scales already
        /// present (loaded ones included).
        /// </summary>
        private int m_NewOID = 1;

        /// <summary>
        /// The counter only ever rises. For example, with scale OIDs 3 and 7 and the counter at 1,
        /// it moves to 8, the call returns 8 and the counter ends at 9. The OIDs of deleted scales
        /// are not handed out again while the counter stays above them.
        /// </summary>
        public int GetNewOID()
        {
            foreach (LANRERIA.MVAController.Scale.Scale scale in m_Scales)
            {
                if (scale.ScaleOID >= m_NewOID)
                    m_NewOID = scale.ScaleOID + 1;
            }
            int newOID = m_NewOID;
            m_NewOID++;
            return newOID;
        }

        /// <summary>
        /// The new scale is not added to Scales, so the caller must call AddScale. Because the
        /// counter advances on every call, repeated calls give distinct OIDs even before anything
        /// is added.
        /// </summary>
        public T GetNewScale<T>() where T : LANRERIA.MVAController.Scale.Scale, new()
        {
            T newScale = new T();
            newScale.ScaleOID = this.GetNewOID();
            return newScale;
        }

        private EnumDateTimeFormat m_DTFormat = EnumDateTimeFormat.None;

        [XmlAttribute(AttributeName = "DateTimeFormat")]
        public EnumDateTimeFormat DTFormat
        {
            get { return m_DTFormat; }
            set { m_DTFormat = value; }
        }

        #region Description

        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }


        #endregion

        /// <summary>
        /// Call this once after loading from XML and before the scales' relations are used.
        /// </summary>
        public void InitMVAAfterLoad()
        {
            foreach (Scale.Scale scale in this.m_Scales)
            {
                scale.InitScaleRelations();
            }
        }
    }
}
