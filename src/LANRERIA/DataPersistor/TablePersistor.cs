using System;
using System.Collections;
using System.Data;
using System.IO;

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
        private string m_ExcelFile = null;

        public static TablePersistor Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Stores the table under the name: database is the Excel or Access file, the CSV folder
        /// or the database on the server. Several Excel tables go into one workbook, which is
        /// written when last is true. A folder that does not exist is refused with a
        /// DirectoryNotFoundException before anything is written.
        /// </summary>
        public void StoreDataTable(FrmTypeEnum type, DataTable data, string database, string table, string server, string user, string password, bool msSql2000, Hashtable mappings, bool last)
        {
            try
            {
                switch (type)
                {
                    case FrmTypeEnum.Excel_XML:
                        // A save into another file starts a new workbook.
                        if (m_Excel == null || m_ExcelFile != database)
                        {
                            RequireFolder(FolderOf(database));
                            m_Excel = new StorageExcel(database);
                            m_ExcelFile = database;
                        }
                        m_Excel.PersistDataXcel(data, mappings, table, last);
                        if (last)
                            m_Excel = null;
                        break;
                    case FrmTypeEnum.Access_MDB:
                        RequireFolder(FolderOf(database));
                        new StorageAccess(database, table, user, password).PersistData(data, mappings);
                        break;
                    case FrmTypeEnum.MSSQL:
                        new StorageMSSQL(server, database, table, user, password, msSql2000).PersistData(data, mappings);
                        break;
                    case FrmTypeEnum.Text_CSV:
                        RequireFolder(database);
                        new StorageCSV(database, table).PersistData(data, mappings);
                        break;
                    default:
                        throw new NotSupportedException("Storage is not supported: " + type.ToString());
                }
            }
            catch
            {
                // A failed save starts the next Excel save with a new workbook.
                m_Excel = null;
                throw;
            }
        }

        private static string FolderOf(string fileName)
        {
            return Path.GetDirectoryName(Path.GetFullPath(fileName));
        }

        private static void RequireFolder(string folder)
        {
            if (!Directory.Exists(folder))
                throw new DirectoryNotFoundException("The folder '" + folder + "' does not exist.");
        }
    }
}
