using System;
using System.Collections;
using System.Data;

namespace LANRERIA.DataPersistor
{
    /// <summary>
    /// Ukládá tabulky do zvoleného úložiště.
    /// </summary>
    public class TablePersistor
    {
        private static TablePersistor m_Instance = new TablePersistor();

        /// <summary>
        /// The workbook that collects the tables of one Excel save until the last one.
        /// </summary>
        private StorageExcel m_Excel = null;

        public static TablePersistor Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Stores the table under the name into the database, folder or file. Several Excel
        /// tables go into one workbook, which is written when last is true.
        /// </summary>
        public void StoreDataTable(FrmTypeEnum type, DataTable data, string database, string table, string server, string user, string password, bool msSql2000, Hashtable mappings, bool last)
        {
            switch (type)
            {
                case FrmTypeEnum.Excel_XML:
                    if (m_Excel == null)
                        m_Excel = new StorageExcel(database);
                    try
                    {
                        m_Excel.PersistDataXcel(data, mappings, table, last);
                    }
                    catch
                    {
                        m_Excel = null;
                        throw;
                    }
                    if (last)
                        m_Excel = null;
                    break;
                default:
                    throw new NotSupportedException("Storage is not supported: " + type.ToString());
            }
        }
    }
}
