/*
 * Runs SQL on a SqlConnection or OdbcConnection to count rows, profile one column or stream rows,
 * and builds and fills a SQL Server work table through the shared MainDataset connection. Two type
 * mappers turn a DataTable column or an ImportDataColumn into a type clause for CREATE TABLE
 * [WORKDATA]. That table gets an identity ROW_ID first. FillTableOnServer bulk-copies a DataTable
 * into a named table, shifting every column one place to leave room for ROW_ID. The counting,
 * profiling and reading methods need an already open connection, while the work-table methods open
 * and close MainDataset.Connection themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using LANRERIA.DataStorage;
using LANRERIA.DataExtractor.DataProviders;



namespace LANRERIA.DataExtractor
{
    public class DataHelper
    {
        /// <summary>
        /// Has the same parameters as SqlRowsCopiedEventHandler, so FillTableOnServer can wrap an
        /// instance of it in that handler type for the bulk-copy progress event.
        /// </summary>
        public delegate void RowsCopyDelegate (object sender, SqlRowsCopiedEventArgs e);


        /// <summary>
        /// FillTableOnServer and both CreateDataTable overloads use its Connection, so it must be
        /// assigned before any of them runs; as a static field it is one instance for the whole
        /// process.
        /// </summary>
        public static DSMain MainDataset = null;

        /// <summary>
        /// Wraps sourceSQL as a derived table aliased q2, so it must be a SELECT that is valid as a
        /// subquery; "SELECT * FROM T" becomes "SELECT COUNT(*) FROM(SELECT * FROM T) as q2". The
        /// connection must already be open.
        /// </summary>
        public static int GetRecordCount( DbConnection connection, string sourceSQL )
        {
            string countQuery = string.Format("SELECT COUNT(*) FROM({0}) as q2", sourceSQL);

            DbCommand cmd;
            // Any connection that is not a SqlConnection is cast to OdbcConnection, so other
            // provider types fail here with InvalidCastException.
            if (connection is SqlConnection)
            {
                cmd = new SqlCommand(countQuery, (SqlConnection)connection);
            }
            else
            {
                cmd = new OdbcCommand(countQuery, (OdbcConnection)connection);
            }

            object result = cmd.ExecuteScalar();
            // COUNT(*) always yields a row, but a null scalar is still mapped to 0 rather than
            // passed to Convert.
            if (result == null)
                return 0;
            return Convert.ToInt32(result);
        }

        /// <summary>
        /// Runs three queries in turn on one command: the distinct count, the distinct values and
        /// MIN/MAX. The connection must be open. The outputs start as min and max null,
        /// distinctCount -1 and valuesList null, and keep these values for column types that are
        /// skipped.
        /// </summary>
        public static void GetMinMaxDistinct( DbConnection connection, string tableName, string columnName, Type columnType, int size, int allRows, out object min, out object max, out int distinctCount, out ArrayList valuesList)
        {
            min = null;
            max = null;
            distinctCount = -1;
            valuesList = null;

            ArrayList pomList = null;

            // Binary columns are not profiled, and every output keeps its default.
            if (columnType == typeof(byte[]))
            {
                return;
            }

            // Strings wider than 600 (1000 is skipped, while 600 itself is profiled) and bool
            // columns run no query, so min and max stay null and distinctCount stays -1.
            if ( !( columnType == typeof(string) && size > 600 ) && columnType != typeof(bool) )
            {
                string distinctSQL = string.Format("SELECT DISTINCT {0} FROM {1}", columnName, tableName);
                string minMaxSQL = string.Format("SELECT MIN({0}), MAX({1}) FROM {2}", columnName, columnName, tableName);

                string countQuery = string.Format("SELECT COUNT(*) FROM ({0}) as q2", distinctSQL);

                DbCommand cmd;
                if (connection is SqlConnection)
                {
                    cmd = new SqlCommand(countQuery, (SqlConnection)connection);
                }
                else
                {
                    cmd = new OdbcCommand(countQuery, (OdbcConnection)connection);
                }

                object result = cmd.ExecuteScalar();
                if (result != null)
                    distinctCount = Convert.ToInt32(result);

                cmd.CommandText = distinctSQL;

                DbDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows )
                {
                    // Values are collected only when there are at most 50 distinct ones; a count
                    // left at -1 by a null scalar also passes. DateTime values are cut to their
                    // date, so 08:00 and 17:00 on one day become two equal entries.
                    if ( distinctCount <= 50 )
                    {
                        pomList = new ArrayList();
                        while (reader.Read())
                        {
                            pomList.Add( columnType == typeof(DateTime)?reader.GetDateTime(0).Date:reader.GetValue(0));
                        }
                    }
                }
                // The reader is closed before the same command runs its next query, because an
                // open reader keeps the connection busy for further commands.
                reader.Close();

                cmd.CommandText = minMaxSQL;
                reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    min = reader.GetValue(0);
                    max = reader.GetValue(1);
                }
                reader.Close();

                // On an empty table MIN and MAX come back as DBNull; they are then left as DBNull.
                if (columnType == typeof(DateTime) && !(min is DBNull) && !(max is DBNull))
                {
                    min = Convert.ToDateTime(min).Date;
                    max = Convert.ToDateTime(max).Date;
                }
                    
                
            }
            // pomList stays null when the query returns no rows, when there are more than 50
            // distinct values, or when the column type was skipped.
            valuesList = pomList;
        }

        /// <summary>
        /// Returns the open reader to the caller, who must close it; the connection must be open
        /// beforehand and stays busy until the reader is closed.
        /// </summary>
        public static DbDataReader GetRecorsFromSQL(DbConnection connection, string sourceSQL)
        {
            DbCommand cmd;
            if (connection is SqlConnection)
            {
                cmd = new SqlCommand(sourceSQL, (SqlConnection)connection);
            }
            else
            {
                cmd = new OdbcCommand(sourceSQL, (OdbcConnection)connection);
            }


            DbDataReader rdrSource = cmd.ExecuteReader();

            return rdrSource;
        }

        /// <summary>
        /// Opens MainDataset.Connection itself, so the connection must be closed on entry, because
        /// Open on an open connection throws. The finally block closes it whether the copy succeeds
        /// or fails.
        /// </summary>
        public static void FillTableOnServer(DataTable dtSource, string destination, RowsCopyDelegate rcDelegate)
        {
            SqlBulkCopy bulkCopy = new SqlBulkCopy(MainDataset.Connection);
            try
            {
                MainDataset.Connection.Open();
                if (rcDelegate != null)
                {
                    bulkCopy.SqlRowsCopied += new SqlRowsCopiedEventHandler(rcDelegate);
                    // Raises one progress event per 1% of rows: 250 rows give NotifyAfter 2. Below
                    // 100 rows, integer division gives 0, and SqlBulkCopy then raises no
                    // SqlRowsCopied events.
                    bulkCopy.NotifyAfter = (dtSource.Rows.Count) / 100;
                }
                bulkCopy.DestinationTableName = destination;
                // Maps by ordinal with the destination shifted by one: source column 0 goes to
                // destination column 1, and so on. Destination column 0 is left for the identity
                // ROW_ID that CreateDataTable puts first, so the destination needs at least
                // Columns.Count + 1 columns.
                int i = 1;
                for (int j = 0; j < dtSource.Columns.Count; j++)
                {
                    bulkCopy.ColumnMappings.Add(j, i++);
                }
                bulkCopy.WriteToServer(dtSource);
            }
            finally
            {
                if( MainDataset.Connection.State != ConnectionState.Closed )
                    MainDataset.Connection.Close();
            }
        }

        /// <summary>
        /// Builds the column type clause from the CLR type and AllowDBNull. A string with MaxLength
        /// 50 and AllowDBNull false gives "NVARCHAR(50) NOT NULL", and a decimal gives "MONEY". Any
        /// type not listed, byte[] included, throws.
        /// </summary>
        private static string GetDBTypeDef(DataColumn col)
        {
            string allowNull = "";
            if (col.AllowDBNull == false)
                allowNull = " NOT NULL";

            string sqlType = "";
            string wholeText ="";
            if (col.DataType == typeof(Boolean))
            {   
                sqlType = "BIT";
            }
            else if (col.DataType == typeof(DateTime))
            {
                sqlType = "DATETIME";
            }
            else if (col.DataType == typeof(int))
            {
                sqlType = "INT";
            }
            else if (col.DataType == typeof(Int16))
            {
                sqlType = "SMALLINT";
            }
            else if (col.DataType == typeof(Int64))
            {
                sqlType = "BIGINT";
            }
            else if( col.DataType == typeof(double) )
            {
                sqlType = "FLOAT";
            }
            else if (col.DataType == typeof(Decimal))
            {
                sqlType = "MONEY";
            }
            else if (col.DataType == typeof(string))
            {
                // MaxLength is -1 when no limit is set, so such strings, like those of 256 or
                // more, become NTEXT without a length.
                if (col.MaxLength >= 0 && col.MaxLength < 256)
                {
                    sqlType = "NVARCHAR";
                }
                else
                {
                    sqlType = "NTEXT";
                }
            }
            else
            {
                throw new Exception("Neznámý typ sloupce: " + col.DataType.ToString());
            }

            wholeText = sqlType;
            if (sqlType == "NVARCHAR")
            {
                wholeText += "(" + col.MaxLength + ")";
            }

            wholeText += allowNull;

            return wholeText;
            
        }

        /// <summary>
        /// Produces the same clause shape, but from the SourceDataType string compared
        /// case-insensitively with SqlDbType names, so "Money" and "MONEY" both match money.
        /// TIMESTAMP is accepted only by this overload.
        /// </summary>
        private static string GetDBTypeDef(ImportDataColumn seznamCol)
        {
            string allowNull = "";

            string colType = seznamCol.SourceDataType.ToLower();
            if (seznamCol.AllowNull == false)
            {
                allowNull = " NOT NULL";
            }
            

            string sqlType = "";
            string wholeText = "";
            if (colType == SqlDbType.Bit.ToString().ToLower())
            {
                sqlType = "BIT";
            }
            else if (colType == SqlDbType.DateTime.ToString().ToLower())
            {
                sqlType = "DATETIME";
            }
            else if (colType == SqlDbType.Int.ToString().ToLower())
            {
                sqlType = "INT";
            }
            else if (colType == SqlDbType.SmallInt.ToString().ToLower() )
            {
                sqlType = "SMALLINT";
            }
            else if (colType == SqlDbType.BigInt.ToString().ToLower())
            {
                sqlType = "BIGINT";
            }
            else if (colType == SqlDbType.Float.ToString().ToLower() )
            {
                sqlType = "FLOAT";
            }
            else if (colType == SqlDbType.Money.ToString().ToLower() )
            {
                sqlType = "MONEY";
            }
            else if (colType == SqlDbType.NVarChar.ToString().ToLower() || colType == SqlDbType.NText.ToString().ToLower() )
            {
                // nvarchar and ntext sources are both decided by Width alone: Width 100 gives
                // NVARCHAR(100), and Width 300 gives NTEXT even for an nvarchar source.
                if (seznamCol.Width < 256  )
                {
                    sqlType = "NVARCHAR";
                }
                else
                {
                    sqlType = "NTEXT";
                }
            }
            else if (colType == SqlDbType.Timestamp.ToString().ToLower() )
            {
                sqlType = "TIMESTAMP";
            }
            else
            {
                throw new Exception("Neznámý typ sloupce: " + colType.ToString().ToLower() );
            }
            
            wholeText = sqlType;
            if (sqlType == "NVARCHAR")
            {
                wholeText +=  "(" + seznamCol.Width.ToString() + ")";
            }

            wholeText += allowNull;

            return wholeText;
        }

        /// <summary>
        /// Replaces [WORKDATA] with a table whose columns follow dtSource in order after an
        /// identity ROW_ID primary key, and returns that bracketed name. A null dtSource returns an
        /// empty string without touching the connection. The connection is closed on exit even if
        /// it was already open on entry.
        /// </summary>
        public static string CreateDataTable( DataTable dtSource )
        {
            string result = "";
            if( dtSource == null )
                return result;

            if (MainDataset.Connection.State != System.Data.ConnectionState.Open)
            {
                MainDataset.Connection.Open();
            }

            try
            {
                //smazání staré tabulky
                SqlCommand oComm = new SqlCommand("IF OBJECT_ID('WORKDATA', 'U') IS NOT NULL DROP TABLE [WORKDATA]", MainDataset.Connection);
                // The drop runs only when [WORKDATA] exists, so the very first run on a
                // database goes on to create it.
                try
                {
                    oComm.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    // The drop error is rethrown as a plain Exception that carries only the
                    // original message text.
                    throw new Exception("Chyba při mazání tabulky [WORKDATA] SQL serveru: \n\n" + e.Message);
                }
                //vytvoření nové tabulky dle dtSource

                StringBuilder query = new StringBuilder();
                query.Append("CREATE TABLE [WORKDATA] (" +
                             " [ROW_ID] BIGINT IDENTITY(1, 1) NOT NULL, ");

                foreach (DataColumn col in dtSource.Columns)
                {
                    // Brackets each name and doubles any ']' inside it, so a]b becomes [a]]b].
                    // Every column ends with ", " because the PRIMARY KEY constraint always
                    // follows the last one.
                    query.Append("[" + col.ColumnName.Replace("]", "]]") + "]" + " " + GetDBTypeDef(col) + ", ");
                }


                oComm.CommandText = query.ToString() + "CONSTRAINT [PK_ROWID] PRIMARY KEY ([ROW_ID]) )";
                oComm.ExecuteNonQuery();
            }
            finally
            {
                if (MainDataset.Connection.State == System.Data.ConnectionState.Open)
                {
                    MainDataset.Connection.Close();
                }
            }

            return "[WORKDATA]";
        }

        /// <summary>
        /// Takes the same steps as the DataTable overload, but creates only columns with
        /// SelectForImport set, named by UsedColName; with none selected the table holds only
        /// ROW_ID.
        /// </summary>
        public static string CreateDataTable(List<ImportDataColumn> seznamCol)
        {
            string result = "";
            if (seznamCol == null)
                return result;

            if (MainDataset.Connection.State != System.Data.ConnectionState.Open)
            {
                MainDataset.Connection.Open();
            }

            try
            {
                //smazání staré tabulky
                SqlCommand oComm = new SqlCommand("IF OBJECT_ID('WORKDATA', 'U') IS NOT NULL DROP TABLE [WORKDATA]", MainDataset.Connection);
                try
                {
                    oComm.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    throw new Exception("Chyba při mazání tabulky [WORKDATA] SQL serveru: \n\n" + e.Message);
                }
                //vytvoření nové tabulky dle seznamCol

                StringBuilder query = new StringBuilder();
                query.Append("CREATE TABLE [WORKDATA] (" +
                             " [ROW_ID] BIGINT IDENTITY(1, 1) NOT NULL, ");

                foreach (ImportDataColumn col in seznamCol)
                {
                    if (col.SelectForImport)
                    {
                        query.Append("[" + col.UsedColName.Replace("]", "]]") + "]" + " " + GetDBTypeDef(col) + ", ");
                    }
                }


                oComm.CommandText = query.ToString() + "CONSTRAINT [PK_ROWID] PRIMARY KEY ([ROW_ID]) )";
                oComm.ExecuteNonQuery();
            }
            finally
            {
                if (MainDataset.Connection.State == System.Data.ConnectionState.Open)
                {
                    MainDataset.Connection.Close();
                }
            }

            return "[WORKDATA]";
        }

        public static string NormalizeName(string name)
        {
            // Does the same wrapping as NormalizeTblName: Orders becomes [Orders], and a ']'
            // inside the name is not doubled.
            string s = "[" + name + "]";
            return s;
        }

        //Normalizuje jméno tabulky: name -> [name]
        public static string NormalizeTblName(string name)
        {
            string result = "[" + name + "]";
            return result;
        }

        #region V3.4.
        /// <summary>
        /// Writes obsah to schema.ini in adresar, replacing any existing file. adresar is joined by
        /// plain concatenation, so it needs a trailing separator: C:\data\ gives
        /// C:\data\schema.ini. Errors are shown in a message box and not rethrown, so the caller
        /// carries on.
        /// </summary>
        public static void CreateSchemaIni(string adresar, string obsah)
        {
            try
            {
                FileStream fs = new FileStream(adresar + "schema.ini", FileMode.Create, FileAccess.Write);
                StreamWriter w = new StreamWriter(fs);
                w.Write(obsah);
                w.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Matches case-insensitively against CLR type names, not C# keywords: "int32" or "Int32"
        /// gives int, while "int" throws. "Byte[]" matches the name of the byte array type. A null
        /// typ fails at ToLower with NullReferenceException.
        /// </summary>
        public static Type GetTypeFromString( string typ )
        {
            if (typ.ToLower() == typeof(String).Name.ToLower())
              return typeof(String);
            if (typ.ToLower() == typeof(int).Name.ToLower())
              return typeof(int);
            if (typ.ToLower() == typeof(Decimal).Name.ToLower())
              return typeof(decimal);
            if (typ.ToLower() == typeof(Boolean).Name.ToLower())
              return typeof(bool);
            if (typ.ToLower() == typeof(double).Name.ToLower())
              return typeof(double);
            if (typ.ToLower() == typeof(Int16).Name.ToLower())
              return typeof(Int16);
            if (typ.ToLower() == typeof(DateTime).Name.ToLower())
              return typeof(DateTime);
            if (typ.ToLower() == typeof(Byte).Name.ToLower())
                return typeof(Byte);
            if (typ.ToLower() == typeof(Byte[]).Name.ToLower())
                return typeof(Byte[]);
            if (typ.ToLower() == typeof(Int64).Name.ToLower())
                return typeof(Int64);


            throw new Exception("Neznámý typ: " + typ);

        }

        /// <summary>
        /// Covers the same names as GetTypeFromString except Byte[], which throws ArgumentException
        /// here. DateTime gives the current time rather than a zero date, and String gives an empty
        /// string.
        /// </summary>
        public static Object GetTypedObjectFromString(string typ)
        {
            if (typ.ToLower() == typeof(String).Name.ToLower())
                return string.Empty;
            if (typ.ToLower() == typeof(int).Name.ToLower())
                return 0;
            if (typ.ToLower() == typeof(Decimal).Name.ToLower())
                return 0.0m;
            if (typ.ToLower() == typeof(Boolean).Name.ToLower())
                return false;
            if (typ.ToLower() == typeof(double).Name.ToLower())
                return 0.0;
            if (typ.ToLower() == typeof(Int16).Name.ToLower())
                return (Int16)0;
            if (typ.ToLower() == typeof(DateTime).Name.ToLower())
                return DateTime.Now;
            if (typ.ToLower() == typeof(Byte).Name.ToLower())
                return (Byte)0;
            if (typ.ToLower() == typeof(Int64).Name.ToLower())
                return (Int64)0;

            throw new ArgumentException("Neznámý typ: " + typ);

        }
        #endregion

    }
}
