/*
 * Reads data from an Access .mdb file through the Jet OLE DB provider. The source is either a
 * named table or a user SQL query, held in m_TableName or m_DataQuery. Each database method calls
 * Connection(), opens the connection, runs one command and closes it in a finally block. Query
 * sources are always wrapped as a derived table so that TOP, COUNT(*) and column lists can be
 * applied to them. GetColumns fills the inherited ImportColumns list; ImportData and
 * ImportDataPreview then select only the columns GetImportedColums returns and map each reader
 * field through the converters FillMapper builds. Settings round-trip through SetupFromHashTable
 * and GetSettings under three keys.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using LANRERIA.CommonClasses;
using System.IO;


namespace LANRERIA.DataExtractor.DataProviders
{
   /// <summary>
   /// The table name and the query exclude each other: SetSource clears whichever one it does not
   /// set, and SourceIsTable decides which SQL shape each method builds.
   /// </summary>
   public class AccesDataProvider : BaseDataProvider
   {
      #region Private member variables

      public string TableName
      {
         get
         {
            return m_TableName;
         }
      }

      /// <summary>
      /// Empty means there is no user query; if m_TableName is also empty, the source still counts
      /// as a table.
      /// </summary>
      private string m_DataQuery = String.Empty;
      private string m_TableName = String.Empty;
      /// <summary>
      /// Path of the .mdb file that goes into the connection string's Data Source. It is null until
      /// set, and Connection() will not create a connection while it is null or empty.
      /// </summary>
      private string m_DatabaseName;

      #endregion Private member variables

      #region Const variables
      /// <summary>
      /// Identifier for this provider type; the two constants below are settings keys used by
      /// SetupFromHashTable and GetSettings.
      /// </summary>
      public const string ProviderID = "AccessProvider";
      public const string coDatabaseName = "DataBaseName";
      public const string coTableName = "TableName";
      #endregion Const variables

      #region Constructor

      public AccesDataProvider()
      {
      }

      #endregion Constructor

      #region Public properties
      public string DatabaseName
      {
         get
         {
            return m_DatabaseName;
         }
         set
         {
            m_DatabaseName = value;
         }
      }
      #endregion Public properties

      #region BaseDataProvider implementation

      /// <summary>
      /// Vytvoří duplikát tohoto objektu
      /// </summary>
      /// <returns></returns>
      public override BaseDataProvider Clone()
      {
         // The clone gets no connection here; its first Connection() call builds one from the
         // copied database name.
         AccesDataProvider ap = new AccesDataProvider();

         ap.m_DatabaseName = m_DatabaseName;
         ap.m_DataQuery = m_DataQuery;
         ap.m_TableName = m_TableName;
         // Each column is cloned rather than shared, so editing the copy's column settings leaves
         // this provider's list untouched.
         foreach (ImportDataColumn col in base.ImportColumns)
         {
            ap.ImportColumns.Add(col.Clone());
         }

         return ap;
      }

      /// <summary>
      /// Vrací seznam všech dostupných sloupců pro zdroj zvolený v parametru
      /// </summary>
      public override List<ImportDataColumn> GetColumns()
      {
         // The list is cleared first, so a failed call or a query that returns no rows leaves it
         // empty rather than stale.
         ImportColumns.Clear();

         if (SourceIsTable())
         {
            Connection().Open();
            try
            {
               // OLE DB schema restrictions for "Columns" are catalog, schema, table and column;
               // filling only index 2 limits the result to the one source table.
               string[] RestrictionValues = new string[4];
               RestrictionValues[2] = GetSource();
               Columns = m_Connection.GetSchema("Columns", RestrictionValues);
            }
            finally
            {
               m_Connection.Close();
            }
            // Sorting by ORDINAL_POSITION adds the import columns in the table's own column order.
            DataView dvColumns = Columns.DefaultView;
            dvColumns.Sort = "ORDINAL_POSITION ASC";
            foreach (DataRowView drv in dvColumns)
            {
               // A missing CHARACTER_MAXIMUM_LENGTH, as for numeric or date columns, becomes -1
               // for both width and source width.
               ImportDataColumn nc = new ImportDataColumn((string)drv["COLUMN_NAME"],
               GetOleDb2SystemType((int)drv["DATA_TYPE"]),
               "", true,
               (drv["CHARACTER_MAXIMUM_LENGTH"] is DBNull ? -1 : (long)drv["CHARACTER_MAXIMUM_LENGTH"])
               );
               nc.SourceDataType = ((OleDbType)((int)drv["DATA_TYPE"])).ToString();
               nc.SourceNetType = nc.TypeColumn;
               nc.SourceDataWidth = (drv["CHARACTER_MAXIMUM_LENGTH"] is DBNull ? -1 : (long)drv["CHARACTER_MAXIMUM_LENGTH"]);
               // A missing IS_NULLABLE value is taken as not nullable.
               nc.AllowNull = (drv["IS_NULLABLE"] is DBNull ? false : Convert.ToBoolean(drv["IS_NULLABLE"]));
               this.ImportColumns.Add(nc);
            }
         }
         else
         {
            Connection().Open();
            DataTable dtf = new DataTable();
            try
            {
               // The user query is wrapped as derived table usql and at most 10 rows are read,
               // enough for the loaded DataTable to carry column names and .NET types.
               string qry = string.Format("SELECT TOP 10 usql.* FROM ({0}) usql", GetSource());
               OleDbCommand m_Cmd = new OleDbCommand(qry, m_Connection as OleDbConnection);

               m_Cmd.CommandType = CommandType.Text;
               using (OleDbDataReader dr = m_Cmd.ExecuteReader())
               {
                  dtf.Load(dr);
               }
            }
            finally
            {
               m_Connection.Close();
            }

            SetColumnsFromSample(dtf);
            // Columns are registered only when the sample has at least one row, so a query that
            // currently returns nothing yields an empty list.
            if (dtf.Rows.Count > 0)
            {
               foreach (DataColumn col in dtf.Columns)
               {
                  ImportDataColumn nc = new ImportDataColumn(col.ColumnName, col.DataType, "", true, col.MaxLength);
                  nc.SourceDataWidth = col.MaxLength;
                  nc.SourceDataType = col.DataType.ToString();
                  nc.AllowNull = col.AllowDBNull;
                  nc.SourceNetType = nc.TypeColumn;

                  ImportColumns.Add(nc);
               }
            }
         }
         return ImportColumns;
      }

      public override string GetDataTypeName()
      {
         string result = "Access soubor (*.mdb)";

         return result;
      }

      public override string ToString()
      {
         string result = "Access file data provider";

         return result;
      }

      /// <summary>
      /// Vytvoří nový nebo vrací existující DbConnection
      /// </summary>
      public override DbConnection Connection()
      {
         // The first call creates the connection and requires a database name. Later calls close
         // the existing connection and reassign its connection string, so a changed DatabaseName
         // takes effect and the caller always gets a closed connection to open.
         if (m_Connection == null)
         {
            if (string.IsNullOrEmpty(m_DatabaseName))
            {
               throw new ArgumentNullException("Nezadaný název zdrojové databáze");
            }
            string connStr = ConnectionString();
            m_Connection = new OleDbConnection(connStr);
         }
         else
         {
            m_Connection.Close();
            m_Connection.ConnectionString = ConnectionString();
         }
         return m_Connection;
      }

      public override string ConnectionString()
      {
         // Jet 4.0 OLE DB connection string using the default admin user with an empty password;
         // m_DatabaseName is inserted as the Data Source.
         string result = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};User Id=admin;Password=;", m_DatabaseName);

         return result;
      }

      /// <summary>
      /// Vrací první století záznamů v tabulce
      /// </summary>
      /// <returns>DataTable obsahující prvních 100 záznamů z tabulky</returns>
      public override DataTable GetFirst100Rows()
      {
         DataTable dt = new DataTable();
         StringBuilder sb = new StringBuilder();

         if (SourceIsTable())
         {
            Connection().Open();
            try
            {
               // A table name goes through DataHelper.NormalizeTblName before entering the SQL; a
               // query source is instead wrapped as derived table uqx in the branch below.
               string qry = string.Format("SELECT TOP 100 * FROM {0}", DataHelper.NormalizeTblName(GetSource()));
               OleDbCommand m_Cmd = new OleDbCommand(qry, m_Connection as OleDbConnection);

               m_Cmd.CommandType = CommandType.Text;
               using (OleDbDataReader dr = m_Cmd.ExecuteReader())
               {
                  dt.Load(dr);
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
               string qry = string.Format("SELECT TOP 100 uqx.* FROM ({0}) uqx", GetSource());
               OleDbCommand m_Cmd = new OleDbCommand(qry, m_Connection as OleDbConnection);

               m_Cmd.CommandType = CommandType.Text;
               using (OleDbDataReader dr = m_Cmd.ExecuteReader())
               {
                  dt.Load(dr);
               }
            }
            finally
            {
               m_Connection.Close();
            }
         }
         return dt;
      }

      /// <summary>
      /// Returns the table name or the query text according to SourceIsTable; when both fields are
      /// empty, this is the empty table name.
      /// </summary>
      public override string GetSource()
      {
         if (SourceIsTable())
         {
            return TableName;
         }
         else
         {
            return m_DataQuery;
         }
      }

      /// <summary>
      /// Vytvoří objekt DataTable obsahující importovaná data
      /// </summary>
      protected override void ImportData()
      {
         StringBuilder sb = new StringBuilder();
         DataRow drx = null;
         ColumnConvertor[] ccs = null;
         // The count query runs first in its own open/close cycle. A negative count, meaning no
         // scalar came back, ends the import before anything is read.
         int rowCnt = GetImportRowsCount();

         if (rowCnt < 0)
         {
            return;
         }

         int ix = 0; // Index aktuálního importovaného záznamu
         // Example: 2500 rows gives pstep 25, so the callback runs at rows 0, 25, 50 and so on. 40
         // rows gives 0, which is forced to 1 below, so the callback then runs on every row.
         int pstep = rowCnt / 100; // Každý 1% celku volat callback. Pokud je méně než 100 data, tak ručně vynulovat. Patrně nastane pouze v aplikačním režimu importu
         if (pstep == 0) pstep = 1;
         bool cancel = false;
         if (!this.SourceIsTable())
         {
            Connection().Open();
            try
            {
               // With no selected columns the method returns early, and the finally block still
               // closes the connection.
               List<ImportDataColumn> cols = GetImportedColums(false);
               if (cols.Count == 0)
               {
                  return;
               }
               // Only the chosen columns are selected, each prefixed with the alias "uqx." so that
               // names resolve against the wrapped query.
               string qry = string.Format("SELECT {0} FROM ({1}) uqx",
               CreateSQLListFromColumns(cols, "uqx."),
               this.GetSource());
               OleDbCommand m_Cmd = new OleDbCommand(qry, m_Connection as OleDbConnection);

               m_Cmd.CommandType = CommandType.Text;
               using (OleDbDataReader dr = m_Cmd.ExecuteReader())
               {
                  List<ColumnConvertor> Convertors;
                  // FillMapper runs before the first Read and uses the reader's field layout. ccs
                  // is indexed by reader field ordinal, and Convertors holds the extra computed
                  // columns.
                  FillMapper(out ccs, cols, dr, out Convertors, this.m_ImportedData); // Vyplnění host sloupců až po načtení z dr - aby bylo možno definovat typy
                  while (dr.Read())
                  {
                     drx = this.m_ImportedData.NewRow();
                     // Direct columns come first: reader field i passes through ccs[i] into its
                     // destination column index.
                     for (int i = 0; i < dr.FieldCount; i++)
                     {
                        drx[ccs[i].DestColumnIx] = ccs[i].ConvertValue(dr[i]);
                     }
                     // Computed columns are filled after the direct ones. Each reads the current
                     // reader row through SetupVariables, then produces its value from a null
                     // input.
                     foreach (ColumnConvertor ccnv in Convertors)
                     {
                        ccnv.SetupVariables(dr); // Zde je velmi důležité, aby pro dr byla napřed provedena metoda read
                        drx[ccnv.DestColumnIx] = ccnv.ConvertValue(null);

                     }
                     // The row is added before the callback runs, so when the callback sets cancel
                     // the loop stops and rows already read stay in m_ImportedData.
                     this.m_ImportedData.Rows.Add(drx);
                     // Zavolat callback
                     if (ix % pstep == 0)
                     {
                        if (m_ImportCallback != null)
                        {
                           m_ImportCallback(out cancel);
                           if (cancel)
                           {
                              break;
                           }
                        }
                     }
                     ix++;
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
               List<ImportDataColumn> cols = GetImportedColums(false);
               if (cols.Count == 0)
               {
                  return;
               }

               // Same flow as the query branch, but unprefixed column names are selected straight
               // from the normalized table name.
               string qry = string.Format("SELECT {0} FROM {1}",
               CreateSQLListFromColumns(cols, ""),
               DataHelper.NormalizeTblName(GetSource()));
               OleDbCommand m_Cmd = new OleDbCommand(qry, m_Connection as OleDbConnection);

               m_Cmd.CommandType = CommandType.Text;
               using (OleDbDataReader dr = m_Cmd.ExecuteReader())
               {
                  List<ColumnConvertor> Convertors;
                  FillMapper(out ccs, cols, dr, out Convertors, this.m_ImportedData); // Vyplnění host sloupců až po načtení z dr - aby bylo možno definovat typy
                  while (dr.Read())
                  {
                     drx = this.m_ImportedData.NewRow();
                     for (int i = 0; i < dr.FieldCount; i++)
                     {
                        drx[ccs[i].DestColumnIx] = ccs[i].ConvertValue(dr[i]);
                     }
                     foreach (ColumnConvertor ccnv in Convertors)
                     {
                        ccnv.SetupVariables(dr); // Zde je velmi důležité, aby pro dr byla napřed provedena metoda read
                        drx[ccnv.DestColumnIx] = ccnv.ConvertValue(null);

                     }
                     this.m_ImportedData.Rows.Add(drx);
                     // Zavolat callback
                     if (ix % pstep == 0)
                     {
                        if (m_ImportCallback != null)
                        {
                           m_ImportCallback(out cancel);
                           if (cancel)
                           {
                              break;
                           }
                        }
                     }
                     ix++;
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
      /// zdroj is stored as the table name when table is true and as the query otherwise; each
      /// setter blanks the other field.
      /// </summary>
      public override void SetSource(string zdroj, bool table)
      {
         if (table)
         {
            SetSourceTable(zdroj);
         }
         else
         {
            SetUserQuery(zdroj);
         }
      }

      private void SetSourceTable(string tableName)
      {
         m_TableName = tableName;
         m_DataQuery = String.Empty;
      }

      private void SetUserQuery(string query)
      {
         m_DataQuery = query;
         m_TableName = String.Empty;
      }

      public override bool SourceIsTable()
      {
         // A set table name always wins; with no table name, an empty query still counts as a
         // table. Example: table "" with query "SELECT * FROM A" gives false, and both empty gives
         // true.
         return ((m_TableName.Length > 0) || (m_DataQuery.Length == 0));
      }

      public override void TestUserQuery()
      {
         // Table sources need no test. For a query only TOP 1 is executed, because opening the
         // reader is enough to make the provider parse and run it.
         if (SourceIsTable())
         {
            return;
         }
         Connection().Open();
         string cmdTxt = "";
         try
         {
            cmdTxt = string.Format("SELECT TOP 1 uqx.* FROM ({0}) uqx", GetSource());
            OleDbCommand m_Cmd = new OleDbCommand(cmdTxt, m_Connection as OleDbConnection);
            m_Cmd.CommandType = CommandType.Text;
            using (OleDbDataReader dr = m_Cmd.ExecuteReader())
            {
               return;
            }
         }
         catch (Exception ex)
         {
            // Any failure is rethrown as a general Exception whose message carries the provider's
            // error text and the exact SQL that was sent.
            throw new Exception("Nastala chyba v uživatelském dotazu:\n" + ex.Message + "\n\n" + cmdTxt);
         }
         finally
         {
            m_Connection.Close();
         }
      }

      public override List<string> GetTables()
      {
         List<string> result = new List<string>();

         // Tables are listed only when no user query is set; otherwise the result is an empty
         // list.
         if (m_DataQuery.Length == 0)
         {
            Connection().Open();
            try
            {
               Tables = m_Connection.GetSchema("Tables");
            }
            finally
            {
               m_Connection.Close();
            }
            DataView dvTbls = Tables.DefaultView;
            // Only rows with TABLE_TYPE 'TABLE' are kept, so rows reported with other types, such
            // as views, are left out.
            dvTbls.RowFilter = "TABLE_TYPE='TABLE'";
            foreach (DataRowView drv in dvTbls)
            {
               result.Add(drv.Row["table_name"].ToString());
            }
         }
         return result;
      }

      protected override void ImportDataPreview(int pocet, DataTable dta)
      {
         StringBuilder sb = new StringBuilder();
         DataRow drx = null;
         ColumnConvertor[] ccs = null;
         // The count only acts as a gate here: a negative value stops the preview before any query
         // runs.
         int rowCnt = GetImportRowsCount();

         if (rowCnt < 0)
         {
            return;
         }

         if (!this.SourceIsTable())
         {
            Connection().Open();
            try
            {
               List<ImportDataColumn> cols = GetImportedColums(false);
               if (cols.Count == 0)
               {
                  return;
               }

               // Format slots are column list, source and row limit, so pocet becomes the TOP
               // value. Unlike ImportData, rows go into the caller's dta and no progress callback
               // is made.
               string qry = string.Format("SELECT TOP {2} {0} FROM ({1}) uqx",
               CreateSQLListFromColumns(cols, "uqx."),
               this.GetSource(),
               pocet);
               OleDbCommand m_Cmd = new OleDbCommand(qry, m_Connection as OleDbConnection);
               m_Cmd.CommandType = CommandType.Text;
               using (OleDbDataReader dr = m_Cmd.ExecuteReader())
               {
                  List<ColumnConvertor> Convertors;
                  FillMapper(out ccs, cols, dr, out Convertors, dta); // Vyplnění host sloupců až po načtení z dr - aby bylo možno definovat typy
                  while (dr.Read())
                  {
                     drx = dta.NewRow();
                     for (int i = 0; i < dr.FieldCount; i++)
                     {
                        drx[ccs[i].DestColumnIx] = ccs[i].ConvertValue(dr[i]);
                     }
                     foreach (ColumnConvertor ccnv in Convertors)
                     {
                        ccnv.SetupVariables(dr); // Zde je velmi důležité, aby pro dr byla napřed provedena metoda read
                        drx[ccnv.DestColumnIx] = ccnv.ConvertValue(null);

                     }
                     dta.Rows.Add(drx);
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
               List<ImportDataColumn> cols = GetImportedColums(false);
               if (cols.Count == 0)
               {
                  return;
               }

               string qry = string.Format("SELECT TOP {2} {0} FROM {1}",
               CreateSQLListFromColumns(cols, ""),
               DataHelper.NormalizeTblName(GetSource()),
               pocet);
               OleDbCommand m_Cmd = new OleDbCommand(qry, m_Connection as OleDbConnection);

               m_Cmd.CommandType = CommandType.Text;
               using (OleDbDataReader dr = m_Cmd.ExecuteReader())
               {
                  List<ColumnConvertor> Convertors;
                  FillMapper(out ccs, cols, dr, out Convertors, dta); // Vyplnění host sloupců až po načtení z dr - aby bylo možno definovat typy
                  while (dr.Read())
                  {
                     drx = dta.NewRow();
                     for (int i = 0; i < dr.FieldCount; i++)
                     {
                        drx[ccs[i].DestColumnIx] = ccs[i].ConvertValue(dr[i]);
                     }
                     foreach (ColumnConvertor ccnv in Convertors)
                     {
                        ccnv.SetupVariables(dr); // Zde je velmi důležité, aby pro dr byla napřed provedena metoda read
                        drx[ccnv.DestColumnIx] = ccnv.ConvertValue(null);

                     }
                     dta.Rows.Add(drx);
                  }
               }
            }
            finally
            {
               m_Connection.Close();
            }
         }
      }
      public override int GetImportRowsCount()
      {
         StringBuilder sb = new StringBuilder();
         if (!this.SourceIsTable())
         {
            Connection().Open();
            try
            {
               string qry = string.Format("SELECT COUNT(*) FROM ({0}) uqx", this.GetSource());
               OleDbCommand m_Cmd = new OleDbCommand(qry, m_Connection as OleDbConnection);
               m_Cmd.CommandType = CommandType.Text;
               object o = m_Cmd.ExecuteScalar();
               // When ExecuteScalar returns null the result is -1, which ImportData and
               // ImportDataPreview treat as a reason to stop.
               return ((o == null) ? -1 : Convert.ToInt32(o));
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
               // A table source is counted through its normalized name rather than through a
               // derived table.
               string qry = string.Format("SELECT COUNT(*) FROM {0}", DataHelper.NormalizeTblName(GetSource()));
               OleDbCommand m_Cmd = new OleDbCommand(qry, m_Connection as OleDbConnection);

               m_Cmd.CommandType = CommandType.Text;
               object o = m_Cmd.ExecuteScalar();
               return ((o == null) ? -1 : Convert.ToInt32(o));
            }
            finally
            {
               m_Connection.Close();
            }
         }
      }

      public override void SetupFromHashTable(SerializableHashtable settings)
      {
         if (settings == null)
         {
            throw new ArgumentNullException("Objekt nastavení provideru je null");
         }
         // Missing keys become empty strings, so settings without a query or table name leave both
         // empty and the source then counts as a table. A non-string value makes the cast throw.
         m_DatabaseName = (string)(settings[coDatabaseName] ?? string.Empty);
         m_DataQuery = (string)(settings[coQuery] ?? string.Empty);
         m_TableName = (string)(settings[coTableName] ?? string.Empty);
      }
      public override SerializableHashtable GetSettings()
      {
         SerializableHashtable result = new SerializableHashtable();

         // Stores the same three keys SetupFromHashTable reads, so this output can be fed back to
         // restore the database, query and table.
         result.Add(coDatabaseName, m_DatabaseName);
         result.Add(coQuery, m_DataQuery);
         result.Add(coTableName, m_TableName);

         return result;
      }

      #endregion BaseDataProvider implementation

      #region Implementation - Access MDB file specific methods

      public override string SourceInfo()
      {
         // An empty table name is shown as "SQL dotaz" in its place.
         string result = String.Format("{0} : ({1})", m_DatabaseName, (m_TableName == String.Empty ? "SQL dotaz" : m_TableName));

         return result;
      }

      /// <summary>
      /// Aktualizuje velikosti datových prvků na základě obsahu prvních 100 záznamů importované tabulky
      /// </summary>
      public override void UpdateStringSize()
      {
         // Only query sources are measured; table sources keep the widths read from the schema in
         // GetColumns.
         if (SourceIsTable())
         {
            return;
         }
         DataTable dt = GetFirst100Rows();
         // One entry per sampled column. Only String columns get a name and the Retezec flag, and
         // the final loop skips every other entry.
         StrInfo[] lens = new StrInfo[dt.Columns.Count];
         int ix = 0;
         foreach (DataColumn c in dt.Columns)
         {
            if (c.DataType == typeof(String))
            {
               lens[ix].Sloupec = c.ColumnName;
               lens[ix].Retezec = true;
            }
            ix++;
         }
         // Example: string values "ab", "abcd" and "a" in one column leave Delka at 4, the longest
         // length among the sampled rows.
         foreach (DataRow dr in dt.Rows)
         {
            for (int ix1 = 0; ix1 < dt.Columns.Count; ix1++)
            {
               if (dr[ix1].GetType() == typeof(String))
               {
                  if (dr[ix1] is DBNull ? true : dr[ix1].ToString().Length < lens[ix1].Delka)
                  {
                     continue;
                  }
                  lens[ix1].Delka = dr[ix1].ToString().Length;
               }
            }
         }
         for (int ix1 = 0; ix1 < lens.Length; ix1++)
         {
            if (!lens[ix1].Retezec)
            {
               continue;
            }
            // The measured length becomes both SourceDataWidth and Width of the import column that
            // FindImportColumn finds by name; if no column matches, nothing changes.
            ImportDataColumn impCol = FindImportColumn(ImportColumns, lens[ix1].Sloupec);
            if (impCol != null)
            {
               impCol.SourceDataWidth = lens[ix1].Delka;
               impCol.Width = impCol.SourceDataWidth;

            }
         }
      }
      #endregion Implementation - Access MDB file specific methods

      #region File specific implementation

      /// <summary>
      /// Marks the provider as file-based; FileExtension supplies its *.mdb pattern.
      /// </summary>
      public override bool IsFileBased
      {
         get
         {
            return true;
         }
      }

      public override string FileExtension
      {
         get
         {
            return "*.mdb";
         }
      }

      #endregion File specific implementation
   }
}
