// Stand-in for SQL Server Compact (System.Data.SqlServerCe) that hands the work on to SQLite
// (Mono.Data.Sqlite). Only the members LANRERIA's DataManager uses are provided.
using System;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Passes every call on to an SQLite connection, and only the Data Source key of the connection
    /// string reaches it, so keys that SQL Server Compact honours, such as Password or Max Database
    /// Size, have no effect here.
    /// </summary>
    public class SqlCeConnection : IDisposable
    {
        readonly string m_ConnectionString;
        internal readonly SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            m_ConnectionString = connectionString;
            Inner = new SqliteConnection(ToSqlite(connectionString));
        }

        public string ConnectionString
        {
            get { return m_ConnectionString; }
        }

        public ConnectionState State
        {
            get { return Inner.State; }
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public SqlCeTransaction BeginTransaction()
        {
            return new SqlCeTransaction(Inner.BeginTransaction());
        }

        public void Dispose()
        {
            Inner.Dispose();
        }

        /// <summary>The file named by "Data Source"; other keys (Temp File Max Size, Mode ...) are ignored.</summary>
        internal static string GetDataSource(string connectionString)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder();
            b.ConnectionString = connectionString;
            object file;
            if (!b.TryGetValue("Data Source", out file) || String.IsNullOrEmpty(file as string))
                throw new ArgumentException("The connection string has no Data Source.");
            return (string)file;
        }

        internal static string ToSqlite(string connectionString)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder();
            b["Data Source"] = GetDataSource(connectionString);
            return b.ConnectionString;
        }
    }

    public class SqlCeTransaction : IDisposable
    {
        readonly SqliteTransaction m_Inner;

        internal SqlCeTransaction(SqliteTransaction inner)
        {
            m_Inner = inner;
        }

        public void Commit()
        {
            m_Inner.Commit();
        }

        public void Rollback()
        {
            m_Inner.Rollback();
        }

        public void Dispose()
        {
            m_Inner.Dispose();
        }
    }
}
