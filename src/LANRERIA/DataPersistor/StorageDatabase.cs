/*
 * Builds a CREATE TABLE statement and a positional INSERT from m_Columns, then runs them over the
 * connection described by the subclass's ConnectionString. Inside one transaction it drops any
 * existing base table of that name, creates the new one and inserts every row of the DataTable.
 * Subclasses supply only the connection string and the SQL type name of each column, through
 * ColumnType.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace LANRERIA.DataPersistor
{
    /// <summary>
    /// Stores a table into a database through OLE DB: a table of the same name is replaced by one
    /// made from the columns CreateTableInfo describes, and the rows are inserted with parameters,
    /// all in one transaction.
    /// </summary>
    public abstract class StorageDatabase : StorageDriver
    {
        /// <summary>
        /// Null user and password become empty strings, so the subclasses' connection strings can
        /// test m_User.Length without a null check.
        /// </summary>
        internal StorageDatabase(string table, string user, string password)
        {
            m_TableName = table;
            m_User = user ?? string.Empty;
            m_Password = password ?? string.Empty;
        }

        /// <summary>
        /// The type of the column in the database's CREATE TABLE.
        /// </summary>
        protected abstract string ColumnType(ColumnItem column);

        public override void PersistData(DataTable data, Hashtable mappings)
        {
            // The base call runs before m_Columns is read by the loop below.
            base.PersistData(data, mappings);

            StringBuilder create = new StringBuilder("CREATE TABLE " + Quote(m_TableName) + " (");
            StringBuilder names = new StringBuilder();
            StringBuilder values = new StringBuilder();
            // For columns A and B this yields "CREATE TABLE [T] ([A] LONG, [B] TEXT(50))", the
            // names "[A], [B]" and the placeholders "?, ?".
            for (int i = 0; i < m_Columns.Count; i++)
            {
                string separator = i > 0 ? ", " : "";
                create.Append(separator).Append(Quote(m_Columns[i].ColumnName)).Append(' ').Append(ColumnType(m_Columns[i]));
                names.Append(separator).Append(Quote(m_Columns[i].ColumnName));
                // OLE DB placeholders are positional, so the parameters added below must follow
                // this same column order.
                values.Append(separator).Append('?');
            }
            create.Append(')');
            string insert = "INSERT INTO " + Quote(m_TableName) + " (" + names + ") VALUES (" + values + ")";

            m_Connection.ConnectionString = ConnectionString;
            m_Connection.Open();
            // The finally block closes the connection even when a statement throws; a transaction
            // left uncommitted is disposed by its using block.
            try
            {
                using (OleDbTransaction transaction = m_Connection.BeginTransaction())
                {
                    // The restrictions are catalog, schema, table name and table type, so only a
                    // base table of exactly this name counts as existing.
                    DataTable existing = m_Connection.GetSchema("Tables", new string[] { null, null, m_TableName, "TABLE" });
                    if (existing.Rows.Count > 0)
                    {
                        Execute("DROP TABLE " + Quote(m_TableName), transaction);
                    }
                    Execute(create.ToString(), transaction);

                    // One prepared command is reused for all rows; only the parameter values
                    // change from row to row.
                    using (OleDbCommand command = new OleDbCommand(insert, m_Connection))
                    {
                        command.Transaction = transaction;
                        foreach (ColumnItem item in m_Columns)
                        {
                            // The "@" names are not used for matching; parameter i is bound to
                            // m_Columns[i] by position.
                            command.Parameters.Add("@" + item.ColumnName, item.OLEDBTyp);
                        }
                        foreach (DataRow row in data.Rows)
                        {
                            for (int i = 0; i < m_Columns.Count; i++)
                            {
                                // Values are read through each column's Index, so the inserted
                                // columns follow m_Columns rather than the DataTable's own layout.
                                command.Parameters[i].Value = row[m_Columns[i].Index];
                            }
                            command.ExecuteNonQuery();
                        }
                    }
                    // Commit is reached only after every insert has succeeded; any exception skips
                    // it.
                    transaction.Commit();
                }
            }
            finally
            {
                m_Connection.Close();
            }
        }

        private void Execute(string sql, OleDbTransaction transaction)
        {
            using (OleDbCommand command = new OleDbCommand(sql, m_Connection))
            {
                // A command on a connection with a pending transaction must be enlisted in it, or
                // OLE DB refuses to execute it.
                command.Transaction = transaction;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A table or column name in brackets, as Jet and SQL Server both read it.
        /// </summary>
        protected static string Quote(string name)
        {
            // A closing bracket is doubled, so the name a]b becomes [a]]b].
            return "[" + name.Replace("]", "]]") + "]";
        }
    }
}
