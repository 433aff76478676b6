using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace LANRERIA.CommonClasses
{
  [Serializable]
  public class SerializableHashtable : Hashtable, IXmlSerializable
  {
    public void WriteXml(XmlWriter writer)
    {
      XmlSerializer valueSerializer = new XmlSerializer(typeof (ArrayList), new Type[] {typeof (Node)});
      ArrayList arr = new ArrayList();
      // Every key must be a string. Any other key type throws InvalidCastException here.
      foreach (string key in this.Keys)
      {
        object value = this[key];
        // The serializer knows no enum type of a value in advance (.NET throws on one), so an enum
        // is written as its number; casting the number back gives the enum again.
        if (value is Enum)
          value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
        arr.Add(new Node(key, value));
      }

      valueSerializer.Serialize(writer, arr);
    }

    public XmlSchema GetSchema()
    {
      return null;
    }

    public void ReadXml(XmlReader reader)
    {

      XmlSerializer valueSerializer = new XmlSerializer(typeof (ArrayList), new Type[] {typeof (Node)});

      // This steps into the wrapper element before the ArrayList. The Read after the loop steps
      // past its end tag.
      reader.Read();
      ArrayList arr = valueSerializer.Deserialize(reader) as ArrayList;
      if (arr == null)
        return;
      for (int i = 0; i < arr.Count; i++)
      {
        Node n = arr[i] as Node;
        // A duplicate key throws from Add.
        this.Add(n.key, n.val);
      }
      reader.Read();
    }

    [Serializable]
    public class Node
    {
      public string key;
      public object val;

      public Node()
      {
      }

      public Node(string k, object v)
      {
        key = k;
        val = v;
      }
    }
  }
}
