/*
 * Writes the DataTable given at construction to a file as Context XML. Each row becomes an object,
 * with its ID taken from column 0 and its name from column 1. Every column from index 2 onward
 * becomes an attribute whose ID is the column ordinal. Each non-empty cell becomes an incidence,
 * and in fuzzy mode the cell text is stored as its truth value.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Xml;
namespace LANRERIA.DataPersistor
{
    class StorageContextXML : StorageDriver
    {
        /// <summary>
        /// Sets the Fuzzy attribute in the output and selects which cells count as incidences.
        /// </summary>
        public bool Fuzzy = false;
        internal DataTable m_Data;
        override public string ConnectionString
        {
            get { return String.Empty; }
        }

        public StorageContextXML(string fileName, DataTable dta)
        {
            m_Data = dta;
            m_FileName = fileName;
            m_TableName = "";
        
            m_User = String.Empty;
            m_Password = String.Empty;
        }
        private string m_FileName;
        public override void PersistData(System.Data.DataTable data, System.Collections.Hashtable mappings)
        {
            // Any existing file is removed first, so the output always starts from an empty file.
            if (System.IO.File.Exists(m_FileName))
            {
                System.IO.File.Delete(m_FileName);
            }
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = System.Text.Encoding.UTF8;
            // WriteStartDocument therefore emits no declaration; the declaration is written by
            // hand with WriteRaw just below.
            settings.OmitXmlDeclaration = true;
            settings.CloseOutput = true;
            using (XmlWriter wdr = XmlWriter.Create(m_FileName, settings))
            {
                wdr.WriteStartDocument();
                wdr.WriteRaw("<?xml version=\"1.0\" encoding=\"utf-8\"?> ");
                wdr.WriteStartElement("Context");
                wdr.WriteAttributeString("ID", "1");
                if (Fuzzy)
                    wdr.WriteAttributeString("Fuzzy", "true");
                else
                    wdr.WriteAttributeString("Fuzzy", "false");
                wdr.WriteStartElement("Objects");
                foreach (DataRow row in m_Data.Rows)
                {
                    wdr.WriteStartElement("Object");
                    wdr.WriteAttributeString("ID", row[0].ToString());
                    // The name cell is kept when it is non-empty and at most 15 characters;
                    // otherwise an ID-based name is used. For example, row ID 7 with a
                    // 20-character name is written as "Obj(7)".
                    wdr.WriteElementString("Name", (row[1].ToString() != "" && row[1].ToString().Length <= 15) ? row[1].ToString() : String.Format("Obj({0})", row[0]));
                    wdr.WriteEndElement();
                }
                wdr.WriteEndElement();
                wdr.WriteStartElement("Attributes");
                // Starting at ordinal 2 skips the ID and name columns, so the first attribute gets
                // ID "2"; captions longer than 30 characters become "Atr:" followed by the
                // ordinal.
                for (int i = 2; i < m_Data.Columns.Count; i++)
                {
                    wdr.WriteStartElement("Attribute");
                    wdr.WriteAttributeString("ID", XmlConvert.ToString(m_Data.Columns[i].Ordinal));
                    wdr.WriteElementString("Name", (m_Data.Columns[i].Caption.Length <= 30) ? String.Format("{0}", m_Data.Columns[i].Caption) : String.Format("Atr:{0}", m_Data.Columns[i].Ordinal));
                    wdr.WriteEndElement();
                }
                wdr.WriteEndElement();
                wdr.WriteStartElement("Incidence_Relation");
                foreach (DataRow row in m_Data.Rows)
                {
                    for (int i = 2; i < m_Data.Columns.Count; i++)
                    {
                        // In crisp mode any non-null cell is an incidence, including a cell that
                        // holds 0.
                        if (!Fuzzy)
                        {
                            if (row[i] != DBNull.Value)
                            {
                                wdr.WriteStartElement("Incidence");
                                wdr.WriteStartElement("Object");
                                wdr.WriteAttributeString("ID", row[0].ToString());
                                wdr.WriteEndElement();
                                wdr.WriteStartElement("Attribute");
                                wdr.WriteAttributeString("ID", XmlConvert.ToString(m_Data.Columns[i].Ordinal));
                                wdr.WriteEndElement();
                                wdr.WriteEndElement();
                            }
                        }
                        else
                        {
                            // In fuzzy mode a cell is skipped when it is null or its text is
                            // exactly "0"; a cell holding 0.5 is written with TruthValue Value
                            // "0.5".
                            if (row[i] != DBNull.Value && row[i].ToString() != "0")
                            {
                                wdr.WriteStartElement("Incidence");
                                wdr.WriteStartElement("Object");
                                wdr.WriteAttributeString("ID", row[0].ToString());
                                wdr.WriteEndElement();
                                wdr.WriteStartElement("Attribute");
                                wdr.WriteAttributeString("ID", XmlConvert.ToString(m_Data.Columns[i].Ordinal));
                                wdr.WriteEndElement();
                                wdr.WriteStartElement("TruthValue");
                                wdr.WriteAttributeString("Value", String.Format("{0}", row[i].ToString()));
                                wdr.WriteEndElement();
                                wdr.WriteEndElement();
                            }
                        }
                    }
                }
                // These two calls close Incidence_Relation and then the root Context.
                wdr.WriteEndElement();
                wdr.WriteEndElement();
                wdr.WriteEndDocument();

                // Disposing the writer afterwards also closes the file, because CloseOutput is
                // set.
                wdr.Flush();
            }
        }

    }
}
