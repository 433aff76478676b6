/*
 * Makes an int-to-string dictionary XML-serializable. WriteXml writes each entry as an Item
 * element with Key and Value children, and ReadXml loads the whole current element and adds one
 * entry for each Item found at any depth.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace LANRERIA.CommonClasses
{
  [Serializable]
  public class SerializedDictionary : Dictionary<int, string>, IXmlSerializable
  {
    public XmlSchema GetSchema()
    {
      return null;
    }

    public void ReadXml(XmlReader reader)
    {
      // ReadOuterXml consumes the entire element, leaving the reader positioned after it.
      string xmlData = reader.ReadOuterXml();
      XmlDocument xmlDocument = new XmlDocument();
      // With a null resolver, LoadXml does not fetch external DTDs or entities.
      xmlDocument.XmlResolver = null;
      xmlDocument.LoadXml(xmlData);

      XmlNodeList nodeList = xmlDocument.GetElementsByTagName("Item");

      foreach (XmlNode node in nodeList)
      {
        int key = System.Convert.ToInt32(node.SelectSingleNode("Key").FirstChild.Value);
        xmlData = node.SelectSingleNode("Value").InnerText;
        // Entries already in the dictionary are kept, and Add throws ArgumentException if a key
        // repeats.
        this.Add(key, xmlData);
      }
      xmlDocument = null;
    }

    public void WriteXml(XmlWriter writer)
    {
      foreach (KeyValuePair<int, string> kv in this)
      {
        writer.WriteStartElement("Item");
        writer.WriteElementString("Key", kv.Key.ToString());
        writer.WriteElementString("Value", kv.Value);
        writer.WriteEndElement();
      }
    }
  }
}
