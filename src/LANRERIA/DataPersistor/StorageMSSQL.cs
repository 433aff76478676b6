using System.Data;
using System.Data.Common;

namespace LANRERIA.DataPersistor
{
    /// <summary>
    /// Stores a table into a database on SQL Server through OLE DB: SQL Server 2000 through
    /// sqloledb, later versions through SQL Native Client, as the data import connects.
    /// </summary>
    public class StorageMSSQL : StorageDatabase
    {
        private string m_Server;
        private string m_Database;
        private bool m_MsSql2000;

        public StorageMSSQL(string server, string database, string table, string user, string password, bool msSql2000)
            : base(table, user, password)
        {
            m_Server = server ?? string.Empty;
            m_Database = database;
            m_MsSql2000 = msSql2000;
        }

        /// <summary>
        /// Without a user name the Windows login is used (integrated security).
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder["Provider"] = m_MsSql2000 ? "sqloledb" : "SQLNCLI";
                builder[m_MsSql2000 ? "Data Source" : "Server"] = m_Server;
                builder[m_MsSql2000 ? "Initial Catalog" : "Database"] = m_Database;
                if (m_User.Length == 0)
                {
                    builder["Integrated Security"] = "SSPI";
                }
                else
                {
                    builder[m_MsSql2000 ? "User Id" : "UID"] = m_User;
                    builder[m_MsSql2000 ? "Password" : "PWD"] = m_Password;
                }
                return builder.ConnectionString;
            }
        }

        /// <summary>
        /// T-SQL type names; text longer than nvarchar(4000) is ntext on SQL Server 2000, which
        /// has no nvarchar(max).
        /// </summary>
        protected override string ColumnType(ColumnItem column)
        {
            switch (column.SQLType)
            {
                case SqlDbType.BigInt: return "bigint";
                case SqlDbType.Int: return "int";
                case SqlDbType.SmallInt: return "smallint";
                case SqlDbType.TinyInt: return "tinyint";
                case SqlDbType.Decimal: return "decimal(28,10)";
                case SqlDbType.Real: return "real";
                case SqlDbType.Float: return "float";
                case SqlDbType.Bit: return "bit";
                case SqlDbType.DateTime: return "datetime";
            }
            if (column.Delka > 4000)
                return m_MsSql2000 ? "ntext" : "nvarchar(max)";
            return "nvarchar(" + (column.Delka > 0 ? column.Delka : 255) + ")";
        }
    }
}
