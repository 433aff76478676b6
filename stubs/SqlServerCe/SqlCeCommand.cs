// Stand-in for SQL Server Compact (System.Data.SqlServerCe) that hands the work on to SQLite
// (Mono.Data.Sqlite). Only the members LANRERIA's DataManager uses are provided.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public enum ResultSetOptions
    {
        None = 0,
        Updatable = 1
    }

    public class SqlCeCommand : IDisposable
    {
        readonly SqlCeParameterCollection m_Parameters = new SqlCeParameterCollection();

        public SqlCeCommand()
        {
            CommandType = CommandType.Text;
        }

        public SqlCeConnection Connection { get; set; }

        /// <summary>SQL text, or the table name when CommandType is TableDirect.</summary>
        public string CommandText { get; set; }

        public CommandType CommandType { get; set; }

        public SqlCeParameterCollection Parameters
        {
            get { return m_Parameters; }
        }

        /// <summary>Nothing to do: SQLite compiles the statement when it runs.</summary>
        public void Prepare()
        {
        }

        /// <summary>Runs CommandText as SQL (also when CommandType was left at TableDirect).</summary>
        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = CreateSqliteCommand(Translate(CommandText)))
                return cmd.ExecuteNonQuery();
        }

        public SqlCeDataReader ExecuteReader()
        {
            string sql = CommandType == CommandType.TableDirect
                ? "SELECT * FROM " + QuoteTable(CommandText)
                : Translate(CommandText);
            SqliteCommand cmd = CreateSqliteCommand(sql);
            return new SqlCeDataReader(cmd, cmd.ExecuteReader());
        }

        /// <summary>Only TableDirect is supported: CommandText names the table to insert into.</summary>
        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options)
        {
            if (CommandType != CommandType.TableDirect)
                throw new NotSupportedException("ExecuteResultSet is only available with CommandType.TableDirect.");
            return new SqlCeResultSet(Connection.Inner, QuoteTable(CommandText));
        }

        public void Dispose()
        {
        }

        SqliteCommand CreateSqliteCommand(string sql)
        {
            if (Connection == null)
                throw new InvalidOperationException("The command has no connection.");
            SqliteCommand cmd = new SqliteCommand(sql, Connection.Inner);
            foreach (SqlCeParameter p in m_Parameters.List)
            {
                // DataManager marks parameters with '?', which SQLite binds by position when the
                // parameter has no name; a name is only kept when the text uses it as @name.
                string name = p.ParameterName.StartsWith("@") ? p.ParameterName : "@" + p.ParameterName;
                SqliteParameter sp = new SqliteParameter();
                if (sql.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                    sp.ParameterName = name;
                sp.Value = p.Value ?? DBNull.Value;
                cmd.Parameters.Add(sp);
            }
            return cmd;
        }

        /// <summary>
        /// SQL Server CE's catalog view INFORMATION_SCHEMA.TABLES becomes a query over sqlite_master
        /// giving TABLE_NAME and TABLE_TYPE. Everything else DataManager sends (int, NVarChar(255),
        /// [bracketed] names, PRIMARY KEY, '?' markers) SQLite accepts as it is.
        /// </summary>
        static string Translate(string sql)
        {
            return Regex.Replace(sql, @"\bINFORMATION_SCHEMA\s*\.\s*TABLES\b",
                "(SELECT name AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master"
                + " WHERE type = 'table' AND name NOT LIKE 'sqlite%')",
                RegexOptions.IgnoreCase);
        }

        static string QuoteTable(string name)
        {
            name = name.Trim();
            return name.StartsWith("[") ? name : "[" + name + "]";
        }
    }

    public class SqlCeParameter
    {
        public SqlCeParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
        }

        public string ParameterName { get; set; }

        /// <summary>Kept for callers; SQLite takes the type from the value itself.</summary>
        public SqlDbType SqlDbType { get; set; }

        public object Value { get; set; }
    }

    public class SqlCeParameterCollection
    {
        internal readonly List<SqlCeParameter> List = new List<SqlCeParameter>();

        public int Count
        {
            get { return List.Count; }
        }

        public SqlCeParameter this[int index]
        {
            get { return List[index]; }
        }

        public SqlCeParameter Add(SqlCeParameter value)
        {
            List.Add(value);
            return value;
        }

        public SqlCeParameter Add(string parameterName, SqlDbType type)
        {
            return Add(new SqlCeParameter(parameterName, type));
        }

        public void Clear()
        {
            List.Clear();
        }
    }
}
