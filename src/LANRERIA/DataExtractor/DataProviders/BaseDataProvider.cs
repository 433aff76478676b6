/*
 * Defines the abstract provider that derived sources (the five listed in XmlInclude) extend to
 * describe a data source, map its columns and load its rows into DataTables. Most source-specific
 * members throw NotImplementedException here, so a derived class must override each one it is
 * called through. The shared logic works on ImportColumns: it filters the mapping, builds the
 * target table with an auto-increment key column named DataKeyName, prepares per-column
 * convertors, validates names, and checks whether another provider's column names cover this
 * one's. Loading follows a fixed order: the structure is built first, then the overridden import
 * fills it.
 */
using LANRERIA.CommonClasses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;
using System.Xml.Serialization;

namespace LANRERIA.DataExtractor.DataProviders
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read derived instances through a
    /// BaseDataProvider-typed member; a new provider subclass needs its own XmlInclude entry here
    /// to round-trip.
    /// </summary>
    [Serializable()][XmlInclude(typeof(MSSqlDataProvider))][XmlInclude(typeof(XCelDataProvider))][XmlInclude(typeof(AccesDataProvider))][XmlInclude(typeof(CSVDataProvider))]
    [XmlInclude(typeof(XMLDataProvider))]
    public abstract class BaseDataProvider
    {
        #region core constants
        /// <summary>
        /// Name of the synthetic long key column added by GetImportedColums, CreateTableStructure
        /// and CreateImportTableStructure.
        /// </summary>
        public const string DataKeyName = "LANRERIA_PK_RID";
        public const string coQuery = "SourceDataQuery";
        #endregion //constants;
        #region core class members
        /// <summary>
        /// Schema, Tables and Columns stay null until assigned; the constructor initialises only
        /// ImportColumns and ImportedData.
        /// </summary>
        private DataTable m_Schema;
        private DataTable m_Tables;
        private DataTable m_Columns;
        /// <summary>
        /// The column mapping that the filters, structure builders, validation and mapper helpers
        /// in this class iterate, always in list order.
        /// </summary>
        private List<ImportDataColumn> m_ImportColumns;
        /// <summary>
        /// Null in the base class; GetAllRowsDataSource and TestConnection read it only after
        /// calling Connection().
        /// </summary>
        protected DbConnection m_Connection = null;
        protected DataTable m_ImportedData;
        #endregion//core class members

        #region core class properties
        public DataTable Schema { get { return m_Schema; } set { m_Schema = value; } }
        public DataTable Tables { get { return m_Tables; } set { m_Tables = value; } }
        public DataTable Columns { get { return m_Columns; } set { m_Columns = value; } }
        public List<ImportDataColumn> ImportColumns
        {
            get { return m_ImportColumns; }
            set { m_ImportColumns = value; }
        }

        /// <summary>
        /// Holds the table rebuilt by CreateTableStructure; the reference is replaced on each
        /// rebuild, so previously obtained references keep the old table.
        /// </summary>
        public DataTable ImportedData { get { return m_ImportedData; } set { m_ImportedData = value; } }


        #endregion //core class properties

        #region polymorphic functions
        public virtual DbConnection Connection()
        {
            throw new NotImplementedException("Metoda není implementována v bázové třídě");
        }
        public virtual string ConnectionString()
        {
            throw new NotImplementedException("Metoda není implementována v bázové třídě");
        }
        public virtual string DataQuery()
        {
            throw new NotImplementedException("Metoda není implementována v bázové třídě");
        }
        public virtual List<string> GetTables()
        {
            throw new NotImplementedException("Metoda není implementována v bázové třídě");
        }
        public virtual List<ImportDataColumn> GetColumns()
        {
            throw new NotImplementedException("Metoda není implementována v bázové třídě");
        }
        public virtual void CreateDataOnSQL(List<ImportDataColumn> seznamCol)
        {
            throw new NotImplementedException("Metoda není implementována v bázové třídě");
        }
        /// <summary>
        /// vrací DataTable 
        /// </summary>
        /// <param name="seznamCol">Seznam sloupců s nastavenými source Column AS dest column</param>
        /// <returns>DataTable s prvnich 100 řádků</returns>
        public virtual DataTable GetFirst100Rows(List<ImportDataColumn> seznamCol)
        {
            throw new NotImplementedException("Metoda není implementována v bázové třídě");
        }

        /// <summary>
        /// Reads the whole source in one pass: a table source is selected directly, while a query
        /// source is wrapped as a derived table so any SELECT can be reused unchanged.
        /// </summary>
        public virtual DataTable GetAllRowsDataSource()
        {
            DataTable result = new DataTable();

            string sqlCommand;
            StringBuilder sb = new StringBuilder();
            bool isTable = SourceIsTable(); 
            if (isTable)
            {
                // Connection() is opened before the command is built, and the finally block closes
                // it even when the reader throws.
                Connection().Open();
                try
                {
                    sqlCommand = string.Format("SELECT * FROM {0}", DataHelper.NormalizeTblName(GetSource()));
                    OleDbDataReader reader;

                    // The command runs on the m_Connection field cast to OleDbConnection, not on
                    // the object Connection() returned, so the state check below reopens that
                    // field's connection if it is closed.
                    OleDbCommand cmd = new OleDbCommand(sqlCommand, m_Connection as OleDbConnection);
                    cmd.CommandType = System.Data.CommandType.Text;

                    if (cmd.Connection.State == System.Data.ConnectionState.Closed)
                    { cmd.Connection.Open(); }
                    using (reader = cmd.ExecuteReader())
                    {
                        // Load infers the columns from the reader, so the result has the source's
                        // own column names and types, not the ImportColumns mapping.
                        result.Load(reader); 
                    }
                }
                finally
                {
                    this.Connection().Close();
                }
            }
            else
            {
                Connection().Open();
                try
                {
                    // The user query becomes a subquery aliased uqx, so the outer SELECT uqx.*
                    // returns whatever columns the query yields.
                    sqlCommand = string.Format("SELECT uqx.* FROM ({0}) uqx", GetSource());
                    OleDbCommand cmd = new OleDbCommand(sqlCommand, m_Connection as OleDbConnection);
                    if (cmd.Connection.State == System.Data.ConnectionState.Closed)
                    { cmd.Connection.Open(); }
                    cmd.CommandType = System.Data.CommandType.Text;
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        result.Load(reader);
                    }
                }
                finally
                {
                    this.Connection().Close();
                }
            }
            return result;
        }

        public virtual DataTable GetFirst100Rows()
        {
            throw new NotImplementedException("Metoda není implementována v bázové třídě");
        }
        public virtual bool SourceIsTable()
        {
            throw new NotImplementedException("Metoda není implementována v bázové třídě");
        }
        public virtual string GetSource()
        {
            throw new NotImplementedException("Metoda není implementována v bázové třídě");
        }
        public virtual void SetSource(string zdroj, bool table)
        {
            throw new NotImplementedException("Metoda není implementována v bázové třídě");
        }
        public virtual void TestUserQuery()
        {
            throw new NotImplementedException("Metoda není implementována");
        }
        #endregion

        #region core functions
        protected BaseDataProvider()
        {
            m_ImportColumns = new List<ImportDataColumn>();
            m_ImportedData = new DataTable();
        }
        /// <summary>
        /// With all set, the result starts with a synthetic key column flagged as primary index,
        /// followed by every selected column in mapping order; with all false, only the selected
        /// columns are returned.
        /// </summary>
        public virtual List<ImportDataColumn> GetImportedColums(bool all)
        {
            List<ImportDataColumn> result = new List<ImportDataColumn>();
            if (all)
            {
                ImportDataColumn dccid = new ImportDataColumn(DataKeyName, typeof(long), "", true, -1);
                dccid.PrimaryIndexColumn = true;
                result.Add(dccid);
            }

            foreach (ImportDataColumn iDc in ImportColumns)
            {
                if (iDc.SelectForImport)
                    result.Add(iDc);
            }
            return result;
        }
        /// <summary>
        /// Splits the selected columns by the Calculated flag. Example: A selected plain, B
        /// selected calculated, C unselected gives [A] for false and [B] for true; C never appears.
        /// </summary>
        public virtual List<ImportDataColumn> GetColumnsForImport(bool calculated)
        {
            List<ImportDataColumn> result = new List<ImportDataColumn>();
            foreach (ImportDataColumn iDc in ImportColumns)
            {

                if (calculated)
                {
                    if (iDc.SelectForImport && iDc.Calculated)
                        result.Add(iDc);
                }
                else
                {
                    if (iDc.SelectForImport && !iDc.Calculated)
                        result.Add(iDc);
                }
            }
            return result;
        }

        /// <summary>
        /// Starts a fresh table with the key column and primary key, then adds one typed column per
        /// mapping entry, using UsedColName and the type named by TypeColumn.
        /// </summary>
        protected virtual void CreateTableStructure()
        {
            m_ImportedData = new DataTable();

            AddRowIDColum();
            foreach (ImportDataColumn iDc in m_ImportColumns)
            {
                // A column is left out only when it is neither selected nor the object-name
                // column, so the object-name column is always present even if deselected.
                bool skipDataColum = !iDc.SelectForImport && !iDc.ObjectName;
                if (!skipDataColum)
                {
                    DataColumn dc;
                    if (!iDc.Calculated)
                    {
                        dc = new DataColumn(iDc.UsedColName, DataHelper.GetTypeFromString(iDc.TypeColumn));
                        dc.AllowDBNull = iDc.AllowNull;
                    }
                    else
                    {
                        dc = new DataColumn(iDc.UsedColName, DataHelper.GetTypeFromString(iDc.TypeColumn));
                        dc.AllowDBNull = iDc.AllowNull;
                    }
                    m_ImportedData.Columns.Add(dc);
                }
            }
        }
        /// <summary>
        /// Builds the same column layout into a new table, but the key column here is not set as
        /// PrimaryKey, and ImportedData is not touched.
        /// </summary>
        protected virtual DataTable CreateImportTableStructure()
        {
            DataTable result = new DataTable();
            AddRowIDColum(result);
            foreach (ImportDataColumn iDc in m_ImportColumns)
            {
                bool skipDataColum = !iDc.SelectForImport && !iDc.ObjectName;
                if (!skipDataColum)
                {
                    DataColumn dc = new DataColumn(iDc.UsedColName, DataHelper.GetTypeFromString(iDc.TypeColumn));
                    dc.AllowDBNull = iDc.AllowNull;
                    result.Columns.Add(dc);
                }
            }
            return result;
        }

        /// <summary>
        /// Pairs each calculated column's helper column, named with the suffix _x, with the column
        /// itself, as source index to destination index.
        /// </summary>
        protected virtual Dictionary<int, int> GetMappingCalculates(DataTable dta)
        {
            Dictionary<int, int> result = new Dictionary<int, int>();
            foreach (ImportDataColumn iDc in m_ImportColumns)
            {
                if (iDc.Calculated)
                {
                    // IndexOf returns -1 when a name is missing, and Dictionary.Add throws
                    // ArgumentException on a repeated key, so two calculated columns both lacking
                    // their _x column make this method throw.
                    int srcIx = dta.Columns.IndexOf(iDc.UsedColName + "_x");
                    int destIx = dta.Columns.IndexOf(iDc.UsedColName);
                    result.Add(srcIx, destIx);
                }
            }
            return result;
        }

        /// <summary>
        /// The key is non-null, unique and auto-incremented with the DataColumn defaults (seed 0,
        /// step 1), so rows added without a key get 0, 1, 2 and so on.
        /// </summary>
        private void AddRowIDColum()
        {
            DataColumn id = new DataColumn(DataKeyName, typeof(long));
            id.AllowDBNull = false;
            id.AutoIncrement = true;
            id.Unique = true;
            m_ImportedData.Columns.Add(id);

            // Setting PrimaryKey also lets Rows.Find look rows up by this key.
            m_ImportedData.PrimaryKey = new DataColumn[] { id };
        }

        /// <summary>
        /// Same column settings as the overload above, but no PrimaryKey is set on the given table.
        /// </summary>
        private void AddRowIDColum(DataTable table)
        {
            DataColumn id = new DataColumn(DataKeyName, typeof(long));
            id.AllowDBNull = false;
            id.AutoIncrement = true;
            id.Unique = true;
            table.Columns.Add(id);
        }

        protected virtual void ImportData()
        {
            throw new NotImplementedException("Not implemented in base class");
        }

        /// <summary>
        /// Linear search by UsedColName with case-sensitive ordinal comparison; returns the first
        /// match or null.
        /// </summary>
        public ImportDataColumn FindImportColumn(List<ImportDataColumn> zdroj, string colName)
        {
            foreach (ImportDataColumn iDc in zdroj)
            {
                if (iDc.UsedColName == colName) return iDc;
            }
            return null;
        }

        /// <summary>
        /// The structure must be rebuilt before ImportData, so the import always starts from an
        /// empty table with the current mapping.
        /// </summary>
        public virtual void ImportDataFromSource()
        {
            CreateTableStructure();
            ImportData();
        }

        public virtual int GetImportRowsCount()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Preview path: builds a detached table with the import layout and lets the override fill
        /// it, leaving ImportedData unchanged.
        /// </summary>
        public virtual DataTable ImportDataFromSource(int pocet)
        {
            DataTable dta = CreateImportTableStructure();
            ImportDataPreview(pocet, dta);
            return dta;
        }
        protected virtual void ImportDataPreview(int pocet, DataTable dta)
        {
            throw new NotImplementedException("Metoda není implementována v bázové třídě");
        }
        #endregion

        #region import callback

        /// <summary>
        /// Null by default; the delegate's out parameter lets the callee ask the import to stop.
        /// </summary>
        protected ImportOnePercentDoneDelegate m_ImportCallback = null;

        public delegate void ImportOnePercentDoneDelegate(out bool abort);
       
        /// <summary>
        /// XmlSerializer cannot serialize delegates, so the callback is excluded from the saved
        /// provider settings.
        /// </summary>
        [XmlIgnore]
        public ImportOnePercentDoneDelegate ImportCallBack
        {
            get { return m_ImportCallback; }
            set { m_ImportCallback = value; }
        }
        #endregion

        #region additional interface
        public virtual void SetupFromHashTable(SerializableHashtable settings)
        {
            throw new NotImplementedException();
        }

        public virtual SerializableHashtable GetSettings()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the first column flagged ObjectName, or an empty string when none is flagged.
        /// </summary>
        public string GetObjectNameColumnName()
        {
            foreach (ImportDataColumn iDc in m_ImportColumns)
            {
                if (iDc.ObjectName)
                {
                    return iDc.UsedColName;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// sbType == typecode (from Providers.OleDbType)
        /// </summary>
        /// <param name="sbType"></param>
        /// <returns></returns>
        protected internal Type GetOleDb2SystemType(int sbType)
        {
            // The int is cast to OleDbType and matched; codes listed with a throw and codes not
            // listed at all both end in the same exception.
            switch ((System.Data.OleDb.OleDbType)sbType)
            {
                case (System.Data.OleDb.OleDbType.BigInt): return typeof(Int64);
                case (System.Data.OleDb.OleDbType.Binary): return typeof(byte[]);
                case (System.Data.OleDb.OleDbType.Boolean): return typeof(Boolean);
                case (System.Data.OleDb.OleDbType.BSTR): return typeof(string);
                case (System.Data.OleDb.OleDbType.Char): return typeof(string);
                case (System.Data.OleDb.OleDbType.Currency): return typeof(decimal);
                case (System.Data.OleDb.OleDbType.Date): return typeof(DateTime);
                case (System.Data.OleDb.OleDbType.DBDate): throw new Exception("Neznámý typ " + sbType);
                case (System.Data.OleDb.OleDbType.DBTime): throw new Exception("Neznámý typ " + sbType);
                case (System.Data.OleDb.OleDbType.DBTimeStamp): return typeof(DateTime);
                case (System.Data.OleDb.OleDbType.Decimal): return typeof(Decimal);
                case (System.Data.OleDb.OleDbType.Double): return typeof(Double);
                case (System.Data.OleDb.OleDbType.Empty): throw new Exception("Neznámý typ " + sbType);
                case (System.Data.OleDb.OleDbType.Error): throw new Exception("Neznámý typ " + sbType);
                case (System.Data.OleDb.OleDbType.Filetime): throw new Exception("Neznámý typ " + sbType);
                case (System.Data.OleDb.OleDbType.Guid): return typeof(Guid);
                case (System.Data.OleDb.OleDbType.IDispatch): throw new Exception("Neznámý typ " + sbType);
                case (System.Data.OleDb.OleDbType.Integer): return typeof(Int32);
                case (System.Data.OleDb.OleDbType.IUnknown): throw new Exception("Neznámý typ " + sbType);
                case (System.Data.OleDb.OleDbType.LongVarBinary): throw new Exception("Neznámý typ " + sbType);
                case (System.Data.OleDb.OleDbType.LongVarChar): throw new Exception("Neznámý typ " + sbType);
                case (System.Data.OleDb.OleDbType.LongVarWChar): throw new Exception("Neznámý typ " + sbType);
                case (System.Data.OleDb.OleDbType.Numeric): return typeof(decimal);
                case (System.Data.OleDb.OleDbType.PropVariant): throw new Exception("Neznámý typ " + sbType);
                case (System.Data.OleDb.OleDbType.Single): return typeof(float);
                case (System.Data.OleDb.OleDbType.SmallInt): return typeof(Int16);
                // TinyInt maps to the signed sbyte and UnsignedTinyInt to byte; for example
                // OleDbType.Integer yields Int32.
                case (System.Data.OleDb.OleDbType.TinyInt): return typeof(sbyte);
                case (System.Data.OleDb.OleDbType.UnsignedBigInt): return typeof(UInt64);
                case (System.Data.OleDb.OleDbType.UnsignedInt): return typeof(UInt32);
                case (System.Data.OleDb.OleDbType.UnsignedSmallInt): return typeof(UInt16);
                case (System.Data.OleDb.OleDbType.UnsignedTinyInt): return typeof(byte);
                case (System.Data.OleDb.OleDbType.VarBinary): return typeof(byte[]);
                case (System.Data.OleDb.OleDbType.VarChar): return typeof(string);
                case (System.Data.OleDb.OleDbType.Variant): throw new Exception("Neznámý typ " + sbType);
                case (System.Data.OleDb.OleDbType.VarNumeric): return typeof(decimal);
                case (System.Data.OleDb.OleDbType.VarWChar): return typeof(string);
                case (System.Data.OleDb.OleDbType.WChar): return typeof(string);
            }
            throw new Exception("Neznámý typ " + sbType);
        }
        /// <summary>
        /// Returns false with a message on the first empty or repeated SourceColumnName, checked in
        /// mapping order; otherwise true with an empty message.
        /// </summary>
        public virtual bool IsImportColumsOK(out string chyba)
        {
            // Used only as a set: Add throws ArgumentException on a repeated key, which the catch
            // reports. The default string comparer is case-sensitive, so Id and ID both pass.
            SortedDictionary<string, int> sD = new SortedDictionary<string, int>();
            chyba = string.Empty;

            foreach (ImportDataColumn dc in m_ImportColumns)
            {
                try
                {
                    if (dc.SourceColumnName == "")
                    {
                        chyba = "Empty column name";
                        return false;
                    }
                    // A null name also lands in the catch, because ArgumentNullException derives
                    // from ArgumentException.
                    sD.Add(dc.SourceColumnName, 1);
                }
                catch (ArgumentException)
                {
                    chyba = string.Format("Duplicate column name:('{0}')", dc.SourceColumnName);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Opens and then closes the connection; any exception from Open propagates to the caller
        /// after the finally block has run.
        /// </summary>
        public virtual void TestConnection()
        {
            try
            {
                Connection().Open();
            }
            finally
            {
                m_Connection.Close();
            }
        }

        /// <summary>
        /// Builds a select list of selected, non-calculated columns. Example with prefix t.: A
        /// aliased X and B give " t.A AS X, t.B" (names after NormalizeName); an empty list gives
        /// an empty string, since TrimEnd also removes the leading space.
        /// </summary>
        protected virtual string CreateSQLListFromColumns(List<ImportDataColumn> seznamCol, string prefix)
        {
            StringBuilder sQL = new StringBuilder();
            sQL.Append(" ");
            foreach (ImportDataColumn dc in seznamCol)
            {
                if (!dc.Calculated && dc.SelectForImport)
                {
                    sQL.Append(prefix + DataHelper.NormalizeName(dc.SourceColumnName));
                    if ((dc.Alias != null) && (dc.Alias.Length > 0))
                    {
                        sQL.Append(" AS " + DataHelper.NormalizeName(dc.Alias) + ", ");
                    }
                    else
                    {
                        sQL.Append(", ");
                    }
                }
            }
            // Strips the final comma and space left by the loop.
            return sQL.ToString().TrimEnd(new char[] { ',', ' ' });
        }

        /// <summary>
        /// Hack for CSV and XLS
        /// </summary>
        public virtual void UpdateStringSize()
        {
        }
        /// <summary>
        /// Builds one convertor per reader field and a separate list of calculated-column
        /// convertors with their interpreters prepared.
        /// </summary>
        protected virtual void FillMapper(out ColumnConvertor[] colConv, List<ImportDataColumn> lstIData, OleDbDataReader reader, out List<ColumnConvertor> calcCol, DataTable dTable)
        {
            // pocitame i nedostupne sloupce - jinak by se nacitaly nespravne
            colConv = new ColumnConvertor[reader.FieldCount];
            // The reader's schema table is handed to each calculated column's interpreter below.
            DataTable schema = reader.GetSchemaTable();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                colConv[i] = new ColumnConvertor();
                // The match is on UsedColName equal to the reader's field name, so SrcColName and
                // DestColName are the same string for every matched field.
                ImportDataColumn iDc = this.FindImportColumn(lstIData, reader.GetName(i));
                if (iDc != null)
                {
                    colConv[i].SrcColName = reader.GetName(i);
                    // Fields with no mapping keep a default-constructed convertor, so array
                    // positions still equal reader ordinals.
                    colConv[i].SrcColumnIx = i;
                    colConv[i].SrcType = iDc.SourceDataType;
                    colConv[i].DestColName = iDc.UsedColName;
                    // Looked up by the source name, which here equals UsedColName; -1 means the
                    // target table has no such column.
                    colConv[i].DestColumnIx = dTable.Columns.IndexOf(colConv[i].SrcColName);
                    colConv[i].NullValue = iDc.NullValue;
                    colConv[i].DestExpression = iDc.Expression;
                    colConv[i].DestType = DataHelper.GetTypeFromString(iDc.TypeColumn);
                }
            }

            calcCol = new List<ColumnConvertor>();
            foreach (ImportDataColumn iDc in lstIData)
            {
                if (iDc.Calculated)
                {
                    ColumnConvertor cc = new ColumnConvertor();
                    cc.SrcColName = string.Empty;
                    // Calculated columns have no reader field, hence an index of -1 and an empty
                    // source name and type.
                    cc.SrcColumnIx = -1;
                    cc.DestColName = iDc.UsedColName;
                    cc.DestColumnIx = dTable.Columns.IndexOf(iDc.UsedColName);
                    cc.SrcType = string.Empty;
                    cc.NullValue = iDc.NullValue;
                    cc.DestExpression = iDc.Expression;
                    cc.DestType = DataHelper.GetTypeFromString(iDc.TypeColumn);
                    // The interpreter gets the whole mapping and the reader schema, so expressions
                    // can refer to other columns.
                    cc.InitInterpreter(lstIData, schema);
                    calcCol.Add(cc);
                }
            }
        }
        #endregion

        /// <summary>
        /// Each derived provider must supply these: a copy of itself, a type name, a source
        /// description, and whether it reads a file and with which extension.
        /// </summary>
        public abstract BaseDataProvider Clone();

        public abstract string GetDataTypeName();

        public abstract string SourceInfo();

        public abstract bool IsFileBased
        {
            get;
        }

        public abstract string FileExtension
        {
            get;
        }


        /// <summary>
        /// XmlSerializer reads public properties when serializing, and this getter throws, so
        /// XmlIgnore keeps it out of serialization.
        /// </summary>
        [XmlIgnore]
        public ImportDataColumn ImportDataColumn
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
            }
        }

        /// <summary>
        /// Leaves the columns of a query's sample in Columns, one COLUMN_NAME row each, as the
        /// schema lists a table's columns, so that a change of source compares a query by names too.
        /// </summary>
        protected void SetColumnsFromSample(DataTable sample)
        {
            // Replaces any previous Columns table; the name COLUMN_NAME is also found by the
            // Column_Name lookup in ExistAllColumsInNew, since DataTable column lookup falls back
            // to a case-insensitive match.
            Columns = new DataTable("Columns");
            Columns.Columns.Add("COLUMN_NAME", typeof(string));
            foreach (DataColumn column in sample.Columns)
                Columns.Rows.Add(column.ColumnName);
        }

        /// <summary>
        /// Kontroluje, jestli existují všechny sloupce v novém providerovi
        /// </summary>
        public bool ExistAllColumsInNew(BaseDataProvider dataProvider)
        {
            // Only a full match sets this to true; every other path, including exceptions, leaves
            // it false.
            bool result = false;
            try
            {
                // An empty column list on the other provider is first filled by calling GetColumns
                // on it. This call can throw NotImplementedException from the base class, and the
                // catch below turns that into false. A provider without a list is read through a
                // clone, because GetColumns rebuilds ImportColumns and would lose its mapping.
                if (dataProvider.Columns == null)
                    dataProvider = dataProvider.Clone();
                // Reached also for providers that have a table with no rows, so that an empty list
                // is re-read rather than compared.
                if (dataProvider.Columns == null || dataProvider.Columns.Rows.Count == 0)
                {
                    dataProvider.GetColumns();
                }


                // Counts this provider's columns that have a same-named column in the other
                // provider; the break counts each own column at most once.
                int count = 0;
                // An other provider with fewer columns cannot contain all of this one's, so it is
                // rejected without comparing. Example: own {A,B} against {A,B,C} counts 2 and
                // returns true; against {A,C,D} it counts 1 and returns false.
                if (dataProvider.Columns.Rows.Count >= this.Columns.Rows.Count)
                {
                    foreach (DataRow dr in this.Columns.Rows)
                    {
                        foreach (DataRow drp in dataProvider.Columns.Rows)
                        {
                            if (dr["Column_Name"].ToString() == drp["Column_Name"].ToString())
                            {
                                count++;
                                break;
                            }
                        }
                    }
                    // True means every column name of this provider has an exact, case-sensitive
                    // match in the other provider. The method returns false when the other
                    // provider has fewer columns, and when any step throws.
                    result = count == this.Columns.Rows.Count;
                }
                else
                {
                    result = false;
                }
            }
            catch
            {
                // Also covers a null Columns on this provider, whose Rows access throws here.
                result = false;
            }


            return result;
        }
    }
}
