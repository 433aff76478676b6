// Stand-in for SQL Server Compact (System.Data.SqlServerCe) that hands the work on to SQLite
// (Mono.Data.Sqlite). Only the members LANRERIA's DataManager uses are provided: a TableDirect
// result set here only inserts rows, each Insert becoming an SQL INSERT.
using System;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Unlike SQL Server Compact's result set, which is a scrollable, updatable cursor over the
    /// table, this one only reads the column names when built, and each Insert runs a separate SQL
    /// INSERT on the caller's connection; Close and Dispose release nothing.
    /// </summary>
    public class SqlCeResultSet : IDisposable
    {
        readonly SqliteConnection m_Connection;
        readonly string m_Table;
        readonly string[] m_Columns;

        internal SqlCeResultSet(SqliteConnection connection, string quotedTable)
        {
            m_Connection = connection;
            m_Table = quotedTable;
            using (SqliteCommand cmd = new SqliteCommand("SELECT * FROM " + quotedTable + " WHERE 0", connection))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                m_Columns = new string[reader.FieldCount];
                for (int i = 0; i < m_Columns.Length; i++)
                    m_Columns[i] = reader.GetName(i);
            }
        }

        public SqlCeUpdatableRecord CreateRecord()
        {
            return new SqlCeUpdatableRecord(m_Columns.Length);
        }

        /// <summary>Inserts the columns set on the record; columns never set get their default.</summary>
        public void Insert(SqlCeUpdatableRecord record)
        {
            StringBuilder names = new StringBuilder();
            StringBuilder marks = new StringBuilder();
            using (SqliteCommand cmd = new SqliteCommand(m_Connection))
            {
                for (int i = 0; i < m_Columns.Length; i++)
                {
                    if (!record.IsSet[i])
                        continue;
                    if (names.Length > 0)
                    {
                        names.Append(", ");
                        marks.Append(", ");
                    }
                    names.Append("[").Append(m_Columns[i]).Append("]");
                    marks.Append("?");
                    cmd.Parameters.Add(new SqliteParameter { Value = record.Values[i] ?? DBNull.Value });
                }
                cmd.CommandText = names.Length == 0
                    ? "INSERT INTO " + m_Table + " DEFAULT VALUES"
                    : "INSERT INTO " + m_Table + " (" + names + ") VALUES (" + marks + ")";
                cmd.ExecuteNonQuery();
            }
        }

        public void Close()
        {
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class SqlCeUpdatableRecord
    {
        internal readonly object[] Values;
        internal readonly bool[] IsSet;

        internal SqlCeUpdatableRecord(int fieldCount)
        {
            Values = new object[fieldCount];
            IsSet = new bool[fieldCount];
        }

        public void SetValue(int ordinal, object value)
        {
            Values[ordinal] = value;
            IsSet[ordinal] = true;
        }

        public void SetInt32(int ordinal, int value)
        {
            SetValue(ordinal, value);
        }
    }
}
