using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace LANRERIA.DataPersistor
{
    /// <summary>
    /// Writes a table as the comma separated file "table.csv" in a folder: a header of the column
    /// names, then one line per row with the values in the invariant culture.
    /// </summary>
    public class StorageCSV : StorageDriver
    {
        private string m_Folder;

        public StorageCSV(string folder, string table)
        {
            m_Folder = folder;
            m_TableName = table;
            m_User = string.Empty;
            m_Password = string.Empty;
        }

        public override string ConnectionString
        {
            get { return string.Empty; }
        }

        public override void PersistData(DataTable data, Hashtable mappings)
        {
            base.PersistData(data, mappings);

            using (StreamWriter writer = new StreamWriter(Path.Combine(m_Folder, m_TableName + ".csv"), false, new UTF8Encoding(true)))
            {
                writer.NewLine = "\r\n";
                string[] fields = new string[m_Columns.Count];
                for (int i = 0; i < m_Columns.Count; i++)
                {
                    fields[i] = Field(m_Columns[i].ColumnName);
                }
                writer.WriteLine(string.Join(",", fields));

                foreach (DataRow row in data.Rows)
                {
                    for (int i = 0; i < m_Columns.Count; i++)
                    {
                        fields[i] = Field(Convert.ToString(row[m_Columns[i].Index], CultureInfo.InvariantCulture));
                    }
                    writer.WriteLine(string.Join(",", fields));
                }
            }
        }

        /// <summary>
        /// A value with a comma, quote, line break or surrounding spaces is quoted, its quotes doubled.
        /// </summary>
        private static string Field(string value)
        {
            if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0 || value.Trim().Length != value.Length)
            {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }
            return value;
        }
    }
}
