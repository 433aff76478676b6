/*
 * Represents one link from a scale value to a scale attribute, weighted by a truth value. The
 * object references are marked XmlIgnore, and only the OIDs of the relation, attribute, value and
 * truth value are serialized. After loading or Clone, the references stay null until something
 * assigns them, such as the InitScaleRelations call that FuzzyScale.Clone makes. The constructors
 * are internal, so relations are created inside the assembly, for example through the scale's
 * AddRelation.
 */
using System;
using System.Xml.Serialization;
using LANRERIA.TruthValues;
using LANRERIA.CommonClasses;

namespace LANRERIA.MVAController.Scale
{
    [Serializable]
    public class ScaleRelation : IScaleAtribute
    {
        
        #region Parameters

        [XmlAttribute(AttributeName = "ID")]
        public int RelationOID
        {
            get { return m_RelationOID; }
            set { m_RelationOID = value; }
        }

        [XmlIgnore()]
        public ScaleValue ScaleValue
        {
            get { return m_ScaleValue; }
            set { m_ScaleValue = value; }
        }

        [XmlIgnore()]
        public ScaleAtribute ScaleAtribute
        {
            get { return m_ScaleAtribute; }
            set { m_ScaleAtribute = value; }
        }

        private ScaleAtribute m_ScaleAtribute = null;

        private ScaleValue m_ScaleValue = null;

        /// <summary>
        /// All three references must be set. A relation that was just loaded or cloned holds only
        /// OIDs, and calling this on it throws NullReferenceException.
        /// </summary>
        public override string ToString()
        {
            return m_ScaleValue.ToString() + " -> " + m_ScaleAtribute.ToString() + " : " + TruthValue.ToString();
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Stays -1 unless a constructor, the setter or deserialization supplies an ID.
        /// </summary>
        private int m_RelationOID = -1;

        internal ScaleRelation(){}

        /// <summary>
        /// Copies each object's OID next to its reference so the serialized IDs match the links at
        /// creation. Later property sets do not keep them in step.
        /// </summary>
        internal ScaleRelation(int oid, ScaleValue value, ScaleAtribute atribut, TruthValue truthValue)
        {
            m_ScaleValue = value;
            m_ScaleValueOID = value.ScaleValueOID;
            m_RelationOID = oid;
            m_ScaleAtribute = atribut;
            m_ScaleAtributeOID = atribut.ScaleAtributeOID;
            m_TruthValue = truthValue;
            m_TruthValueOID = truthValue.TruthValueOID;
        }

        #endregion


        #region IScaleAtribute Members

        /// <summary>
        /// This explicit interface member is reachable only through an IScaleAtribute reference and
        /// returns the truth value's raw Value.
        /// </summary>
        object IScaleAtribute.TruthValueRelation
        {
            get { return TruthValue.Value; }
        }

        ScaleAtribute IScaleAtribute.ScaleAtribute
        {
            get { return m_ScaleAtribute; }
        }

        /// <summary>
        /// Unlike the public ToString, this leaves out the scale value, and it is only called
        /// through IScaleAtribute.
        /// </summary>
        string IScaleAtribute.ToString()
        {
            return m_ScaleAtribute.ToString() + " : " + TruthValue.ToString();
        }

        #endregion



        [XmlAttribute(AttributeName = "ScaleAtributeID")]
        public int ScaleAtributeOID
        {
            get { return m_ScaleAtributeOID; }
            set { m_ScaleAtributeOID = value; }
        }


        [XmlAttribute(AttributeName = "ScaleValueID")]
        public int ScaleValueOID
        {
            get { return m_ScaleValueOID; }
            set { m_ScaleValueOID = value; }
        }


        #region Variables

        private TruthValue m_TruthValue;
        private int m_ScaleAtributeOID;
        private int m_ScaleValueOID;
        private int m_TruthValueOID;

        #endregion

        #region InnerParameters

        [XmlIgnore()]
        public TruthValue TruthValue
        {
            get { return m_TruthValue; }
            set { m_TruthValue = value; }
        }


        [XmlAttribute(AttributeName = "TruthValueID")]
        public int TruthValueOID
        {
            get { return m_TruthValueOID; }
            set { m_TruthValueOID = value; }
        }

        #endregion

        #region ICloneable Members

        public ScaleRelation Clone()
        {
            // Only the IDs are copied; the scale value, attribute and truth value references stay
            // null until they are resolved again.
            ScaleRelation clone = new ScaleRelation();
            clone.RelationOID = this.RelationOID;
            clone.ScaleAtributeOID = this.ScaleAtributeOID;
            clone.ScaleValueOID = this.ScaleValueOID;
            clone.TruthValueOID = this.TruthValueOID;
            return clone;
        }
        #endregion

    }
}
