// Stand-in for SQL Server Compact (System.Data.SqlServerCe) that hands the work on to SQLite
// (Mono.Data.Sqlite). Only the members LANRERIA's DataManager uses are provided.
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeEngine : IDisposable
    {
        readonly string m_ConnectionString;

        public SqlCeEngine(string connectionString)
        {
            m_ConnectionString = connectionString;
        }

        /// <summary>Creates the database file named by "Data Source"; it must not exist yet.</summary>
        public void CreateDatabase()
        {
            string file = SqlCeConnection.GetDataSource(m_ConnectionString);
            if (File.Exists(file))
                throw new IOException("The database file already exists: " + file);

            using (SqliteConnection conn = new SqliteConnection(SqlCeConnection.ToSqlite(m_ConnectionString)))
            {
                conn.Open();
                // Writing the header makes the file a real (empty) SQLite database at once.
                using (SqliteCommand cmd = new SqliteCommand("PRAGMA user_version = 1", conn))
                    cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
        }
    }
}
