/*
 * Describes one context object by numeric ID and name, both serialized as XML attributes; ToString
 * shows the name, or "ObjectID(n)" when the name is empty.
 */
using System;


namespace LANRERIA.ContextClasses
{
    [Serializable]
    public class ContextObject
    {
        #region Member variables
        private long m_OID;
        [System.Xml.Serialization.XmlAttribute(AttributeName = "ObjectName")]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        [System.Xml.Serialization.XmlAttribute(AttributeName = "ObjectID")]
        public long OID
        {
            get { return m_OID; }
            set 
            {
                m_OID = value;                
            }
        }
        private string m_Name;
        #endregion  
        #region Methods
        public override string ToString()
        {
            return m_Name == string.Empty?string.Format("ObjectID({0})", m_OID.ToString()):m_Name;
        }
        #endregion
    }
}
