/*
 * Keeps a SQL Server Compact database file called exchange.sdf inside a given folder, creating the
 * file at construction when it is missing and reusing it otherwise. Every method works through one
 * lazily created connection and one shared command object. One group of methods prepares three
 * integer tables, emptying or creating them, and fills them by formatted INSERT text, by a
 * prepared parameterized command, or by direct table writes inside a transaction. The other group
 * copies any DataTable into a table named TableData, with column types worked out from the CLR
 * types and the data. InitInsertRow must precede InsertSimpleValue, and InitInsertRelationRow must
 * precede InsertRelationValues, because the later calls reuse the parameters and text left on the
 * shared command.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using LANRERIA.ContextClasses;
using System.Xml.Xsl;

namespace LANRERIA.DataStorage
{
    public class DataManager : IDisposable
    {
        /// <summary>
        /// Used by the constructor to create the file when it is absent; released in Dispose.
        /// </summary>
        SqlCeEngine m_Engine = null;

        // Connection string 
        const string STR_ConnStr = "Data Source={0};Temp File Max Size=512;Persist Security Info=False; Mode = Read Write";
        /// <summary>
        /// Appended straight to the folder path, backslash included, so a folder "out" gives the
        /// file "out\exchange.sdf".
        /// </summary>
        const string STR_Xchangesdf = "\\exchange.sdf";

        /// <summary>
        /// Built once in the constructor, so every connection this class makes points at the same
        /// file.
        /// </summary>
        string m_ConnectionString;
        /// <summary>
        /// Created on first use by the Connection property and then shared, so one method sees the
        /// open or closed state that another left behind.
        /// </summary>
        SqlCeConnection m_Connection = null;

        /// <summary>
        /// Describes the same file for an OLE DB provider; it is only handed out through
        /// OleDBConnection and never opened here.
        /// </summary>
        string m_OleDBConnection = string.Empty;
        const string STR_ConnStrOLE = "Provider=Microsoft.SQLSERVER.CE.OLEDB.3.5;Data Source={0}";

        /// <summary>
        /// Shared by the row-insert methods. Its text, command type and parameters are overwritten
        /// by whichever of them ran last, so a prepared insert must be set up again after any other
        /// method has used it.
        /// </summary>
        SqlCeCommand m_Command = null;

        /// <summary>
        /// konstruktor, prepocita cestu na celou a tu pak ulozi do sdf
        /// </summary>
        /// <param name="cesta">cesta kde bude vyexportovano</param>
        public DataManager(string cesta)
        {
            // Only an empty path is checked here; a null path fails earlier, when Length is read.
            if (cesta.Length == 0)
                throw new ArgumentNullException("Není předán connection string k úložišti");

            // Checked before the engine is built, so an existing file keeps its data and only a
            // missing file is created.
            bool dfExist = File.Exists(cesta + STR_Xchangesdf);

            m_ConnectionString = String.Format(STR_ConnStr, cesta + STR_Xchangesdf);

            m_OleDBConnection = String.Format(STR_ConnStrOLE, cesta + STR_Xchangesdf);

            /** Vytvoøení/otevøení databáze  **/


            m_Engine = new SqlCeEngine(m_ConnectionString);
            if (!dfExist)
            {
                m_Engine.CreateDatabase();
            }

            m_Command = new SqlCeCommand();
            // Reading Connection here creates the connection object but does not open it.
            m_Command.Connection = Connection;
        }

        #region IDisposable Members

        /// <summary>
        /// Closes and drops the connection only when it is open, then disposes the engine.
        /// </summary>
        public void Dispose()
        {
            if (m_Connection.State == ConnectionState.Open)
            {
                m_Connection.Close();
                m_Connection = null;
            }
            if (m_Engine != null)
                m_Engine.Dispose();
        }

        #endregion

        public string ConnectionString
        {
            get { return m_ConnectionString; }
        }

        public SqlCeConnection Connection
        {
            get {
                if ( m_Connection == null )
                    m_Connection = new SqlCeConnection(m_ConnectionString);
                return m_Connection; }
        }

        public string OleDBConnection
        {
            get { return m_OleDBConnection; }
        }

        #region existLink

        /// <summary>
        /// Needs exactly eight names: a table and its one column ([0], [1]), a second table and its
        /// column ([2], [3]), and a three-column table with its object, attribute and value columns
        /// ([4] to [7]). Each table is created with int columns if missing, or emptied with DELETE
        /// if present. Any failure is rethrown as a plain Exception with the original message
        /// appended.
        /// </summary>
        public bool CreateTables(params string[] nazvy)
        {
            if (nazvy.Length != 8)
                throw new ArgumentException("Not 8 parameters");

            #region hardcoded VS

            string nazevTabListu = nazvy[0];
            string atrColumns = nazvy[1];
            string nazevTabTabulek = nazvy[2];
            string objColumns = nazvy[3];

            string nazevTabRelLinks = nazvy[4];
            string objectColumn = nazvy[5];
            string atributeColumn = nazvy[6];
            string valueColumn = nazvy[7];
            #endregion

            try
            {
                // Opening an already open SqlCeConnection throws, so this call needs the
                // connection closed, for example not left open by an earlier insert.
                Connection.Open();

                // smažu veškerý obsah tabulek
                SqlCeCommand cmdCreate = new SqlCeCommand();
                cmdCreate.Connection = Connection;

                cmdCreate.CommandText = "SELECT * FROM INFORMATION_SCHEMA.TABLES";
                SqlCeDataReader readerVerze = cmdCreate.ExecuteReader();
                bool exists0 = false, exists1 = false, exists2 = false;
                // One pass over the catalog; the names are compared as exact, case-sensitive
                // strings.
                while (readerVerze.Read())
                {
                    if (readerVerze["TABLE_NAME"].ToString() == nazevTabListu)
                        exists0 = true;
                    else if (readerVerze["TABLE_NAME"].ToString() == nazevTabTabulek)
                        exists1 = true;
                    else if (readerVerze["TABLE_NAME"].ToString() == nazevTabRelLinks)
                        exists2 = true;
                }
                readerVerze.Close();

                string sql;
                #region tabSeznamy
                if (!exists0)
                {
                    sql = String.Format("CREATE TABLE {0} ({1} int )", nazevTabListu, atrColumns);
                }
                else
                {
                    sql = String.Format("DELETE FROM {0}", nazevTabListu);
                }

                cmdCreate.CommandText = sql;
                cmdCreate.ExecuteNonQuery();
                #endregion

                #region tabTabulek
                if (!exists1)
                {
                    sql = String.Format("CREATE TABLE {0} ({1} int )", nazevTabTabulek, objColumns);
                }
                else
                {
                    sql = String.Format("DELETE FROM {0}", nazevTabTabulek);
                }

                cmdCreate.CommandText = sql;
                cmdCreate.ExecuteNonQuery();
                #endregion

                #region tabVztahuBunek
                if (!exists2)
                {
                    // The order object, attribute, value matters because InsertRelationRow,
                    // InitInsertRelationRow and FastInsertRelace all write by position.
                    sql = String.Format("CREATE TABLE {0} ({1} int, {2} int, {3} int )", nazevTabRelLinks, objectColumn, atributeColumn, valueColumn);
                }
                else
                {
                    sql = String.Format("DELETE FROM {0}", nazevTabRelLinks);
                }
 
                cmdCreate.CommandText = sql;
                cmdCreate.ExecuteNonQuery(); 
                #endregion
                
                // Closed again because CreateTableStructure, RemoveTableFormDB and
                // FillDatabaseTable open the connection themselves.
                Connection.Close();
            }
            catch (Exception e)
            {
                throw new Exception("Error filling exchange storage\n" + e.Message);
            }

            return true;
        }

        /// <summary>
        /// Opens the connection if needed and leaves it open. Names and value are written into the
        /// SQL text, so ("T", "C", 5) runs INSERT INTO T (C) VALUES (5).
        /// </summary>
        public void InsertRow(string table, string column, int value)
        {
            if (Connection.State != ConnectionState.Open)
            {
                Connection.Open();
            }

            m_Command.CommandType = CommandType.Text;
            m_Command.CommandText = String.Format("INSERT INTO {0} ({1}) VALUES ({2})", table, column, value);
            m_Command.ExecuteNonQuery();
        }

        public void InsertRelationRow(string table, int valueO, int valueA, int valueT)
        {
            if (Connection.State != ConnectionState.Open)
            {
                Connection.Open();
            }
            m_Command.CommandType = CommandType.Text;
            // With no column list, the three values fill the table's first three columns in order.
            m_Command.CommandText = String.Format("INSERT INTO {0} VALUES ({1}, {2}, {3})", table, valueO, valueA, valueT);
            m_Command.ExecuteNonQuery();
        }

        /// <summary>
        /// Clears the parameters so that exactly one matches the single placeholder, then opens the
        /// connection and prepares the statement. Each later InsertSimpleValue call only swaps the
        /// value and executes.
        /// </summary>
        public void InitInsertRow(string table, string column)
        {
            SqlCeParameter paramValue = new SqlCeParameter("value", SqlDbType.Int);
            m_Command.Parameters.Clear();
            m_Command.Parameters.Add(paramValue);

            if (Connection.State != ConnectionState.Open)
            {
                Connection.Open();
            }

            m_Command.CommandType = CommandType.Text;
            m_Command.CommandText = String.Format("INSERT INTO {0} ({1}) VALUES (?)", table, column);
            m_Command.Prepare();
        }

        public void InsertSimpleValue(int value)
        {
            // Relies on parameter 0 and the prepared text from InitInsertRow still being on the
            // shared command.
            m_Command.Parameters[0].Value = value;
            m_Command.ExecuteNonQuery();
        }

        /// <summary>
        /// Writes each AID into column 0 of the named table through an updatable TableDirect result
        /// set, so no SQL text is parsed per row. The one record is refilled and inserted for each
        /// item. The transaction is committed after the result set is closed; an empty list inserts
        /// nothing. The connection is opened if closed and left open.
        /// </summary>
        public void FastInsertValueA(List<ContextAtribut> cAtr, string tableName)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            SqlCeTransaction trans = Connection.BeginTransaction();
            m_Command.CommandText = tableName;
            // With TableDirect, CommandText is read as a table name rather than as a statement.
            m_Command.CommandType = CommandType.TableDirect;
            SqlCeResultSet result = m_Command.ExecuteResultSet(ResultSetOptions.Updatable);
            SqlCeUpdatableRecord rec = result.CreateRecord();

            foreach (ContextAtribut atr in cAtr)
            {
                rec.SetInt32(0, (int)atr.AID);
                result.Insert(rec);
            }
            result.Close();
            trans.Commit();
        }

        /// <summary>
        /// Same steps as FastInsertValueA, writing each OID into column 0.
        /// </summary>
        public void FastInsertValueO(List<ContextObject> cObj, string tableName)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            SqlCeTransaction trans = Connection.BeginTransaction();
            m_Command.CommandText = tableName;
            m_Command.CommandType = CommandType.TableDirect;
            SqlCeResultSet result = m_Command.ExecuteResultSet(ResultSetOptions.Updatable);
            SqlCeUpdatableRecord rec = result.CreateRecord();

            foreach (ContextObject atr in cObj)
            {
                rec.SetInt32(0, (int)atr.OID);
                result.Insert(rec);
            }
            result.Close();
            trans.Commit();
        }
        /// <summary>
        /// Same pattern with three columns per row: ObjectID, AtributeID and TruthValueID go to
        /// positions 0, 1 and 2, matching the column order that CreateTables uses.
        /// </summary>
        public void FastInsertRelace(List<ContextRelation> CRelations, string tableName)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            SqlCeTransaction trans = Connection.BeginTransaction();
            m_Command.CommandText = tableName;
            m_Command.CommandType = CommandType.TableDirect;
            SqlCeResultSet result = m_Command.ExecuteResultSet(ResultSetOptions.Updatable);
            SqlCeUpdatableRecord rec = result.CreateRecord();

            foreach (ContextRelation relace in CRelations)
            {
                rec.SetInt32(0, (int)relace.ObjectID);
                rec.SetInt32(1, (int)relace.AtributeID);
                rec.SetInt32(2, (int)relace.TruthValueID);
                result.Insert(rec);
            }
            result.Close();
            result.Dispose();
            trans.Commit();
        }

        /// <summary>
        /// Adds three int parameters that bind to the three placeholders in order: object,
        /// attribute, value. After this, each InsertRelationValues call writes one row.
        /// </summary>
        public void InitInsertRelationRow(string table)
        {
            m_Command.Parameters.Clear();
            SqlCeParameter param = new SqlCeParameter("idO", SqlDbType.Int);
            m_Command.Parameters.Add(param);
            param = new SqlCeParameter("idA", SqlDbType.Int);
            m_Command.Parameters.Add(param);
            param = new SqlCeParameter("idT", SqlDbType.Int);
            m_Command.Parameters.Add(param);

            if (Connection.State != ConnectionState.Open)
            {
                Connection.Open();
            }

            m_Command.CommandType = CommandType.Text;
            m_Command.CommandText = String.Format("INSERT INTO {0} VALUES (?, ?, ?)", table);
            m_Command.Prepare();
        }

        public void InsertRelationValues(int valueO, int valueA, int valueT)
        {
            // Parameters are set by position, so the argument order must match the order in which
            // they were added.
            m_Command.Parameters[0].Value = valueO;
            m_Command.Parameters[1].Value = valueA;
            m_Command.Parameters[2].Value = valueT;
            m_Command.ExecuteNonQuery();
        }
        #endregion

        #region prcs pro datovy vystup
        /// <summary>
        /// Vytvoøení struktury tabulky
        /// </summary>
        private void CreateTableStructure(string tableName, string columnDefs)
        {
            // Opens the connection itself and closes it in a finally block, so it needs the
            // connection closed on entry. The command is disposed even if execution fails.
            SqlCeCommand cmdCreate = new SqlCeCommand();

            try
            {
                cmdCreate.Connection = Connection;
                cmdCreate.CommandText = String.Format("CREATE TABLE [{0}]({1}) ", tableName, columnDefs);
                Connection.Open();
                try
                {
                    cmdCreate.ExecuteNonQuery();
                }
                finally
                {
                    Connection.Close();
                }
            }
            finally
            {
                if (cmdCreate != null)
                    cmdCreate.Dispose();
            }
        }

        /// <summary>
        /// Vytvoøí øetìzec s definicemi sloupcù
        /// </summary>
        /// <param name="dta">zdrojová data</param>
        /// <returns>øetìzec pro použití pøi vytvoøení nové tabulky v databázi</returns>
        private string CreateTableString(System.Data.DataTable dta)
        {
            // Each column's definition text comes from GetInsertType, in DataTable column order,
            // which FillDatabaseTable relies on.
            StringBuilder strBld = new StringBuilder();

            foreach (DataColumn column in dta.Columns)
            {
                strBld.AppendLine(String.Format("[{0}] {1}, ", column.ColumnName, GetInsertType(dta, column)));
            }
            // One line per column, with the trailing newline and last comma trimmed. Example:
            // Name(string) and LANRERIA_PK_RID(int) give "[Name] NVarChar(255), " plus a newline plus
            // "[LANRERIA_PK_RID] Int PRIMARY KEY".
            return strBld.ToString().TrimEnd().TrimEnd(',');
        }

        /// <summary>
        /// Vrací typ pro vložení do insertu
        /// </summary>        
        /// <param name="data">datová tabulka</param>
        /// <param name="col">sloupec pro který se má vrátit typ</param>
        private string GetInsertType(DataTable data, DataColumn col)
        {
            // Every string column becomes NVarChar of at least 255, widened to its longest value. The
            // string test runs first, so a string LANRERIA_PK_RID column gets no primary key; only a
            // non-string LANRERIA_PK_RID is marked PRIMARY KEY.
            int size = 255;

            if (col.DataType == typeof(string))
            {
                foreach (DataRow dr in data.Rows)
                    if (dr[col] is string && (dr[col] as string).Length > size)
                        size = (dr[col] as string).Length;
                return String.Format("{0}({1})", TranslateType(col.DataType).ToString(), size);
            }
            else if (col.ColumnName == "LANRERIA_PK_RID")
            {
                return String.Format("{0} PRIMARY KEY", GetTypeText(data, col));
            }
            else
            {
                return String.Format("{0}", GetTypeText(data, col));
            }
        }

        /// <summary>
        /// Non-decimal types return the bare SqlDbType name, such as Int or BigInt. For decimals,
        /// scale is the largest scale found among the values and intDigits the longest integer
        /// part, at least 1. Example: 12.5 and 3.125 give scale 3 and intDigits 2, so the result is
        /// Decimal(5, 3).
        /// </summary>
        private string GetTypeText(DataTable data, DataColumn col)
        {
            if (col.DataType != typeof(decimal))
                return TranslateType(col.DataType).ToString();

            int scale = 0, intDigits = 1;
            foreach (DataRow dr in data.Rows)
            {
                if (dr[col] is decimal)
                {
                    decimal d = (decimal)dr[col];
                    // A decimal's scale is stored in bits 16 to 23 of the fourth element returned
                    // by GetBits.
                    scale = Math.Max(scale, (decimal.GetBits(d)[3] >> 16) & 0xFF);
                    // Counts integer digits after dropping the sign and the fraction, so -0.75
                    // becomes 0 and counts as one digit.
                    intDigits = Math.Max(intDigits, Math.Truncate(Math.Abs(d)).ToString("0").Length);
                }
            }
            // Precision is the sum, so both the widest integer part and the widest fraction fit. A
            // column with no decimal values gives Decimal(1, 0).
            return String.Format("{0}({1}, {2})", TranslateType(col.DataType).ToString(), intDigits + scale, scale);
        }

        /// <summary>
        /// Naplnìní databázové tabulky daty
        /// </summary>
        /// <param name="data">datová tabulka</param>
        /// <param name="tableName">název tabulky, které pøiøadíme data</param>
        private void FillDatabaseTable(DataTable data, string tableName)
        {
            // Builds one placeholder and one typed parameter per column, then assigns row values
            // by index. Column i of the DataTable therefore lands in table column i, which matches
            // the order CreateTableString produced.
            SqlCeCommand cmdInsert = new SqlCeCommand();

            try
            {
                cmdInsert.Connection = Connection;

                StringBuilder strBld = new StringBuilder();

                for (int i = 0; i < data.Columns.Count; i++)
                {
                    strBld.Append(" ?, ");
                    cmdInsert.Parameters.Add(data.Columns[i].ColumnName, this.TranslateType(data.Columns[i].DataType));
                }

                string strParamName = strBld.ToString();

                //znaèky pro nadpis tabulky i tabulku samotnou si ponechávám v hranatých závorkách
                cmdInsert.CommandText = String.Format("INSERT INTO [{0}] VALUES ({1}) ", tableName, strParamName.TrimEnd(new char[] { ' ', ',' }));

                // Opened before Prepare, which needs a live connection. It is closed in the
                // finally block even when a row fails; rows already inserted stay, because there
                // is no transaction.
                Connection.Open();

                cmdInsert.Prepare();

                try
                {
                    foreach (DataRow dr in data.Rows)
                    {
                        for (int i = 0; i < cmdInsert.Parameters.Count; i++)
                        {
                            cmdInsert.Parameters[i].Value = dr[i];
                        }
                        cmdInsert.ExecuteNonQuery();
                    }
                }
                finally
                {
                    Connection.Close();
                }
            }
            finally
            {
                if (cmdInsert != null)
                    cmdInsert.Dispose();
            }
        }

        /// <summary>
        /// Always uses the fixed name TableData and returns it through tableName. Any existing
        /// table of that name is dropped first, so the new structure follows dta. Returns true;
        /// failures surface as exceptions.
        /// </summary>
        public bool CreateTableFromDataTable(DataTable dta, out string tableName)
        {
            tableName = "TableData";

            // Both TableExist and RemoveTableFormDB leave the connection closed, which the next
            // two steps require.
            if (TableExist(tableName))
                RemoveTableFormDB(tableName);

            CreateTableStructure(tableName, CreateTableString(dta));
            FillDatabaseTable(dta, tableName);

            return true;
        }

        /// <summary>
        /// odstraní tabulku z databáze
        /// </summary>
        private void RemoveTableFormDB(string tableName)
        {
            // Follows the same pattern as CreateTableStructure: bracketed name, opened and closed
            // here, command disposed in finally.
            SqlCeCommand cd = new SqlCeCommand();

            try
            {
                cd.Connection = Connection;
                cd.CommandText = String.Format("DROP TABLE [{0}]", tableName);

                Connection.Open();
                try
                {
                    cd.ExecuteNonQuery();
                }
                finally
                {
                    Connection.Close();
                }
            }
            finally
            {
                if (cd != null)
                    cd.Dispose();
            }
        }

        /// <summary>
        /// Scans the catalog for an exact name match. The finally block closes the reader and the
        /// connection on both return paths, even if the connection was already open on entry.
        /// </summary>
        private bool TableExist(string tableName)
        {
            if (Connection.State != ConnectionState.Open)
                Connection.Open();

            SqlCeCommand sqlCm = new SqlCeCommand();
            sqlCm.Connection = Connection;
            sqlCm.CommandText = "SELECT * FROM INFORMATION_SCHEMA.TABLES";

            SqlCeDataReader sqlDtR = sqlCm.ExecuteReader();
            try
            {
                while (sqlDtR.Read())
                {
                    if (sqlDtR["TABLE_NAME"].ToString() == tableName)
                        return true;
                }

                return false;
            }
            finally
            {
                sqlDtR.Close();
                Connection.Close();
            }
        }

        /// <summary>
        /// Pøevede datový typ na datový typ v databázi
        /// </summary>        
        /// <param name="type">typ, který se má pøevést</param>
        /// <returns>SqlDbType</returns>
        private SqlDbType TranslateType(Type type)
        {
            // The enum name doubles as the SQL type text in GetInsertType and GetTypeText, so
            // Int32 gives "Int" and Double gives "Float". It also types the insert parameters. Any
            // other CLR type throws, which stops CreateTableFromDataTable for such a column.
            if (type == typeof(Int64))
                return SqlDbType.BigInt;
            else if (type == typeof(Int32))
                return SqlDbType.Int;
            else if (type == typeof(Int16))
                return SqlDbType.SmallInt;
            else if (type == typeof(Byte))
                return SqlDbType.TinyInt;
            else if (type == typeof(Decimal))
                return SqlDbType.Decimal;
            else if (type == typeof(Single))
                return SqlDbType.Real;
            else if (type == typeof(Double))
                return SqlDbType.Float;
            else if (type == typeof(Boolean))
                return SqlDbType.Bit;
            else if (type == typeof(DateTime))
                return SqlDbType.DateTime;
            else if (type == typeof(String))
                return SqlDbType.NVarChar;
            else
                throw new Exception("Neznámý typ pro převod do SQL: " + type.FullName);
        }

        /// <summary>
        /// Returns the longest length among the column's string values, or 0 when there are none.
        /// Non-string cells are not counted. The return fires when the counter reaches 100, after
        /// that value is measured, so at most the first 101 string values are looked at. A column
        /// name that is not found gives index -1, and reading the row then throws.
        /// </summary>
        private int GetStringLength(DataTable data, string columnName)
        {
            int size = 0;
            int rowsNum = 0;
            int idx = data.Columns.IndexOf(columnName);
            foreach (DataRow dr in data.Rows)
            {
                if (dr[idx] is string)
                {
                    if ((dr[idx] as string).Length > size)
                        size = (dr[idx] as string).Length;

                    if (rowsNum == 100)
                        return size;

                    rowsNum++;
                }
            }

            return size;
        }
        #endregion
    }
}
