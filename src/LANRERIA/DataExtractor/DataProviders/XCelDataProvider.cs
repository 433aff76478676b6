/*
 * Reads worksheets or free SQL queries from Excel workbooks through the Jet OLE DB provider and
 * turns the result into import column definitions, preview tables and imported rows. The file
 * name, header-row flag, mixed-type flag and the choice of sheet or query live in private fields;
 * they are saved to and loaded from a settings hashtable and become a connection string each time
 * Connection() is called. Every data method follows one pattern: get the cached connection, open
 * it, run a single command and close it in a finally block. Sheet mode uses the normalized sheet
 * name directly, while query mode wraps the user's SQL as a subquery aliased uqx. ImportData and
 * ImportDataPreview first count rows and then copy reader fields into destination columns through
 * the convertors built by FillMapper.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Design;
using System.Text;
using System.Data.Common;
using LANRERIA.CommonClasses;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace LANRERIA.DataExtractor.DataProviders
{
    /// <summary>
    /// Excel-backed provider; it keeps one OleDbConnection in m_Connection and reuses it across
    /// calls, opening and closing it around each command.
    /// </summary>
    public class XCelDataProvider : BaseDataProvider
    {
        #region MS Excel Data Provider Static properties

        /// <summary>
        /// Identifier string for this provider type.
        /// </summary>
        public const string ProviderID = "XcelProvider";
        /// <summary>
        /// Keys under which GetSettings stores the settings and SetupFromHashTable reads them back;
        /// the query is stored under coQuery.
        /// </summary>
        public const string coFileName = "SourceDataFileName";
        public const string coFirstRowNames = "FirstRow";
        public const string coIntermixed = "Intermixed";
        public const string coSheetName = "SelectedSheet";

        #endregion

        #region MS Excel Data Provider fields

        /// <summary>
        /// Starts as null, unlike the other string fields; SetupFromHashTable replaces a missing
        /// value with an empty string.
        /// </summary>
        private string m_FileName;
        private bool m_FirstRowNames = false;
        private bool m_Intermixed = false;
        /// <summary>
        /// Whichever of sheet name and query is non-empty decides the mode; SourceIsTable resolves
        /// the case where both are set or both are empty.
        /// </summary>
        private string m_SheetName = string.Empty;
        private string m_DataQuery = string.Empty;

        #endregion

        #region MS Excel Data Provider Properties

        [Category("Nastavení"), Description("Soubor s daty")]
        public string FileName
        {
            get
            {
                
                
                string result= this.m_FileName;
                return result;
            }
            set
            {
                // Disposes and drops the cached connection so the next Connection() call builds a
                // fresh one for the new file.
                if(this.m_Connection != null)
                {
                    this.m_Connection.Close();
                    this.m_Connection.Dispose();
                    this.m_Connection = null;
                    
                }
                this.m_FileName = value;
            }
        }

        [Category("Nastavení"), Description("První řádek obsahuje jména polí")]
        public bool FirstRowNames
        {
            get
            {
                
                
                bool result= this.m_FirstRowNames;
                return result;
            }
            set
            {
                // Becomes HDR=Yes or HDR=No in ConnectionString and takes effect at the next
                // Connection() call, which reassigns the connection string.
                this.m_FirstRowNames = value;
            }
        }

        [Category("Nastavení"), Description("True pokud data nemají pevný formát buněk")]
        public bool Intermixed
        {
            get
            {
                
                
                bool result= this.m_Intermixed;
                return result;
            }
            set
            {
                // Becomes IMEX=1 when true and IMEX=0 when false in the connection string.
                this.m_Intermixed = value;
            }
        }

        #endregion

        #region MS Excrl Data Provider Constructor

        public XCelDataProvider()
        {
        }

        #endregion

        #region BaseDataProvider Overrides

        /// <summary>
        /// Returns the shared connection, which is closed on return. It is created on first use;
        /// later calls close it and refresh its connection string, so changed settings apply
        /// without creating a new object.
        /// </summary>
        public override DbConnection Connection()
        {
            
            
            if (this.m_Connection == null)
            {
                // An empty file name is rejected before any OLE DB object is created.
                if (this.m_FileName.Length == 0)
                    throw new System.ArgumentNullException("Nezadaný název zdrojového souboru");
                this.m_Connection = new OleDbConnection(this.ConnectionString());
                
                return this.m_Connection;
            }
            else
            {
                // OleDbConnection allows ConnectionString to be changed only while the connection
                // is closed, so the close must come first.
                this.m_Connection.Close();
                this.m_Connection.ConnectionString = this.ConnectionString();
                
                return this.m_Connection;
            }
        }

        public override string ConnectionString()
        {
            string result;
            // Example: file data.xls, FirstRowNames true, Intermixed false gives Data
            // Source=data.xls with Extended Properties "Excel 8.0;HDR=Yes;IMEX=0".
            result = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR={1};IMEX={2}\"", this.m_FileName, (!this.m_FirstRowNames) ? "No" : "Yes", (!this.m_Intermixed) ? "0" : "1");
            
            return result;
        }

        /// <summary>
        /// Rebuilds ImportColumns. It reads provider schema metadata in sheet mode and inspects a
        /// small sample of the query result in query mode.
        /// </summary>
        public override List<ImportDataColumn> GetColumns()
        {
            
            
            // Clearing first keeps repeated calls from adding the same columns twice.
            this.ImportColumns.Clear();
            if (SourceIsTable())
            {
                this.Connection().Open();
                try
                {
                    // OLE DB column-schema restrictions are catalog, schema, table and column;
                    // only the table name at index 2 is set, so every column of that sheet is
                    // returned.
                    string[] restrictions = new string[4];
                    restrictions[2] = this.GetSource();

                    this.Columns = this.m_Connection.GetSchema("Columns", restrictions);
                }
                finally
                {
                    this.m_Connection.Close();
                }

                // The schema rows are sorted by ordinal position so that ImportColumns follows the
                // sheet's column order.
                DataView av = this.Columns.DefaultView;
                av.Sort = "ORDINAL_POSITION ASC";
                foreach (DataRowView dr in av)
                {
                    string cname = (string)dr["COLUMN_NAME"];
                    System.Type st = GetOleDb2SystemType((int)dr["DATA_TYPE"]);
                    string discription = "";
                    bool AllowNull = true;
                    // Non-text columns have no character length and get width -1.
                    long width = (dr["CHARACTER_MAXIMUM_LENGTH"] is System.DBNull) ? -1 : (long)dr["CHARACTER_MAXIMUM_LENGTH"];

                    ImportDataColumn col = new ImportDataColumn(cname, st, discription, AllowNull, width);
                    
                    // Records the name of the OleDbType member matching the schema's DATA_TYPE
                    // code.
                    col.SourceDataType = ((OleDbType)((int)dr["DATA_TYPE"])).ToString();
                    col.SourceNetType = col.TypeColumn;
                    col.SourceDataWidth = ((dr["CHARACTER_MAXIMUM_LENGTH"] is System.DBNull) ? -1 : (long)dr["CHARACTER_MAXIMUM_LENGTH"]);
                    // Replaces the true passed to the constructor; a missing IS_NULLABLE value
                    // makes the column non-nullable.
                    col.AllowNull = ((dr["IS_NULLABLE"] is System.DBNull) ? false : Convert.ToBoolean(dr["IS_NULLABLE"]));
                    this.ImportColumns.Add(col);
                }
            }
            else
            {
                this.Connection().Open();
                DataTable tab = new DataTable();
                try
                {
                    // Only ten rows are fetched, which is enough for the DataTable to infer column
                    // names and types.
                    string sqlCmd = string.Format("SELECT TOP 10 usql.* FROM ({0}) usql", GetSource());

                    OleDbCommand com = new OleDbCommand(sqlCmd, this.m_Connection as OleDbConnection);
                    com.CommandType = CommandType.Text;
                    using (OleDbDataReader reader = com.ExecuteReader())
                    {
                        tab.Load(reader);
                    }
                }
                finally
                {
                    this.m_Connection.Close();
                }

                // The sample table is passed to SetColumnsFromSample before any column definitions
                // are built from it.
                SetColumnsFromSample(tab);
                // Columns are added only when the sample has rows, so a query that returns nothing
                // leaves ImportColumns empty.
                if (tab.Rows.Count > 0)
                {
                    foreach (DataColumn dc in tab.Columns)
                    {
                        // MaxLength stays -1 unless the loaded schema set a limit, so non-text
                        // columns get width -1 here as well.
                        ImportDataColumn col = new ImportDataColumn(dc.ColumnName, dc.DataType, "", true, (long)dc.MaxLength);
                        col.SourceDataWidth = (long)dc.MaxLength;
                        col.SourceDataType = dc.DataType.ToString();
                        col.SourceNetType = col.TypeColumn;
                        col.AllowNull = dc.AllowDBNull;
                        this.ImportColumns.Add(col);
                    }
                }
            }
            
            return this.ImportColumns;
        }

        public override string ToString()
        {
            string result;
            result = "Excel file data provider";
            
            return result;
        }

        /// <summary>
        /// Lists the worksheet tables of the workbook; in query mode it returns an empty list
        /// without opening the connection.
        /// </summary>
        public override List<string> GetTables()
        {
            
            
            List<string> result= new List<string>();
            if (this.m_DataQuery.Length == 0)
            {
                this.Connection().Open();
                try
                {
                    this.Tables = this.m_Connection.GetSchema("Tables");
                }
                finally
                {
                    this.m_Connection.Close();
                }
                DataView av = this.Tables.DefaultView;
                // Keeps only schema entries whose type is TABLE and drops entries of any other
                // type.
                av.RowFilter = "TABLE_TYPE='TABLE'";
                foreach (DataRowView dr in av)
                {
                    result.Add(dr.Row["table_name"].ToString());
                }
            }
            
            return result;
        }

        /// <summary>
        /// The property grid uses DataSortConverter for this property and refreshes all properties
        /// after it changes.
        /// </summary>
        [Category("Zdroj dat"), Description("Jméno listu"), RefreshProperties(RefreshProperties.All), TypeConverter(typeof(DataSortConverter))]
        public string SheetName
        {
            get
            {
                
                
                string result= this.m_SheetName;
                return result;
            }
            set
            {
                // Unlike SetSource, this setter does not clear the query; when both are set,
                // SourceIsTable chooses the sheet.
                this.m_SheetName = value;
            }
        }

        /// <summary>
        /// Edited in the property grid through DataQueryEditor.
        /// </summary>
        [Category("Zdroj dat"), Description("Vlastní SQL dotaz"), Editor(typeof(DataQueryEditor), typeof(UITypeEditor))]
        public string Query
        {
            get
            {
                
                
                string result= this.m_DataQuery;
                return result;
            }
            set
            {
                this.m_DataQuery = value;
            }
        }

        /// <summary>
        /// Sheet mode wins whenever a sheet name is set, and it is also used when no query exists.
        /// Example: sheet "Sheet1$" with any query gives true; empty sheet with query "SELECT ..."
        /// gives false; both empty gives true.
        /// </summary>
        public override bool SourceIsTable()
        {
            
            
            bool result= (this.m_SheetName.Length > 0) || (this.m_DataQuery.Length == 0);
            
            return result;
        }

        /// <summary>
        /// Returns the sheet name or the query text, matching the mode reported by SourceIsTable.
        /// </summary>
        public override string GetSource()
        {
            
            
            string result;
            if (this.SourceIsTable())
                result = m_SheetName;
            else
                result = m_DataQuery;
            
            return result;
        }

        /// <summary>
        /// Routes to one of the two setters below, each of which clears the other source so that
        /// exactly one of them is set.
        /// </summary>
        public override void SetSource(string zdroj, bool table)
        {
            
            
            if (table)
                this.SetSourceTable(zdroj);
            else
                this.SetUserQuery(zdroj);
            
        }

        private void SetUserQuery(string query)
        {
            this.m_DataQuery = query;
            this.m_SheetName = string.Empty;
        }

        private void SetSourceTable(string tableName)
        {
            this.m_SheetName = tableName;
            this.m_DataQuery = string.Empty;
        }

        /// <summary>
        /// Checks that the user query runs by executing it wrapped as a subquery; sheet mode has
        /// nothing to test and returns at once.
        /// </summary>
        public override void TestUserQuery()
        {
            
            
            if (SourceIsTable())
            {
                return;
            }

            // Opening happens before the try block, so a failure to open the file propagates
            // without the SQL-text wrapper below.
            this.Connection().Open();

            String sqlCmd = "";
            try
            {
                sqlCmd = string.Format("SELECT TOP 1 uqx.* FROM ({0}) uqx", GetSource());

                OleDbCommand com = new OleDbCommand(sqlCmd, (OleDbConnection)m_Connection);
                com.CommandType = CommandType.Text;
                // Executing the command is enough to surface syntax or column errors; the reader
                // is disposed without reading any row.
                using (OleDbDataReader reader = com.ExecuteReader())
                {
                }
            }
            catch (System.Exception e)
            {
                // The new exception combines the provider's message with the full SQL text so that
                // the user can see which statement failed.
                throw new Exception("Nastala chyba v uživatelském dotazu:\n" + e.Message + "\n\n" + sqlCmd);
            }
            finally
            {
                this.m_Connection.Close();
            }
        }

        /// <summary>
        /// Loads up to 100 rows of the current source into a new DataTable with the provider's own
        /// column types; no convertors are applied.
        /// </summary>
        public override DataTable GetFirst100Rows()
        {
            DataTable result= new DataTable();

            StringBuilder sqlCmd = new StringBuilder();

            if (SourceIsTable())
            {
                this.Connection().Open();

                try
                {
                    // The sheet name goes through DataHelper.NormalizeTblName before it is placed
                    // in the FROM clause.
                    string sql = string.Format("SELECT TOP 100 * FROM {0}", DataHelper.NormalizeTblName(GetSource()));
                    OleDbCommand com = new OleDbCommand(sql, (OleDbConnection)m_Connection);
                    com.CommandType = CommandType.Text;
                    using (OleDbDataReader reader = com.ExecuteReader())
                    {
                        result.Load(reader);
                    }
                }
                finally
                {
                    this.m_Connection.Close();
                }
            }
            else
            {
                this.Connection().Open();
                try
                {
                    // The query is wrapped so that TOP 100 applies to its result without editing
                    // the user's SQL.
                    string sql = string.Format("SELECT TOP 100 uqx.* FROM ({0}) uqx", GetSource());
                    OleDbCommand com = new OleDbCommand(sql, (OleDbConnection)m_Connection);
                    com.CommandType = CommandType.Text;
                    using (OleDbDataReader reader = com.ExecuteReader())
                    {
                        result.Load(reader);
                    }
                }
                finally
                {
                    this.m_Connection.Close();
                }
            }

            
            return result;
        }

        /// <summary>
        /// Fills m_ImportedData with every row of the source through the column convertors and
        /// reports progress through m_ImportCallback, which can cancel the import.
        /// </summary>
        protected override void ImportData()
        {
            
            
            StringBuilder sqlCmd= new StringBuilder();

            DataRow workRow = null;
            ColumnConvertor[] convertors=null;

            int count=0;
            try
            {
                // The count runs its own open and close cycle on the shared connection before the
                // import opens it again.
                count = GetImportRowsCount();
            }
            catch(System.Exception e)
            { 
                throw new DataException("Error reading data source", e);
            }

            // A count of -1 means COUNT(*) returned no value, and nothing is imported.
            if(count< 0) return;

            int iLogCounter = 0;
            // Makes the callback fire about 100 times per import. Example: 2500 rows gives a
            // divisor of 25, so the callback runs at rows 0, 25, 50 and so on; 50 rows gives 0,
            // which is raised to 1, so it runs on every row.
            int LogDivisor = count/100;
            if (LogDivisor == 0)  LogDivisor=1; 
            bool cancelRequest=false;

            if (SourceIsTable())
            {
                this.Connection().Open();
                try
                {
                    // Only the columns selected for import are queried; with none selected the
                    // method returns and the finally block still closes the connection.
                    List<ImportDataColumn> cols = this.GetImportedColums(false);
                    if (cols.Count == 0)
                    {
                        return;
                    }

                    // Selects just the imported columns, using no prefix because the FROM clause
                    // is the bare sheet.
                    String sqlProcech = String.Format("SELECT {0} FROM {1}", CreateSQLListFromColumns(cols, ""), DataHelper.NormalizeTblName(GetSource()));

                    OleDbCommand com = new OleDbCommand(sqlProcech, (OleDbConnection)m_Connection);
                    com.CommandType = CommandType.Text;

                    using (OleDbDataReader reader = com.ExecuteReader())
                    {
                        List<ColumnConvertor> varCovs;
                        // FillMapper builds one convertor per reader field, indexed by field
                        // ordinal, plus a separate list of convertors whose values come from
                        // variables rather than from one field.
                        this.FillMapper(out convertors, cols, reader, out varCovs, this.m_ImportedData);

                        for (iLogCounter = 0; reader.Read(); iLogCounter++)
                        {
                            workRow = this.m_ImportedData.NewRow();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                // Each source field is converted and written to the destination
                                // column its convertor points to, so source and destination orders
                                // may differ.
                                workRow[convertors[i].DestColumnIx] = convertors[i].ConvertValue(reader[i]);
                            }

                            foreach (ColumnConvertor cc in varCovs)
                            {
                                // Variable-based convertors first load their inputs from the
                                // current reader row and are then evaluated with a null value.
                                cc.SetupVariables(reader);
                                workRow[cc.DestColumnIx] = cc.ConvertValue(null);
                            }

                            this.m_ImportedData.Rows.Add(workRow);

                            // When the callback sets cancelRequest, the loop stops and rows
                            // already added stay in m_ImportedData.
                            if ((iLogCounter % LogDivisor) == 0)
                            {
                                // Callback for log message
                                if (this.m_ImportCallback != null)
                                {
                                    this.m_ImportCallback(out cancelRequest);
                                }
                                if (cancelRequest)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    this.m_Connection.Close();
                }
            }
            else
            {
                this.Connection().Open();
                try
                {
                    List<ImportDataColumn> cols = this.GetImportedColums(false);
                    if (cols.Count == 0)
                    {
                        return;
                    }

                    // Same import as the sheet branch, but the columns are prefixed with uqx.
                    // because they are read from the wrapped user query.
                    String sqlProcech = String.Format("SELECT {0} FROM ({1}) uqx", CreateSQLListFromColumns(cols, "uqx."), GetSource());

                    OleDbCommand com = new OleDbCommand(sqlProcech, (OleDbConnection)m_Connection);
                    com.CommandType = CommandType.Text;

                    using (OleDbDataReader reader = com.ExecuteReader())
                    {
                        List<ColumnConvertor> varCovs;
                        this.FillMapper(out convertors, cols, reader, out varCovs, this.m_ImportedData);

                        for (iLogCounter = 0; reader.Read(); iLogCounter++)
                        {
                            workRow = this.m_ImportedData.NewRow();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                workRow[convertors[i].DestColumnIx] = convertors[i].ConvertValue(reader[i]);
                            }

                            foreach (ColumnConvertor cc in varCovs)
                            {
                                cc.SetupVariables(reader);
                                workRow[cc.DestColumnIx] = cc.ConvertValue(null);
                            }

                            this.m_ImportedData.Rows.Add(workRow);

                            if ((iLogCounter % LogDivisor) == 0)
                            {
                                // Callback for log message
                                if (this.m_ImportCallback != null)
                                {
                                    this.m_ImportCallback(out cancelRequest);
                                }
                                if (cancelRequest)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    this.m_Connection.Close();
                }
            }
            
        }

        /// <summary>
        /// Counts the rows of the current source with COUNT(*), returning -1 when the command
        /// yields no value; ImportData and ImportDataPreview both treat -1 as nothing to import.
        /// </summary>
        public override int GetImportRowsCount()
        {
            StringBuilder sqlCmd= new StringBuilder();

            if (SourceIsTable())
            {
                this.Connection().Open();
                try
                {
                    String sql = string.Format("SELECT COUNT(*) FROM {0}", DataHelper.NormalizeTblName(GetSource()));
                    OleDbCommand com = new OleDbCommand(sql, (OleDbConnection)m_Connection);
                    com.CommandType = CommandType.Text;
                    object value = com.ExecuteScalar();
                    if (value != null)
                    {
                        return Convert.ToInt32(value);
                    }
                    else 
                    {
                        return -1;
                    }

                }
                finally
                {
                    this.m_Connection.Close();
                }
            }
            else
            {
                this.Connection().Open();
                try
                {
                    // The user query is wrapped as a subquery so that COUNT(*) applies to its
                    // result set.
                    String sql = string.Format("SELECT COUNT(*) FROM ({0}) uqx", GetSource());
                    OleDbCommand com = new OleDbCommand(sql, (OleDbConnection)m_Connection);
                    com.CommandType = CommandType.Text;
                    object value = com.ExecuteScalar();
                    if (value != null)
                    {
                        return Convert.ToInt32(value);
                    }
                    else
                    {
                        return -1;
                    }

                }
                finally
                {
                    this.m_Connection.Close();
                }
            }
        }

        /// <summary>
        /// Sets the width of text import columns to the longest value found in the first 100 rows
        /// of the source.
        /// </summary>
        public override void UpdateStringSize()
        {
            DataTable d1 = GetFirst100Rows();

            // One entry per DataTable column at the same index; entries of non-text columns are
            // never marked and are skipped in the final loop.
            StrInfo[] info = new StrInfo[d1.Columns.Count];
            int ix = 0;
            foreach (DataColumn dc in d1.Columns)
            {
                if (dc.DataType == typeof(string))
                {
                    info[ix].Sloupec = dc.ColumnName;
                    info[ix].Retezec = true;
                }
                ix++;
            }
            foreach (DataRow wr in d1.Rows)
            {
                for (int i = 0; i < d1.Columns.Count; i++)
                {
                    // The type check is false for DBNull, so null cells never change the stored
                    // length.
                    if (wr[i].GetType() == typeof(string))
                    {
                        // Stores the length when it is not below the current maximum. Example:
                        // values "Ann", "Robert", "Eve" give 3, then 6, and 6 stays.
                        if (!(wr[i] is DBNull ? true : wr[i].ToString().Length < info[i].Delka))
                        {
                            info[i].Delka = wr[i].ToString().Length;
                        }
                    }
                }
            }

            for (int i = 0; i < info.Length; i++)
            {
                if (info[i].Retezec)
                {
                    // Matched by column name; a sampled column with no matching import column is
                    // ignored.
                    ImportDataColumn wdc = FindImportColumn(this.ImportColumns, info[i].Sloupec);
                    if (wdc != null)
                    {
                        wdc.SourceDataWidth = info[i].Delka;
                        wdc.Width = wdc.SourceDataWidth;
                    }
                }
            }
        }

        /// <summary>
        /// Restores all settings from a hashtable written by GetSettings. Missing string entries
        /// become empty strings and missing flags become false; values of a different type fail at
        /// the casts.
        /// </summary>
        public override void SetupFromHashTable(SerializableHashtable settings)
        {
            
            
            if (settings == null)
            {
                throw new System.ArgumentNullException("Objekt nastavení provideru je null");
            }

            // Assigning the field bypasses the FileName setter, but the next Connection() call
            // still reassigns the connection string from these values.
            this.m_FileName = (string)settings[coFileName];
            if(this.m_FileName == null) this.m_FileName = string.Empty;
            this.m_DataQuery = (string)settings[coQuery];
            if(this.m_DataQuery == null) this.m_DataQuery = string.Empty;
            this.m_FirstRowNames = (settings[coFirstRowNames] == null) ? false : (bool)settings[coFirstRowNames];
            this.m_Intermixed = (settings[coIntermixed] == null) ? false : (bool)settings[coIntermixed];
            this.m_SheetName = (string)settings[coSheetName];
            if (this.m_SheetName == null) this.m_SheetName = string.Empty;
            
        }

        /// <summary>
        /// Writes the five settings under the same keys that SetupFromHashTable reads, so the two
        /// calls round-trip.
        /// </summary>
        public override SerializableHashtable GetSettings()
        {
            
            
            SerializableHashtable settings= new SerializableHashtable();

            settings.Add(coFileName, this.m_FileName);
            settings.Add(coQuery, this.m_DataQuery);
            settings.Add(coFirstRowNames, this.m_FirstRowNames);
            settings.Add(coIntermixed, this.m_Intermixed);
            settings.Add(coSheetName, this.m_SheetName);

            
            return settings;
        }

        /// <summary>
        /// Copies the settings and clones each import column; the connection is not copied, so the
        /// clone opens its own on first use.
        /// </summary>
        public override BaseDataProvider Clone()
        {
            
            
            XCelDataProvider locClone = new XCelDataProvider();
            
            locClone.m_FileName = m_FileName;
            locClone.m_DataQuery = m_DataQuery;
            locClone.m_SheetName = m_SheetName;
            locClone.m_FirstRowNames = m_FirstRowNames;
            locClone.m_Intermixed = m_Intermixed;

            foreach (ImportDataColumn dc in this.ImportColumns)
                locClone.ImportColumns.Add(dc.Clone());
            
            return locClone;
        }

        public override string GetDataTypeName()
        {
            string result= "Soubor MS Excel (*.xls)";
            
            return result;
        }

        /// <summary>
        /// Fills the caller's table dta with at most pocet converted rows. It follows the same
        /// mapping as ImportData but has no progress callback or cancellation.
        /// </summary>
        protected override void ImportDataPreview(Int32 pocet, System.Data.DataTable dta)
        {
            
            
            
            StringBuilder sqlCmd = new StringBuilder();

            DataRow workRow = null;
            ColumnConvertor[] convertors;

            // The full COUNT(*) is run here only to stop early when it returns -1.
            int count = this.GetImportRowsCount();
            if (count < 0)
            {
                return;
            }

            if (SourceIsTable())
            {
                this.Connection().Open();
                try
                {
                    List<ImportDataColumn> cols = this.GetImportedColums(false);
                    if (cols.Count == 0)
                    {
                        return ;
                    }

                    // Example: pocet 20 with the normalized sheet name gives "SELECT TOP 20
                    // <columns> FROM <sheet>".
                    String sqlProcech = String.Format("SELECT TOP {2} {0} FROM {1}",
                        CreateSQLListFromColumns(cols, ""), DataHelper.NormalizeTblName(GetSource()), pocet);

                    OleDbCommand com = new OleDbCommand(sqlProcech, (OleDbConnection)m_Connection);
                    com.CommandType = CommandType.Text;

                    using (OleDbDataReader reader = com.ExecuteReader())
                    {
                        List<ColumnConvertor> varCovs;
                        this.FillMapper(out convertors, cols, reader, out varCovs, dta);

                        for (; reader.Read(); )
                        {
                            workRow = dta.NewRow();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                workRow[convertors[i].DestColumnIx] = convertors[i].ConvertValue(reader[i]);
                            }

                            foreach (ColumnConvertor cc in varCovs)
                            {
                                cc.SetupVariables(reader);
                                workRow[cc.DestColumnIx] = cc.ConvertValue(null);
                            }

                            dta.Rows.Add(workRow);
                        }
                    }
                }
                finally
                {
                    this.m_Connection.Close();
                }
            }
            else
            {
                this.Connection().Open();
                try
                {
                    List<ImportDataColumn> cols = this.GetImportedColums(false);
                    if (cols.Count == 0)
                    {
                        return ;
                    }

                    // In query mode the column list uses the uqx. prefix to match the alias of the
                    // wrapped query.
                    String sqlProcech = String.Format("SELECT TOP {2} {0} FROM ({1}) uqx", CreateSQLListFromColumns(cols, "uqx."), GetSource(), pocet);

                    OleDbCommand com = new OleDbCommand(sqlProcech, (OleDbConnection)m_Connection);
                    com.CommandType = CommandType.Text;

                    using (OleDbDataReader reader = com.ExecuteReader())
                    {
                        List<ColumnConvertor> varCovs;
                        this.FillMapper(out convertors, cols, reader, out varCovs, dta);

                        for (; reader.Read(); )
                        {
                            workRow = dta.NewRow();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                workRow[convertors[i].DestColumnIx] = convertors[i].ConvertValue(reader[i]);
                            }
                            
                            foreach (ColumnConvertor cc in varCovs)
                            {
                                cc.SetupVariables(reader);
                                workRow[cc.DestColumnIx] = cc.ConvertValue(null);
                            }

                            dta.Rows.Add(workRow);
                        }
                    }
                }
                finally
                {
                    this.m_Connection.Close();
                }
            }
            
        }

        /// <summary>
        /// Example: file data.xls with sheet Sheet1$ gives "data.xls : (Sheet1$)"; with an empty
        /// sheet name the label SQL dotaz replaces the sheet.
        /// </summary>
        public override string SourceInfo()
        {
            string result= string.Format("{0} : ({1})",
                this.m_FileName,
                (this.m_SheetName == string.Empty) ? "SQL dotaz" : this.m_SheetName);
            return result;
        }

        /// <summary>
        /// Reports that this provider reads from a file.
        /// </summary>
        public override bool IsFileBased
        {
            get { return true; }
        }
        
        /// <summary>
        /// File filter pattern for legacy .xls workbooks, which matches the Excel 8.0 connection
        /// string.
        /// </summary>
        public override string FileExtension
        {
            get { return "*.xls"; }
        }

        #endregion

    }
}
