using System;
using System.IO;
using System.Xml.Serialization;
using LANRERIA.CommonClasses;

namespace LANRERIA.DataPersistor
{
    /// <summary>
    /// Ukládá objekty do XML souborů a načítá je zpět (XmlSerializer).
    /// </summary>
    public static class PersistorManager
    {
        /// <summary>
        /// Serializes the object into the file; defaultNamespace may be null or empty. An object
        /// with its own XML presentation is written in that form, which its CreateFromXML reads.
        /// </summary>
        public static void SaveObjectToXML(object objectToSave, string fileName, string defaultNamespace)
        {
            IUserXMLPresentation presentation = objectToSave as IUserXMLPresentation;
            if (presentation != null)
            {
                File.WriteAllText(fileName, presentation.GetXmlPresentation().ToString(), System.Text.Encoding.UTF8);
                return;
            }
            XmlSerializer serializer = new XmlSerializer(objectToSave.GetType(), string.IsNullOrEmpty(defaultNamespace) ? null : defaultNamespace);
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                serializer.Serialize(writer, objectToSave);
            }
        }

        /// <summary>
        /// Deserializes an object of the given type and lets it initialize itself afterwards.
        /// </summary>
        public static object LoadObjectFromXML(Type type, string fileName, string defaultNamespace)
        {
            object result;
            XmlSerializer serializer = new XmlSerializer(type, string.IsNullOrEmpty(defaultNamespace) ? null : defaultNamespace);
            using (StreamReader reader = new StreamReader(fileName))
            {
                result = serializer.Deserialize(reader);
            }
            IXmlDeserializable deserializable = result as IXmlDeserializable;
            if (deserializable != null)
                deserializable.InitAfterDeserialize();
            return result;
        }
    }
}
