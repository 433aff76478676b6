/*
 * Links one object to one attribute with a truth value, stored as numeric IDs for XML
 * serialization. The object, attribute and truth value references are XmlIgnore, so after
 * deserialization only the IDs are set.
 */
using System;

using LANRERIA.TruthValues;

namespace LANRERIA.ContextClasses
{
    [Serializable]
    public class ContextRelation
    {
        #region Member variables
        private long m_RID;
        [System.Xml.Serialization.XmlAttribute(AttributeName = "RelationID")]
        public long RID
        {
            get { return m_RID; }
            set { m_RID = value; }
        }
        [System.Xml.Serialization.XmlAttribute(AttributeName = "ObjectID")]
        public long ObjectID
        {
            get { return m_ObjectID; }
            set { m_ObjectID = value; }
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "AtributeID")]
        public long AtributeID
        {
            get { return m_AtributeID; }
            set { m_AtributeID = value; }
        }
        private ContextAtribut m_Atribut;
        [System.Xml.Serialization.XmlIgnore]
        public ContextAtribut Atribut
        {
            get { return m_Atribut; }
            set 
            {
                m_Atribut = value;
                // Setting the reference also overwrites AtributeID; a null value throws here.
                m_AtributeID = m_Atribut.AID; 
            }
        }
        private ContextObject m_CObject;
        [System.Xml.Serialization.XmlIgnore]
        public ContextObject CObject
        {
            get { return m_CObject; }
            set 
            {
                m_CObject = value;
                // Keeps ObjectID in step with the assigned object; a null value throws.
                m_ObjectID = m_CObject.OID;
            }
        }
        private TruthValues.TruthValue m_TruthValue;
        [System.Xml.Serialization.XmlIgnore]
        public TruthValues.TruthValue TruthValue
        {
            get { return m_TruthValue; }
            set 
            {
                m_TruthValue = value;
                // Copies the OID into TruthValueID, which is what gets serialized.
                m_TruthValueID = m_TruthValue.TruthValueOID;
            }
        }
        [System.Xml.Serialization.XmlAttribute(AttributeName = "TruthValueID")]
        public long TruthValueID
        {
            get { return m_TruthValueID; }
            set 
            {
                m_TruthValueID = value;
            }
        }
        #endregion
        #region Constructor
        public ContextRelation()
        {
        }
        #endregion
        #region Member variables implementation
        /// <summary>
        /// The IDs start at -1 until assigned; CategorizedContextManager also uses -1 as
        /// TruthValueID when no matching truth value is found.
        /// </summary>
        private long m_ObjectID=-1;
        private long m_AtributeID=-1;
        private long m_TruthValueID=-1;
        #endregion
     }
}
