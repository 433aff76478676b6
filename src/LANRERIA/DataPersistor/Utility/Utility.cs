/*
 * Holds static file helpers. Two checks read an XML file just far enough to compare its first
 * element's name with an expected name. They return false for a missing file, a malformed file or
 * a different name. The remaining helpers give a temporary file name and the schemas directory
 * name.
 */
using System;
using System.IO;
using System.Xml;

namespace LANRERIA.DataPersistor.Utility
{
    public static class Utility
    {
        /// <summary>
        /// Compares the first element with the type's short Name, which has no namespace. For
        /// example, a root element named Report matches a class named Report in any namespace.
        /// </summary>
        public static bool IsFileMVAType(string fileName, Type testType)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }

            XmlTextReader reader = new XmlTextReader(fileName);
            // Clearing XmlResolver stops the reader from fetching external resources such as DTDs.
            reader.XmlResolver = null;

            if (!reader.EOF)
            {
                try
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name == testType.Name)
                            {
                                return true;
                            }

                            // Only the first element is examined; a matching element later in the
                            // file does not count.
                            return false;
                        }
                    }
                }
                catch
                {
                    // A parse error before the first element yields false instead of an exception.
                    return false;
                }
                finally
                {
                    // Runs on every return inside the try block, including the early true and
                    // false returns.
                    reader.Close();
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Same check as IsFileMVAType but with an explicit element name, compared
        /// case-sensitively.
        /// </summary>
        public static bool IsXMLFileOK(string fileName, string rootElemet)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }

            XmlTextReader reader = new XmlTextReader(fileName);
            reader.XmlResolver = null;

            if (!reader.EOF)
            {
                try
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name == rootElemet)
                            {
                                return true;
                            }

                            return false;
                        }
                    }
                }
                catch
                {
                    return false;
                }
                finally
                {
                    reader.Close();
                }

                return false;
            }

            return false;
        }

        public static string GetTempFileName()
        {
            // Path.GetTempFileName creates an empty file on disk and returns its full path.
            string tempName = Path.GetTempFileName();

            Path.ChangeExtension(tempName, ".xml");

            return tempName;
        }

        /// <summary>
        ///  Vrací jméno adresaře se schématy.
        /// </summary>
        /// <returns></returns>
        public static string GetSchemasDirectory()
        {
            // Returned as a bare relative name with no directory part.
            return "schemas";
        }
    }
}
