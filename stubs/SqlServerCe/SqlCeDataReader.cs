// Stand-in for SQL Server Compact (System.Data.SqlServerCe) that hands the work on to SQLite
// (Mono.Data.Sqlite). Only the members LANRERIA's DataManager uses are provided.
using System;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeDataReader : IDisposable
    {
        readonly SqliteCommand m_Command;
        readonly SqliteDataReader m_Reader;

        internal SqlCeDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            m_Command = command;
            m_Reader = reader;
        }

        public object this[string name]
        {
            get { return m_Reader[name]; }
        }

        public object this[int ordinal]
        {
            get { return m_Reader[ordinal]; }
        }

        public bool Read()
        {
            return m_Reader.Read();
        }

        public void Close()
        {
            m_Reader.Close();
            m_Command.Dispose();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
