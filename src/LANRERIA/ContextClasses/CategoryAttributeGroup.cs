/*
 * Holds a named, numbered group of attributes as integer-keyed string entries and moves it to and
 * from XML. WriteXml emits GroupName, GroupID and a CatAttributes list of item/key/value elements,
 * and ReadXml consumes that same layout in the same order. Clone copies the group into a new
 * instance with its own dictionary.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using LANRERIA.CommonClasses;

namespace LANRERIA.ContextClasses
{
    [Serializable()]
    public class CategoryAttributeGroup
    {
        #region Fields
        private int m_GroupID;
        private string m_GroupName;
        /// <summary>
        /// Keys are attribute ids and values are the strings written as each item's value. The
        /// constructor creates it, so a new group starts empty rather than null.
        /// </summary>
        private SerializedDictionary m_Attributes;
        #endregion
        #region Properties

        public int GroupID
        {
            get { return m_GroupID; }
            set { m_GroupID = value; }
        }

        public string GroupName
        {
            get { return m_GroupName; }
            set { m_GroupName = value; }
        }
        public CategoryAttributeGroup()
        {
            m_Attributes = new SerializedDictionary();
        }

        public SerializedDictionary Attributes
        {
            get { return m_Attributes; }
            set { m_Attributes = value; }
        }
        #endregion
        #region methods
        /// <summary>
        /// Copies entry by entry into the clone's own dictionary, so adding to or removing from one
        /// group's Attributes afterwards does not change the other.
        /// </summary>
        public CategoryAttributeGroup Clone()
        {
            CategoryAttributeGroup aCloneCategory = new CategoryAttributeGroup();
            aCloneCategory.m_GroupName = m_GroupName;
            aCloneCategory.m_GroupID = m_GroupID;
            foreach (int aAttributeID in m_Attributes.Keys)
            {
                aCloneCategory.m_Attributes.Add(aAttributeID, m_Attributes[aAttributeID]);
            }

            return aCloneCategory;
        }
        public XmlSchema GetSchema()
        {
            XmlSchema schema = null;
            return schema;
        }
        /// <summary>
        /// Reads GroupName, GroupID and then the CatAttributes list, after skipping one node first
        /// with Read.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            reader.Read();
            m_GroupName = reader.ReadElementString("GroupName");
            m_GroupID = XmlConvert.ToInt32(reader.ReadElementString("GroupID"));
            reader.ReadStartElement("CatAttributes");
            // The loop stops once the reader reaches the closing CatAttributes tag, which the
            // ReadEndElement after the loop then consumes.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");
                reader.ReadStartElement("key");
                int AttribID = reader.ReadContentAsInt();
                reader.ReadEndElement();
                reader.ReadStartElement("value");
                String CatName = reader.ReadContentAsString();
                reader.ReadEndElement();
                m_Attributes.Add(AttribID, CatName);
                reader.ReadEndElement();
                // Skips whitespace between items so the loop test sees either the next item start
                // tag or the closing CatAttributes tag.
                reader.MoveToContent();
            }
            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes no wrapping element of its own, only the three children in the order ReadXml
        /// expects them.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("GroupName");
            writer.WriteValue(m_GroupName);
            writer.WriteEndElement();
            writer.WriteStartElement("GroupID");
            writer.WriteValue(m_GroupID);
            writer.WriteEndElement();
            writer.WriteStartElement("CatAttributes");
            foreach (int AttribID in m_Attributes.Keys)
            {
                writer.WriteStartElement("item");
                writer.WriteStartElement("key");
                writer.WriteValue(AttribID);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                String CatName = m_Attributes[AttribID];
                writer.WriteValue(CatName);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        #endregion
    }
}
