/*
 * Describes one context attribute by ID, name, type and description. For XML, the ID and name are
 * written as attributes, the description as an element, and the type is skipped.
 */
using System;


namespace LANRERIA.ContextClasses
{
    [Serializable]
    public class ContextAtribut 
    {
        private long m_AID;
         [System.Xml.Serialization.XmlAttribute(AttributeName = "AtributeID")]
        public long AID
        {
             get { return m_AID;}
             set
             {
                 m_AID = value;
             }
        } 

        private string m_AtributeName;
         [System.Xml.Serialization.XmlAttribute(AttributeName = "AtributeName")]
        public string AtributeName
        {
             get { return m_AtributeName;}
             set
             {
                 m_AtributeName = value;
             }
        }
        private string m_AtributeType;
        [System.Xml.Serialization.XmlIgnore]
        public string AtributeType
        {
            get { return m_AtributeType; }
            set
            {
                m_AtributeType = value;
            }
        }

        private string m_Description;
         [System.Xml.Serialization.XmlElement(ElementName = "Description")]
        public string Description
        {
             get { return m_Description;}
             set
             {
                 m_Description = value;
             }
        }
        public override string ToString()
        {
            // Falls back from the name to the description, then to "Attribute: OID (n)", treating
            // an empty string as missing.
            return m_AtributeName != "" ? m_AtributeName : m_Description != "" ? m_Description : "Attribute: OID ("+m_AID.ToString()+")";
        }
    }
}
