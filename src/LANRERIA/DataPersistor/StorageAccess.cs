using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;

namespace LANRERIA.DataPersistor
{
    /// <summary>
    /// Stores a table into an Access database file (Jet OLE DB), which is made when it does not exist.
    /// </summary>
    public class StorageAccess : StorageDatabase
    {
        private string m_FileName;

        public StorageAccess(string fileName, string table, string user, string password)
            : base(table, user, password)
        {
            m_FileName = Path.GetFullPath(fileName);
        }

        public override string ConnectionString
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder["Provider"] = "Microsoft.Jet.OLEDB.4.0";
                builder["Data Source"] = m_FileName;
                builder["User Id"] = m_User.Length > 0 ? m_User : "admin";
                builder["Password"] = m_Password;
                return builder.ConnectionString;
            }
        }

        public override void PersistData(DataTable data, Hashtable mappings)
        {
            if (!File.Exists(m_FileName))
            {
                // A new database: the OLE DB stand-in takes an empty file as an empty Access
                // database (an SQLite file).
                File.Create(m_FileName).Dispose();
            }
            base.PersistData(data, mappings);
        }

        /// <summary>
        /// Jet SQL type names; text up to 255 characters is TEXT(n), longer text is a memo.
        /// </summary>
        protected override string ColumnType(ColumnItem column)
        {
            switch (column.OLEDBTyp)
            {
                case OleDbType.BigInt: return "BIGINT";
                case OleDbType.Integer: return "LONG";
                case OleDbType.SmallInt: return "SHORT";
                case OleDbType.TinyInt: return "BYTE";
                case OleDbType.Decimal: return "DECIMAL(28,10)";
                case OleDbType.Single: return "SINGLE";
                case OleDbType.Double: return "DOUBLE";
                case OleDbType.Boolean: return "BIT";
                case OleDbType.DBTimeStamp: return "DATETIME";
            }
            if (column.Delka > 255)
                return "LONGTEXT";
            return "TEXT(" + (column.Delka > 0 ? column.Delka : 255) + ")";
        }
    }
}
