/*
 * Reads data from a SQL Server database over OLE DB, either from a named table or from a
 * user-supplied SELECT query, and feeds it into the inherited import machinery. Settings (server,
 * database, credentials, connection-string style, source) arrive through properties or
 * SetupFromHashTable. They are turned into a connection string each time Connection() is called:
 * that method creates the inherited connection once, then closes it and points it at the new
 * string on every later call. Each data method calls Connection().Open(), runs a schema read or a
 * SELECT built around GetSource(), and closes the connection in a finally block. A user query is
 * always wrapped as a derived table aliased usql or uqx, so TOP and COUNT can be applied around
 * it, and ImportData and ImportDataPreview push each row read through converters built by
 * FillMapper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using LANRERIA.CommonClasses;

namespace LANRERIA.DataExtractor.DataProviders
{
    /// <summary>
    /// Poskytovatel dat z databáze Microsoft SQL Server
    /// </summary>
    public class MSSqlDataProvider : BaseDataProvider
    {
        #region Constants

        // Id provideru
        public const string ProviderID = "MSSQLProvider";

        // Konstanty pro ukládání a čtení nastavení z hashtabulky 
        public const string coDatabaseName = "DatabaseName";
        /// <summary>
        /// These keys, together with coDatabaseName above and the inherited coQuery, name the
        /// entries that SetupFromHashTable reads and GetSettings writes. Changing a key's text
        /// means settings saved under the old text fall back to their defaults on load.
        /// </summary>
        public const string coTableName = "TableName";
        public const string coPassword = "Password";
        public const string coServer = "Server";
        public const string coUserName = "UserName";
        /// <summary>
        /// The value stored under this key is a boxed bool, which SetupFromHashTable unboxes with a
        /// bool cast.
        /// </summary>
        public const string coSQL2005 = "SQL2005";
        /// <summary>
        /// When this entry is absent, SetupFromHashTable defaults it to true, matching the field
        /// initializer.
        /// </summary>
        public const string coSPPI = "SPPI";
        #endregion

        #region Private fields

        /// <summary>
        /// Holds the user SELECT. SetUserQuery and SetSourceTable keep it and m_TableName exclusive
        /// by emptying the other one, but SetupFromHashTable loads both exactly as stored.
        /// </summary>
        private string m_DataQuery = String.Empty;
        /// <summary>
        /// Holds a table name as listed by GetTables, schema-qualified (for example dbo.Orders)
        /// when m_SQL2005 is set. A non-empty value makes SourceIsTable return true even if a query
        /// is also present.
        /// </summary>
        private string m_TableName = String.Empty;
        /// <summary>
        /// Picks the connection-string form in ConnectionString. It also makes GetTables return
        /// schema-qualified names and makes GetFirst100Rows skip name normalization.
        /// </summary>
        private bool m_SQL2005;
        /// <summary>
        /// Defaults to integrated Windows authentication; m_UserName and m_Passwd reach the
        /// connection string only when this is false.
        /// </summary>
        private bool m_SPPIAuth = true;
        private string m_UserName = String.Empty;
        private string m_Passwd = String.Empty;
        /// <summary>
        /// Server and database start empty rather than null, so the null checks in Connection()
        /// pass for a freshly created provider.
        /// </summary>
        private string m_Server = String.Empty;
        private string m_DatabaseName = String.Empty;

        #endregion

        #region Public Properties

        /// <summary>
        /// Indukuje, jeslti se má použít SSPI autentizace
        /// </summary>
        public bool SPPIAuth
        {
            get
            {
                return m_SPPIAuth;
            }
            // The new value takes effect the next time Connection() rebuilds the connection
            // string; setting it does not touch the current connection.
            set
            {
                m_SPPIAuth = value;
            }
        }

        /// <summary>
        /// Uživatelské jméno
        /// </summary>
        public string UserName
        {
            get
            {
                return m_UserName;
            }
            set
            {
                m_UserName = value;
            }
        }

        /// <summary>
        /// Heslo uživatele
        /// </summary>
        public string Password
        {
            get
            {
                return m_Passwd;
            }
            // Used only when SPPIAuth is false, and then inserted as-is into the connection string
            // by ConnectionString.
            set
            {
                m_Passwd = value;
            }
        }

        /// <summary>
        /// Jméno nebo ip adresa serveru
        /// </summary>
        public string Server
        {
            get
            {
                return m_Server;
            }
            // Inserted as Server= or Data Source= depending on SQL2005, and picked up the next
            // time Connection() is called.
            set
            {
                m_Server = value;
            }
        }

        /// <summary>
        /// Databáze ve které se bude pracovat
        /// </summary>
        public string DatabaseName
        {
            get
            {
                return m_DatabaseName;
            }
            // GetDataBases overwrites the backing field while it runs and restores it afterwards,
            // so a value set here survives that call.
            set
            {
                m_DatabaseName = value;
            }
        }
        #endregion

        #region Core methods and implementation

        /// <summary>
        /// Zjisti jestli se daný dotaz pro import se jedná o SQL dotaz nebo nějakou tabulku
        /// </summary>
        /// <returns>True pokud import obsahuje název tabulky, False pokud je to dotaz</returns>
        public override bool SourceIsTable()
        {
            // Every data method branches on this result. Example: table empty and query empty
            // gives true, a table source with no name yet. Table 'dbo.Orders' gives true whatever
            // the query holds. Table empty and query 'SELECT 1' gives false.
            return ((m_TableName != String.Empty) || (m_DataQuery == String.Empty));
        }

        /// <summary>
        /// Metoda slouží k vytvoření spojení do databáze dle aktuálního nastavaní providera
        /// </summary>
        /// <returns>Klasický OLEDbConnection</returns>
        public override DbConnection Connection()
        {
            // The connection object is created once and then reused; later calls close it and
            // assign a freshly built string, because an OleDbConnection's ConnectionString cannot
            // be changed while it is open. Callers must call this before using m_Connection so
            // that the current settings are applied.
            if(m_Connection == null)
            {
                // Kontrola připojení k serveru a databázi
                if(m_DatabaseName == null)
                    throw new ArgumentNullException("Nezadaný název zdrojové databáze");
                // Like the database check above, only a null throws and an empty string passes.
                // The fields start empty and SetupFromHashTable maps missing entries to empty
                // strings, so a null can come only through the property setters.
                if(m_Server == null)
                    throw new ArgumentNullException("Nezadaný název MSSQL serveru");

                string connStr = ConnectionString();
                m_Connection = new OleDbConnection(connStr);
                return m_Connection;
            }
            else
            {
                // Closing first lets the connection string be replaced. It also ends any work
                // still open on this shared connection, so no caller may hold an open reader when
                // it calls Connection().
                m_Connection.Close();
                m_Connection.ConnectionString = ConnectionString();
                return m_Connection;
            }
        }

        /// <summary>
        /// Vrací připojovací string k SQL serveru
        /// </summary>
        /// <returns>Připojovací string k databázi</returns>
        public override string ConnectionString()
        {
            // There are four forms, chosen by SQL2005 and SPPIAuth. SQL2005 uses the SQLNCLI
            // provider with Server/Database/UID/PWD; otherwise sqloledb is used with Data
            // Source/Initial Catalog/User Id/Password. Example: server 'srv', database 'Sales',
            // SQL2005 false and SPPIAuth true give 'Provider=sqloledb;Data Source=srv;Initial
            // Catalog=Sales;Integrated Security=SSPI;'. String.Format inserts the values without
            // quoting them.
            if(m_SQL2005)
            {
                if(!m_SPPIAuth)
                    return string.Format("Provider=SQLNCLI;Server={0};Database={1};UID={2};PWD={3};", m_Server, m_DatabaseName, m_UserName, m_Passwd);
                else
                    return string.Format("Provider=SQLNCLI;Server={0};Database={1};Integrated Security=SSPI;", m_Server, m_DatabaseName);
            }
            else
            {
                if(!m_SPPIAuth)
                    return string.Format("Provider=sqloledb;Data Source={0};Initial Catalog={1};User Id={2};Password={3};", m_Server, m_DatabaseName, m_UserName, m_Passwd);
                else
                    return string.Format("Provider=sqloledb;Data Source={0};Initial Catalog={1};Integrated Security=SSPI;", m_Server, m_DatabaseName);
            }
        }

        /// <summary>
        /// Vrací seznam názvů tabulek v dané databázi
        /// </summary>
        /// <returns>Seznam názvů tebulek v databázi</returns>
        public override List<string> GetTables()
        {
            List<string> result = new List<string>();
            // A query source has no table list, so instead of reading the schema the method
            // returns a single display entry.
            if(m_DataQuery == String.Empty)
            {
                // The schema is read into the inherited Tables table, and the connection is closed
                // before filtering, which works on that in-memory copy.
                Connection().Open();
                try
                {
                    Tables = m_Connection.GetSchema("Tables");
                }
                finally
                {
                    m_Connection.Close();
                }

                DataView view = Tables.DefaultView;
                // The OLE DB Tables schema gives views and system tables other TABLE_TYPE values,
                // so this filter keeps only user tables.
                view.RowFilter = "TABLE_TYPE='TABLE'";

                foreach(DataRowView row in view)
                {
                    // With SQL2005 the name is prefixed by its schema (dbo.Orders); GetColumns
                    // later splits that name at the first dot, and GetFirst100Rows uses it as
                    // written. The lowercase column names still resolve because DataRow lookup by
                    // name falls back to a case-insensitive match.
                    if(m_SQL2005)
                        result.Add(row.Row["table_schema"].ToString() + "." + row.Row["table_name"].ToString());
                    else
                        result.Add(row.Row["table_name"].ToString());
                }
            }
            else
                result.Add("Uživatelský dotaz");
            return result;
        }

        /// <summary>
        /// Metoda vrací typ sloupce pro Olddb typ
        /// </summary>
        /// <param name="sbType">Kód textového typu</param>
        /// <returns>Vrací syst. typ</returns>
        private Type GetSqlSystemType(string sbType)
        {
            // Compares the lowercased SqlDbType enum name with sbType exactly, so sbType must
            // already be lowercase. 'nvarchar' yields String, while 'NVarChar' matches nothing and
            // ends in the exception. Several SQL types share a .NET type: binary, image, timestamp
            // and varbinary all map to Byte[], and the text types all map to String.
            if(SqlDbType.BigInt.ToString().ToLower() == sbType)
                return typeof(Int64);
            else if(SqlDbType.Binary.ToString().ToLower() == sbType)
                return typeof(Byte[]);
            else if(SqlDbType.Bit.ToString().ToLower() == sbType)
                return typeof(Boolean);
            else if(SqlDbType.DateTime.ToString().ToLower() == sbType)
                return typeof(DateTime);
            else if(SqlDbType.Decimal.ToString().ToLower() == sbType)
                return typeof(Decimal);
            else if(SqlDbType.Float.ToString().ToLower() == sbType)
                return typeof(Double);
            else if(SqlDbType.Char.ToString().ToLower() == sbType)
                return typeof(String);
            else if(SqlDbType.Image.ToString().ToLower() == sbType)
                return typeof(Byte[]);
            else if(SqlDbType.Int.ToString().ToLower() == sbType)
                return typeof(Int32);
            else if(SqlDbType.Money.ToString().ToLower() == sbType)
                return typeof(Decimal);
            else if(SqlDbType.NChar.ToString().ToLower() == sbType)
                return typeof(String);
            else if(SqlDbType.NText.ToString().ToLower() == sbType)
                return typeof(String);
            else if(SqlDbType.NVarChar.ToString().ToLower() == sbType)
                return typeof(String);
            else if(SqlDbType.Real.ToString().ToLower() == sbType)
                return typeof(float);
            else if(SqlDbType.SmallDateTime.ToString().ToLower() == sbType)
                return typeof(DateTime);
            else if(SqlDbType.SmallInt.ToString().ToLower() == sbType)
                return typeof(Int16);
            else if(SqlDbType.SmallMoney.ToString().ToLower() == sbType)
                return typeof(Decimal);
            else if(SqlDbType.Text.ToString().ToLower() == sbType)
                return typeof(String);
            else if(SqlDbType.Timestamp.ToString().ToLower() == sbType)
                return typeof(Byte[]);
            else if(SqlDbType.TinyInt.ToString().ToLower() == sbType)
                return typeof(Byte);
            else if(SqlDbType.UniqueIdentifier.ToString().ToLower() == sbType)
                return typeof(Guid);
            else if(SqlDbType.VarBinary.ToString().ToLower() == sbType)
                return typeof(Byte[]);
            else if(SqlDbType.VarChar.ToString().ToLower() == sbType)
                return typeof(String);
            else if(SqlDbType.Xml.ToString().ToLower() == sbType)
                return typeof(String);
            else
                throw new Exception("Neznámý typ " + sbType);
        }

        /// <summary>
        /// Vrací seznam sloupců dle aktuálního nastavení DataQuery nebo tabulky
        /// </summary>
        /// <returns>Seznam sloupců k importu</returns>
        public override List<ImportDataColumn> GetColumns()
        {
            // ImportColumns is rebuilt from scratch, so any earlier changes to its entries are
            // lost on each call.
            ImportColumns.Clear();
            if(SourceIsTable())
            {
                Connection().Open();
                try
                {
                    // The Columns schema takes restrictions for catalog, schema, table and column.
                    // Only the table slot is filled, with the source name.
                    string[] restrictions = new string[4] { null, null, GetSource(), null };
                    string s = restrictions[2];

                    // For a schema-qualified name, the part after the first dot is kept. For
                    // 'dbo.Orders', p = 3 and Substring(4, 10 - 3 - 1 = 6) gives 'Orders'. The
                    // schema is not passed as a restriction, and a name without a dot, or with a
                    // dot at position 0, is used unchanged.
                    int p = s.IndexOf('.');
                    if (p > 0)
                    {
                        restrictions[2] = s.Substring(p+1, s.Length - p - 1);
                    }

                    Columns = m_Connection.GetSchema("Columns", restrictions);
                }
                finally
                {
                    m_Connection.Close();
                }

                DataView view = Columns.DefaultView;
                // Sorting by ORDINAL_POSITION keeps the columns in the table's declared order, and
                // ImportColumns is filled in that order.
                view.Sort = "ORDINAL_POSITION ASC";
                foreach(DataRowView row in view)
                {
                    // DATA_TYPE is the OLE DB type code, which the inherited GetOleDb2SystemType
                    // turns into a .NET type. A DBNull character length, as for non-character
                    // columns, becomes -1. The same width goes to the constructor here and to
                    // SourceDataWidth below.
                    ImportDataColumn col = new ImportDataColumn((string)row["COLUMN_NAME"], GetOleDb2SystemType(((int)row["DATA_TYPE"])), "", true, (row["CHARACTER_MAXIMUM_LENGTH"] is DBNull? (long)-1 : (long)row["CHARACTER_MAXIMUM_LENGTH"]));
                    // Stores the OleDbType enum name for the code, so in this branch
                    // SourceDataType holds OLE DB type names while the query branch stores .NET
                    // type names.
                    col.SourceDataType = ((OleDbType)((int)row["DATA_TYPE"])).ToString();
                    col.SourceNetType = col.TypeColumn;
                    col.SourceDataWidth = (row["CHARACTER_MAXIMUM_LENGTH"] is DBNull ? (long)-1 : (long)row["CHARACTER_MAXIMUM_LENGTH"]);
                    // A DBNull nullability flag is treated as not nullable.
                    col.AllowNull = ((row["IS_NULLABLE"] is DBNull) ? false : Convert.ToBoolean(row["IS_NULLABLE"]));
                    ImportColumns.Add(col);
                }
            }
            else
            {
                Connection().Open();
                DataTable result = new DataTable();
                try
                {
                    // The query is wrapped as a derived table so that TOP can limit it to 10
                    // sample rows. This requires the user query to be valid inside FROM ( ... );
                    // for example, every result column must have a name.
                    string sql = string.Format("SELECT TOP 10 usql.* FROM ({0}) usql", GetSource());
                    OleDbCommand cmd = new OleDbCommand(sql, m_Connection as OleDbConnection);
                    cmd.CommandType = CommandType.Text;
                    using(OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        result.Load(reader);
                    }
                }
                finally
                {
                    m_Connection.Close();
                }

                // The sample goes to the inherited SetColumnsFromSample before any import columns
                // are built from it.
                SetColumnsFromSample(result);
                // Columns are created only when the sample has at least one row, so a query
                // returning no rows leaves ImportColumns empty even though the DataTable already
                // knows its columns.
                if(result.Rows.Count > 0)
                {
                    foreach(DataColumn col in result.Columns)
                    {
                        // Naplní názvy a typy importovaných sloupců
                        ImportDataColumn nic = new ImportDataColumn(col.ColumnName, col.DataType, "", true, (long)col.MaxLength);
                        // Here width, type name and nullability all come from the loaded
                        // DataColumn, so SourceDataType is a .NET type name such as System.String.
                        nic.SourceDataWidth = col.MaxLength;
                        nic.SourceDataType = col.DataType.ToString();
                        nic.SourceNetType = nic.TypeColumn;
                        nic.AllowNull = col.AllowDBNull;
                        ImportColumns.Add(nic);
                    }
                }
            }
            return ImportColumns;
        }

        #endregion



        /// <summary>
        /// Vrací aktuální zdroj importu - tabulku nebo dotaz
        /// </summary>
        /// <returns>Zdroj importu</returns>
        public override string GetSource()
        {
            // Follows SourceIsTable, so when both fields are filled the table name is returned and
            // the query is ignored.
            if(SourceIsTable())
                return m_TableName;
            else
                return m_DataQuery;
        }

        /// <summary>
        /// Vrací uživatelsky čitelný název datového zdroje.
        /// </summary>
        /// <returns>Uživatelsky čitelný název datového zdroje.</returns>
        public override string ToString()
        {
            return "MS SQL server";
        }

        #region Set - Zakladni operace

        /// <summary>
        /// Nastaví v providerui SQL Query který se bude používát pro získaní dat
        /// </summary>
        /// <param name="query">SQL dotaz, obsahující syntaxi pro provider</param>
        private void SetUserQuery(string query)
        {
            // Emptying the table name is what lets SourceIsTable return false for a non-empty
            // query.
            m_DataQuery = query;
            m_TableName = String.Empty;
        }

        /// <summary>
        /// Nastaví v providerui zdrojovou tabulku která se bude importovat
        /// </summary>
        /// <param name="tableName">Název tabulky k importu dle syntaxe zdroje</param>
        private void SetSourceTable(string tableName)
        {
            // Emptying the query keeps SourceIsTable true even when tableName itself is empty.
            m_TableName = tableName;
            m_DataQuery = String.Empty;
        }


        /// <summary>
        /// Vrací prvních 100 řádků ze zdroje pro import
        /// </summary>
        /// <returns></returns>
        public override DataTable GetFirst100Rows()
        {
            // Rows are loaded exactly as the reader delivers them, without the import converters,
            // so the column types are those the OLE DB provider reports.
            DataTable result = new DataTable();
            StringBuilder sb = new StringBuilder();
            if(SourceIsTable())
            {
                Connection().Open();
                try
                {
                    // With SQL2005 the schema-qualified name from GetTables is used as written;
                    // otherwise it passes through DataHelper.NormalizeTblName first.
                    // GetImportRowsCount and the import methods normalize in both modes.
                    string sql = string.Format("SELECT TOP 100 * FROM {0}", m_SQL2005 ? GetSource() : DataHelper.NormalizeTblName(GetSource()));
                    OleDbCommand cmd = new OleDbCommand(sql, (m_Connection as OleDbConnection));
                    cmd.CommandType = CommandType.Text;
                    using(OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        result.Load(reader);
                    }
                }
                finally
                {
                    m_Connection.Close();
                }
            }
            else
            {
                Connection().Open();
                try
                {
                    // Uses the same derived-table wrapping as GetColumns, under the alias uqx that
                    // the remaining query methods also use.
                    string sql = string.Format("SELECT TOP 100 uqx.* FROM ({0}) uqx", GetSource());
                    OleDbCommand cmd = new OleDbCommand(sql, (m_Connection as OleDbConnection));
                    cmd.CommandType = CommandType.Text;
                    using(OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        result.Load(reader);
                    }
                }
                finally
                {
                    m_Connection.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Metoda testuje jestli je syntakticky získaný dotaz obsahující validní obsah (pokud existuje).
        /// </summary>
        public override void TestUserQuery()
        {
            // A table source has nothing to test, so the method returns without opening a
            // connection.
            if(SourceIsTable())
                return;
            // The connection is opened outside the try, so a failure to connect propagates
            // unchanged and is not reported as a query error.
            Connection().Open();
            string sql = "";
            try
            {
                sql = string.Format("SELECT TOP 1 uqx.* FROM ({0}) uqx", GetSource());
                OleDbCommand cmd = new OleDbCommand(sql, (m_Connection as OleDbConnection));
                cmd.CommandType = CommandType.Text;
                // Opening and disposing the reader is enough to make the server compile and start
                // the query; no row is read.
                using(OleDbDataReader reader = cmd.ExecuteReader())
                {
                }
            }
            catch(Exception ex)
            {
                // The new message includes the exact SQL sent, with its TOP 1 wrapper, so any
                // error position the server reports refers to that wrapped text rather than to the
                // user's query alone.
                throw new Exception("Nastala chyba v uživatelském dotazu:\n" + ex.Message + "\n\n" + sql);
            }
            finally
            {
                m_Connection.Close();
            }
        }


        /// <summary>
        /// Nastaví výchozí zdroj dat pro import
        /// </summary>
        /// <param name="zdroj">Zdroj dat v syntaxi dle použité technoly: název tabulky, UserQuery, ...</param>
        /// <param name="table">Určuje, jestli se jedná o import z table, nebo sql dotazu</param>
        public override void SetSource(string zdroj, bool table)
        {
            // Routes to SetSourceTable or SetUserQuery, and each of these empties the other
            // source.
            if(table)
                SetSourceTable(zdroj);
            else
                SetUserQuery(zdroj);
        }

        /// <summary>
        /// Vytváří novou instanci aktuálního provideru a kopíruje do něj data.
        /// </summary>
        /// <returns>Konkrétní instance provideru konvertovaná na BaseDataProvider</returns>
        public override BaseDataProvider Clone()
        {
            // All settings fields are copied; m_TableName is read through the TableName property,
            // which returns the same field. Import columns are added through each column's own
            // Clone rather than by sharing the list. The inherited connection is not assigned
            // here, so the copy builds its own on its first Connection() call.
            MSSqlDataProvider result = new MSSqlDataProvider();
            result.m_DatabaseName = m_DatabaseName;
            result.m_DataQuery = m_DataQuery;
            result.m_TableName = TableName;
            result.m_Server = m_Server;
            result.m_SPPIAuth = m_SPPIAuth;
            result.m_SQL2005 = m_SQL2005;
            result.m_Passwd = m_Passwd;
            result.m_UserName = m_UserName;
            foreach(ImportDataColumn col in this.ImportColumns)
            {
                result.ImportColumns.Add(col.Clone());
            }
            return result;
        }

        /// <summary>
        /// Vrací Nazev SQL typu zdroje.
        /// </summary>
        /// <returns></returns>
        public override string GetDataTypeName()
        {
            return "MS SQL Server";
        }

        /// <summary>
        /// Chooses between the SQLNCLI and sqloledb connection-string forms and switches GetTables
        /// to schema-qualified names. It is false by default, and also false when the settings
        /// hashtable has no entry for it.
        /// </summary>
        public bool SQL2005
        {
            get
            {
                return m_SQL2005;
            }
            set
            {
                m_SQL2005 = value;
            }
        }

        /// <summary>
        /// Vrací počet všech dostupných řádků pro import
        /// </summary>
        /// <returns>Vrací počet importovatelných záznamu</returns>
        public override int GetImportRowsCount()
        {
            StringBuilder sb = new StringBuilder();
            // Returning from inside the try still runs the finally block, so the connection is
            // closed on every path, including exceptions.
            if(SourceIsTable())
            {
                Connection().Open();
                try
                {
                    // Unlike GetFirst100Rows, this method normalizes the table name here in both
                    // SQL2005 modes.
                    string sql = string.Format("SELECT COUNT(*) FROM {0}", DataHelper.NormalizeTblName(GetSource()));
                    OleDbCommand cmd = new OleDbCommand(sql, (m_Connection as OleDbConnection));
                    cmd.CommandType = CommandType.Text;
                    object obj = cmd.ExecuteScalar();
                    // ExecuteScalar gives null only when no row comes back. ImportData and
                    // ImportDataPreview treat the resulting -1 as a reason to do nothing.
                    if(obj != null)
                        return Convert.ToInt32(obj);
                    else
                        return -1;
                }
                finally
                {
                    m_Connection.Close();
                }
            }
            else
            {
                Connection().Open();
                try
                {
                    // COUNT(*) over the same wrapped query counts exactly the rows that ImportData
                    // will read, since selecting fewer columns does not change the row count.
                    string sql = string.Format("SELECT COUNT(*) FROM ({0}) uqx", GetSource());
                    OleDbCommand cmd = new OleDbCommand(sql, (m_Connection as OleDbConnection));
                    cmd.CommandType = CommandType.Text;
                    object obj = cmd.ExecuteScalar();
                    if(obj != null)
                        return Convert.ToInt32(obj);
                    else
                        return -1;
                }
                finally
                {
                    m_Connection.Close();
                }
            }
        }

        #region Import and preview

        /// <summary>
        /// Importuje data do CameliaData
        /// </summary>
        protected override void ImportData()
        {
            StringBuilder sbResult = new StringBuilder();

            // Řádek dat do kterého se vkládají konvertovaná data
            DataRow NewRow = null;
            // Konvertor dat z typu dotahovaného ado.netem do výstupního typu
            ColumnConvertor[] ccMapper = null;
            List<ColumnConvertor> columnConvertorsSpecials;

            // Získání celkového počtu importovatelných záznamů
            int TotalRows = GetImportRowsCount();
            // The count opens and closes its own connection before the import opens it again. A
            // negative result stops the import before anything is read.
            if(TotalRows < 0)
                // Import nelze provést, pokud algoritmus počítání nedokázal najít tabulku nebo algoritmus potřebuje doplnit.
                return;


            // Zjištění počtu zobrazení událostí progreussu;
            int FireForceIn = TotalRows / 100;
            // Progress is reported about a hundred times. Example: 250 rows give FireForceIn = 2
            // and callbacks at rows 0, 2, ..., 248 (125 calls). 50 rows give 0, which is raised to
            // 1 so the modulo below never divides by zero and every row fires a callback.
            if(FireForceIn == 0)
                FireForceIn = 1;

            int ProcessedRows = 0;

            // The callback sets this through its out parameter; true ends the read loop.
            bool cancel = false;

            if(SourceIsTable())
            {
                Connection().Open();

                try
                {
                    // Only the columns chosen for import are selected, in the order
                    // CreateSQLListFromColumns lists them. With none chosen the method returns,
                    // and the finally block still closes the connection.
                    List<ImportDataColumn> helpImport = GetImportedColums(false);
                    if(helpImport.Count == 0)
                        return;

                    // Vytvoří SQL dotaz pro export
                    string sql = string.Format("SELECT {0} FROM {1}", CreateSQLListFromColumns(helpImport, ""), DataHelper.NormalizeTblName(GetSource()));
                    OleDbCommand cmd = new OleDbCommand(sql, m_Connection as OleDbConnection);
                    cmd.CommandType = CommandType.Text;
                    // FillMapper, called first inside this block, builds ccMapper, which is
                    // indexed by reader ordinal, and a separate list of converters for computed
                    // columns, all targeting m_ImportedData. The loop requires ccMapper to hold an
                    // entry for each of the reader's FieldCount fields.
                    using(OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        // Vytvoří mapper pro střídkové pole
                        FillMapper(out ccMapper, helpImport, reader, out columnConvertorsSpecials, m_ImportedData);

                        ProcessedRows = 0;
                        while(reader.Read())
                        {
                            NewRow = m_ImportedData.NewRow();
                            for(int i = 0; i < reader.FieldCount; i++)
                            {
                                // Source field i is converted and placed in the destination column
                                // that its converter names, not necessarily column i.
                                NewRow[ccMapper[i].DestColumnIx] = ccMapper[i].ConvertValue(reader[i]);
                            }

                            // Získáme data pro střídková pole
                            foreach(ColumnConvertor cvSpecial in columnConvertorsSpecials)
                            {
                                // These converters receive the whole current row through
                                // SetupVariables and then produce a value that belongs to no
                                // single source field, which is why null is passed.
                                cvSpecial.SetupVariables(reader);
                                NewRow[cvSpecial.DestColumnIx] = cvSpecial.ConvertValue(null);
                            }

                            m_ImportedData.Rows.Add(NewRow);

                            // The row is added before the callback, so a cancel keeps it and every
                            // earlier row in m_ImportedData. The counter is tested before it is
                            // incremented, so the first callback comes right after row 0.
                            if(ProcessedRows % FireForceIn == 0)
                            {
                                if(m_ImportCallback != null)
                                    m_ImportCallback(out cancel);

                                if(cancel)
                                    break;
                            }

                            ++ProcessedRows;
                        }
                    }
                }
                finally
                {
                    m_Connection.Close();
                }
            }
            else
            {
                Connection().Open();

                try
                {
                    List<ImportDataColumn> helpImport = GetImportedColums(false);
                    if(helpImport.Count == 0)
                        return;

                    // Selected columns are prefixed with uqx, the alias of the wrapped user query.
                    // From here on, the loop matches the table branch.
                    string sql = string.Format("SELECT {0} FROM ({1}) uqx", CreateSQLListFromColumns(helpImport, "uqx."), GetSource());
                    OleDbCommand cmd = new OleDbCommand(sql, m_Connection as OleDbConnection);
                    cmd.CommandType = CommandType.Text;
                    using(OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        // Vytvoří mapper pro střídkové pole
                        FillMapper(out ccMapper, helpImport, reader, out columnConvertorsSpecials, m_ImportedData);

                        ProcessedRows = 0;
                        while(reader.Read())
                        {
                            NewRow = m_ImportedData.NewRow();
                            for(int i = 0; i < reader.FieldCount; i++)
                            {
                                NewRow[ccMapper[i].DestColumnIx] = ccMapper[i].ConvertValue(reader[i]);
                            }

                            // Získáme data pro střídková pole
                            foreach(ColumnConvertor cvSpecial in columnConvertorsSpecials)
                            {
                                cvSpecial.SetupVariables(reader);
                                NewRow[cvSpecial.DestColumnIx] = cvSpecial.ConvertValue(null);
                            }

                            m_ImportedData.Rows.Add(NewRow);

                            // Same progress and cancel rule as the table branch: one callback
                            // every FireForceIn rows, starting at row 0.
                            if(ProcessedRows % FireForceIn == 0)
                            {
                                if(m_ImportCallback != null)
                                    m_ImportCallback(out cancel);

                                if(cancel)
                                    break;
                            }

                            ++ProcessedRows;
                        }
                    }
                }
                finally
                {
                    m_Connection.Close();
                }
            }
        }

        /// <summary>
        /// Naimportuje data do přednáhledu, reprezentovaného parametrem DataTable
        /// </summary>
        /// <param name="pocet">Počet importovaných záznamů</param>
        /// <param name="dta">Reprezentace přeneseného náhledu</param>
        protected override void ImportDataPreview(int pocet, DataTable dta)
        {
            StringBuilder sbResult = new StringBuilder();

            // Řádek dat do kterého se vkládají konvertovaná data
            DataRow NewRow = null;
            // Konvertor dat z typu dotahovaného ado.netem do výstupního typu
            ColumnConvertor[] ccMapper = null;
            List<ColumnConvertor> columnConvertorsSpecials;

            // Získání celkového počtu importovatelných záznamů
            int TotalRows = GetImportRowsCount();
            // The count is used only to skip the preview when it is negative. No progress callback
            // is raised in this method.
            if(TotalRows < 0)
                // Import nelze provést, pokud algoritmus počítání nedokázal najít tabulku nebo algoritmus potřebuje doplnit.
                return;

            if(SourceIsTable())
            {
                Connection().Open();
                try
                {
                    List<ImportDataColumn> helpImport = GetImportedColums(false);
                    if(helpImport.Count == 0)
                        return;

                    // Vytvoří SQL dotaz pro export
                    string sql = string.Format("SELECT TOP {2} {0} FROM {1}", CreateSQLListFromColumns(helpImport, ""), DataHelper.NormalizeTblName(GetSource()), pocet);
                    // pocet fills the TOP clause of the SQL built above, so pocet = 0 returns no
                    // rows. FillMapper receives dta, so converter indexes refer to dta's columns
                    // rather than to m_ImportedData.
                    OleDbCommand cmd = new OleDbCommand(sql, m_Connection as OleDbConnection);
                    cmd.CommandType = CommandType.Text;
                    using(OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        // Vytvoří mapper pro střídkové pole
                        FillMapper(out ccMapper, helpImport, reader, out columnConvertorsSpecials, dta);


                        while(reader.Read())
                        {
                            NewRow = dta.NewRow();
                            for(int i = 0; i < reader.FieldCount; i++)
                            {
                                NewRow[ccMapper[i].DestColumnIx] = ccMapper[i].ConvertValue(reader[i]);
                            }

                            // Získáme data pro střídková pole
                            foreach(ColumnConvertor cvSpecial in columnConvertorsSpecials)
                            {
                                cvSpecial.SetupVariables(reader);
                                NewRow[cvSpecial.DestColumnIx] = cvSpecial.ConvertValue(null);
                            }

                            dta.Rows.Add(NewRow);
                        }
                    }
                }
                finally
                {
                    m_Connection.Close();
                }
            }
            else
            {
                Connection().Open();

                try
                {
                    List<ImportDataColumn> helpImport = GetImportedColums(false);
                    if(helpImport.Count == 0)
                        return;

                    // Combines the TOP limit with the uqx alias prefix, as in ImportData's query
                    // branch.
                    string sql = string.Format("SELECT TOP {2} {0} FROM ({1}) uqx", CreateSQLListFromColumns(helpImport, "uqx."), GetSource(), pocet);
                    OleDbCommand cmd = new OleDbCommand(sql, m_Connection as OleDbConnection);
                    cmd.CommandType = CommandType.Text;
                    using(OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        // Vytvoří mapper pro střídkové pole
                        FillMapper(out ccMapper, helpImport, reader, out columnConvertorsSpecials, dta);
                        while(reader.Read())
                        {
                            NewRow = dta.NewRow();
                            for(int i = 0; i < reader.FieldCount; i++)
                            {
                                NewRow[ccMapper[i].DestColumnIx] = ccMapper[i].ConvertValue(reader[i]);
                            }

                            // Získáme data pro střídková pole
                            foreach(ColumnConvertor cvSpecial in columnConvertorsSpecials)
                            {
                                cvSpecial.SetupVariables(reader);
                                NewRow[cvSpecial.DestColumnIx] = cvSpecial.ConvertValue(null);
                            }

                            dta.Rows.Add(NewRow);
                        }
                    }
                }
                finally
                {
                    m_Connection.Close();
                }
            }
        }


        #endregion

        /// <summary>
        /// Nastaví data z hashahtabulky.
        /// </summary>
        /// <param name="settings">Hash s nastavením.</param>
        public override void SetupFromHashTable(SerializableHashtable settings)
        {
            if(settings == null)
                throw new ArgumentNullException("Objekt nastavení provideru je null");

            // A missing entry falls back to a default: empty strings, SQL2005 false, SPPI true. A
            // stored value of an unexpected type makes the cast throw. Table and query are both
            // loaded as stored, and if both are non-empty SourceIsTable picks the table.
            m_DatabaseName = (string)(settings[coDatabaseName] == null ? string.Empty : settings[coDatabaseName]);
            m_DataQuery = (string)(settings[coQuery] == null ? string.Empty : settings[coQuery]);
            m_TableName = (string)(settings[coTableName] == null ? string.Empty : settings[coTableName]);
            m_Passwd = (string)(settings[coPassword] == null ? string.Empty : settings[coPassword]);
            m_Server = (string)(settings[coServer] == null ? string.Empty : settings[coServer]);
            m_UserName = (string)(settings[coUserName] == null ? string.Empty : settings[coUserName]);
            // Bool entries are unboxed, so they must be stored as bool, which is how GetSettings
            // writes them.
            m_SQL2005 = (bool)(settings[coSQL2005] == null ? false : settings[coSQL2005]);
            m_SPPIAuth = (bool)(settings[coSPPI] == null ? true : settings[coSPPI]);
        }

        /// <summary>
        /// Získá nastevní z hashtabulky.
        /// </summary>
        /// <returns>Hashtabulka s nastavením.</returns>
        public override SerializableHashtable GetSettings()
        {
            // Writes every key that SetupFromHashTable reads, so the two methods round-trip the
            // full settings state, the password included.
            SerializableHashtable result = new SerializableHashtable();

            result.Add(coDatabaseName, m_DatabaseName);
            result.Add(coQuery, m_DataQuery);
            result.Add(coTableName, m_TableName);
            result.Add(coPassword, m_Passwd);
            result.Add(coServer, m_Server);
            result.Add(coUserName, m_UserName);
            result.Add(coSQL2005, m_SQL2005);
            result.Add(coSPPI, m_SPPIAuth);

            return result;
        }

        /// <summary>
        /// Zobrazuje stručné informace o zdroji importu.
        /// </summary>
        /// <returns></returns>
        public override string SourceInfo()
        {
            // Example: server 'srv', database 'Sales' and no table give 'srv|(Sales)|(SQL dotaz)';
            // a table name replaces that last part.
            string result = string.Format("{0}|({1})|({2})", 
                m_Server, m_DatabaseName, m_TableName == string.Empty ? "SQL dotaz" : m_TableName);
            return result;
        }

        /// <summary>
        /// Získá kolekci dostupných databází.
        /// </summary>
        /// <returns>Vrací kolekci dostupných databází na serveru</returns>
        public List<string> GetDataBases()
        {
            List<string> result = new List<string>();

            // Stáhneme dočasně databázi, abychom se dostali do MASTERU
            string oldDatabaseName = m_DatabaseName;
            // Connection() builds its string from m_DatabaseName, so the field is switched to the
            // master database for this call only and restored in finally, even if the open or the
            // schema read throws.
            m_DatabaseName = "Master";

            DataTable dtd = null;
            try
            {
                Connection().Open();
                // The Catalogs schema lists the databases the server exposes to the connected
                // login.
                dtd = m_Connection.GetSchema("Catalogs");
            }
            finally
            {
                // The null test covers a Connection() call that threw before any connection
                // existed. After the name is restored, the connection object still holds the
                // master connection string until the next Connection() call rebuilds it.
                if(m_Connection != null)
                    m_Connection.Close();
                m_DatabaseName = oldDatabaseName;
            }

            // This is reached only when the schema read succeeded, because an exception leaves the
            // method through the finally block.
            DataView view = dtd.DefaultView;

            foreach(DataRowView item in view)
            {
                if(m_SQL2005)
                    result.Add(item.Row["catalog_name"].ToString());
                else
                    result.Add(item.Row["catalog_name"].ToString());
            }

            return result;
        }

        /// <summary>
        /// Updatne velikosti textových polí dle daných "implementačních" specifik
        /// </summary>
        public override void UpdateStringSize()
        {
            // pokud se neipmorutje table nebo viem, pak není o co se starat 
            if(SourceIsTable() == false)
                return;

            // stáhne do tabulky prvních 100 řádek 
            DataTable tbl = GetFirst100Rows();

            // Abychom si nemuseli pamatovat všechno, 
            // nahrajeme si potřebné informace do tabulky StrInfo
            StrInfo[] info = new StrInfo[tbl.Columns.Count];

            // info has one entry per sampled column in column order, so index i here and index j
            // below refer to the same column; entries for non-string columns are not marked.
            int i = 0;
            // Z každého sloupce si poznamenáme, jestli obsahuje stringy 
            foreach(DataColumn col in tbl.Columns)
            {
                if(col.DataType == typeof(string))
                {
                    info[i].Sloupec = col.ColumnName;
                    info[i].Retezec = true;
                }
                ++i;
            }

            // projde všechny řádky a zjistí maximum dat pod každým sloupcem 
            // pokud je prázdný pole, tak je to jedno 
            foreach(DataRow rows in tbl.Rows)
            {
                for(int j = 0; j < tbl.Columns.Count; j++)
                {
                    // DBNull values have the type DBNull and fail this test, so nulls never count
                    // toward a column's length.
                    if(rows[j].GetType() == typeof(string))
                    {
                        // Keeps the longest value seen: sample values 'ab' and 'abcde' give Delka
                        // = 5. Only the first 100 rows are examined, so longer values further into
                        // the table are not counted.
                        if((rows[j] != DBNull.Value) && (rows[j].ToString().Length >= info[j].Delka))
                        {
                            info[j].Delka = rows[j].ToString().Length;
                        }
                    }
                }
            }

            // Najdeme všechny sloupce, které jsou typu string, 
            // a nastavíme jim zjištěnou velikost 
            for(int k = 0; k < info.Length; k++)
            {
                // Each marked string column is looked up by name in ImportColumns through
                // FindImportColumn. A match gets the measured length as both its source width and
                // its Width; a column not found is skipped.
                if(info[k].Retezec)
                {
                    ImportDataColumn col = FindImportColumn(ImportColumns, info[k].Sloupec);
                    if(col != null)
                    {
                        col.SourceDataWidth = info[k].Delka;
                        col.Width = col.SourceDataWidth;
                    }
                }
            }
        }


        /// <summary>
        /// Zjišuje jestli je provider založený na zdroji
        /// </summary>
        public override bool IsFileBased
        {
            // Always false, since the source is a server rather than a file; FileExtension is
            // empty for the same reason.
            get { return (false); }
        }

        /// <summary>
        /// Zjišťuje příponu souboru u
        /// </summary>
        public override string FileExtension
        {
            get { return (String.Empty); }
        }

        /// <summary>
        /// Vrací hodnotu určující zda je zdroj tabulka nebo uživatelský dotaz.
        /// </summary>
        public string TableName
        {
            // Read-only: the value changes only through SetSource or SetupFromHashTable, and it is
            // empty for a query set through SetSource.
            get
            {
                return m_TableName;
            }
        }
        #endregion
    }
}
