using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.IO;
using System.Data.Common;
using System.Data.OleDb;

using LANRERIA.DataExtractor.CSV;

namespace LANRERIA.DataExtractor.DataProviders
{
	/// <summary>
	/// Provider zdroje dat - CSV externi soubory
	/// </summary>
	public class CSVDataProvider : BaseDataProvider
	{
		/// <summary>
		/// ID pro registraci providera
		/// </summary>
		new public const string ProviderID = "CSVProvider";

		#region Klice nastaveni do Data Source pro Data Provider

		/// <summary>
		/// klic nastaveni pro uchovani jmena zdrojoveho souboru - aby mohlo vyberat jiz nactene tabulky
		/// </summary>
		public const string coFileName = "FileName";

		/// <summary>
		/// klic nastaveni pro uchovani cesty zdrojoveho souboru
		/// </summary>
		public const string coPath = "Path";

		/// <summary>
		/// klic nastaveni pro uchovani definice prvni osnovy souboru
		/// </summary>
		public const string coFirstLine = "FirstHeader";

		/// <summary>
		/// klic nastaveni pro uchovani znaku oddelovace soupecu - zadavano v programu jako character
		/// </summary>
		public const string coSeparatorColumn = "ColumnSeparator";

		/// <summary>
		/// klic nastaveni pro uchovani znaku oddelovace desetin - pouziva se s formatem numeric//decimal
		/// </summary>
		public const string coSeparatorDecimal = "DecimalSeparator";

		/// <summary>
		/// klic nastaveni pro uchovani formatu datumove a casove hodnoty  DateTimeFormat
		/// </summary>
		public const string coFormatDT = "DateTimeFormat";

		/// <summary>
		/// klic nastaveni pro uchovani formatu csv souboru - pouziva hodnotu  CSVFormatEnum
		/// </summary>
		public const string coFormat = "Format";

		/// <summary>
		/// klic nastaveni pro uchovani setu do ktereho se konvertuje zdrojovy soubor
		/// </summary>
		public const string coCharSet = "CharSet";

		/// <summary>
		/// klic nastaveni pro uchovani poctu radku podle kterych se urci typ sloupce
		/// </summary>
		public const string coMaxScan = "MaxScan";

		/// <summary>
		/// klic nastaveni pro uchovani poctu definiic jednotlivych sloupcu v Schema.ini
		/// </summary>
		public const string coColumnCount = "ColumnCount";

		/// <summary>
		/// klic nastaveni pro uchovani nazvu jednotlivych sloupcu v Schema.ini
		/// </summary>
		public const string coColumnName = "ColName";

		/// <summary>
		/// klic nastaveni pro uchovani typu jenotlivych sloupcu v Schema.ini
		/// </summary>
		public const string coColDataType = "ColType";

		/// <summary>
		/// klic nastaveni pro uchovani sirky jenotlivych sloupcu v Schema.ini
		/// </summary>
		public const string coColWidth = "ColWidth";

		/// <summary>
		/// klic nastaveni pro uchovani nazvu tabulky
		/// </summary>
		public const string coTableName = "TableName";

		#endregion

		/// <summary>
		/// Property obsahujici konfiguraci csv systemu
		/// </summary>
		public CSVSettings Settings
		{
			get
			{
				return m_Settings;
			}
			set
			{
				m_Settings = value;
			}
		}
		private CSVSettings m_Settings = null;

		/// <summary>
		/// datovy zdroj je tabulka - schéma
		/// </summary>
		private string m_TableName = string.Empty;

		/// <summary>
		/// datovy zdroj je dotaz
		/// </summary>
		private string m_DataQuery = string.Empty;

		/// <summary>
		/// Konstruktor pro CSVDataProvider
		/// </summary>
		public CSVDataProvider()
		{
			m_Settings = new CSVSettings();
		}

		/// <summary>
		/// Vrací novou instanci csv data providera s vlastními parametry dat
		/// </summary>
		/// <returns>Nova instance csv provideru</returns>
		public override BaseDataProvider Clone()
		{
			// Query, table name, settings and import columns are copied as clones. The connection
			// is not copied here.
			CSVDataProvider newProvider = new CSVDataProvider();
			newProvider.m_DataQuery = m_DataQuery;
			newProvider.m_TableName = m_TableName;
			newProvider.m_Settings = m_Settings.Clone();
			foreach (ImportDataColumn col in ImportColumns)
			{
				newProvider.ImportColumns.Add(col.Clone());
			}
			return newProvider as BaseDataProvider;
		}

		#region Data provider access code

		/// <summary>
		/// Vraci popis typu providera
		/// </summary>
		/// <returns></returns>
		public override string GetDataTypeName()
		{
			string ix = "Textový soubor (*.csv)";
			return ix;
		}

		/// <summary>
		/// Vrati seznam tabulek
		/// </summary>
		/// <returns></returns>
		public override List<string> GetTables()
		{
			List<string> tables = new List<string>();
			// The provider exposes exactly one table, the configured file name. That name may be
			// empty when no file has been chosen.
			tables.Add(m_Settings.FileName);
			return tables;
		}

		/// <summary>
		/// Nastavuje zdroj ze kterého se mají brát data
		/// </summary>
		/// <param name="zdroj">název tabulky nebo SQL dotaz</param>
		/// <param name="table">True pokud se jedná o tabulku</param>
		public override void SetSource(string zdroj, bool table)
		{
			if (table)
				SetSourceTable(zdroj);
			else
				SetUserQuery(zdroj);
		}

		/// <summary>
		/// Nastavi datovy zdroj na dotaz
		/// </summary>
		/// <param name="query"></param>
		private void SetUserQuery(string query)
		{
			m_DataQuery = query;
			m_TableName = string.Empty;
		}

		/// <summary>
		/// Nastavuje vstupni tabulku pro data provider
		/// </summary>
		/// <param name="tableName">jméno tabulky nebo view</param>
		private void SetSourceTable(string tableName)
		{
			m_TableName = tableName;
			m_DataQuery = string.Empty;
		}

		/// <summary>
		/// Vrací true pokud je zdroj dat tabulka
		/// </summary>
		/// <returns></returns>
		public override bool SourceIsTable()
		{
			// True also when neither a table nor a query is set, so an unconfigured provider is
			// treated as a table source. The setters always clear the other field, so at most one
			// of the two is set through SetSource.
			bool bX = m_TableName.Length > 0 || m_DataQuery.Length == 0;
			return bX;
		}

		/// <summary>
		/// Vraci vstupni tabulku provideru dat
		/// </summary>
		/// <returns>jméno tabulky nebo view</returns>
		public override string GetSource()
		{
			if (SourceIsTable())
				return m_TableName;
			else
				return m_DataQuery;
		}

		/// <summary>
		/// Vraci databazove spojeni - otevrene
		/// </summary>
		/// <returns></returns>
		public override DbConnection Connection()
		{
			//V připojení se předpokádá, že schma.ini pro zdroj je umístněno ve stejné složce jako .csv
			CreateSchemaIni();
			if (m_Connection == null)
			{
				if (Settings.FullFileName.Length == 0)
				{
					throw new ArgumentNullException("Nezadaný název zdrojového souboru");
				}
				string cnnStr = ConnectionString();
				m_Connection = new OleDbConnection(cnnStr);
            }
            else //reset cesty
            {
                // An existing connection is closed and its string rebuilt, because the folder or
                // the header flag may have changed since it was created.
                m_Connection.Close();
                m_Connection.ConnectionString = ConnectionString();
            }
			return m_Connection;
		}

		/// <summary>
		/// Vraci connection string
		/// </summary>
		/// <returns></returns>
		public override string ConnectionString()
		{
			// The text driver takes a folder as Data Source, not a file. The file itself is named
			// later, as the table in the SQL.
			string pattern = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"text;HDR={1}\"";

			// The trailing separator makes e.g. "C:\data" into "C:\data\".
			string dire = Settings.FilePath + Path.DirectorySeparatorChar;

			string hdr;
			// HDR=Yes makes the driver read the first line as column names. With HDR=No the data
			// starts on the first line.
			if (Settings.FirstLineRow == false)
			{
				hdr = "No";
			}
			else hdr = "Yes";
			string cnStr = string.Format(pattern, dire, hdr);
			return cnStr;
		}

		internal void CreateSchemaIni()
		{
			//zapise informace pro Ole provider do ini souboru ve stejné složce jako CSV
			try
			{
				// FileMode.Create overwrites any schema.ini already in the folder, including one
				// written by another provider for the same folder.
				FileStream fs = new FileStream(
					Settings.FilePath + Path.DirectorySeparatorChar + "schema.ini",
					 FileMode.Create, FileAccess.Write);
				// Encoding.Default is the system ANSI code page.
				StreamWriter writer = new StreamWriter(fs, System.Text.Encoding.Default);
					
				writer.Write(Settings.GetSchemaIniContent());
				writer.Close();
				fs.Close();
			}
			catch (Exception e)
			{
				// Any failure, including a missing folder or a denied write, reaches the caller as
				// an IOException naming the folder. The inner message is kept only as text.
				throw new IOException("Chyba při zápisu Schema.ini do složky:\n"+
					Settings.FilePath + "\nZkontrolujte zda lze do složky zapisovat\n" + e.Message);
			}			
		}

        /// <summary>
        /// Metoda vrátí zdroj dat jako celou datovou tabulku. 
        /// Tato metoda vrací data pro komplet celý provideru dat.
        /// </summary>
        /// <returns>zdroj dat jako celou tabulku</returns>
        public override DataTable GetAllRowsDataSource()
		{
			DataTable t = new DataTable();
			StringBuilder SQL = new StringBuilder();

			if (SourceIsTable())
			{
				Connection().Open();
				try
				{
					string sql = string.Format("SELECT * FROM {0}", DataHelper.NormalizeTblName(GetSource()));

					OleDbCommand m = new OleDbCommand(sql, m_Connection as OleDbConnection);
					m.CommandType = CommandType.Text;
					using (OleDbDataReader r = m.ExecuteReader())
						t.Load(r);
				}
				finally { m_Connection.Close(); }
			}
			else
			{
				Connection().Open();
				try
				{

					string sql = string.Format("SELECT uqx.* FROM ({0}) uqx", GetSource());
					OleDbCommand m = new OleDbCommand(sql, m_Connection as OleDbConnection);
					m.CommandType = CommandType.Text;
					using (OleDbDataReader r = m.ExecuteReader())
						t.Load(r);
				}
				finally { m_Connection.Close(); }
			}

			return t;
		}

		/// <summary>
		/// Getter sloupcu pro nejaky zdroj dat
		/// </summary>
		/// <returns></returns>
		public override List<ImportDataColumn> GetColumns()
		{
			ImportColumns.Clear();
			if (SourceIsTable())
			{
				Connection().Open();
				try
				{
					string[] x = new string[4];
					// Restriction index 2 of the OLE DB "Columns" schema is TABLE_NAME. The text
					// driver lists a file with its dot replaced by '#', so "data.csv" is looked up
					// as "data#csv".
					x[2] = GetSource().Replace(".", "#");
					Columns = m_Connection.GetSchema("Columns", x);
				}
				finally { m_Connection.Close(); }

				DataView wDataView = Columns.DefaultView;
				// The schema rows come back unordered, so they are sorted to keep the file's
				// column order.
				wDataView.Sort = "ORDINAL_POSITION ASC";

				foreach (DataRowView w in wDataView)
				{
					string name = (string)w["COLUMN_NAME"];
					System.Type typeCol = GetOleDb2SystemType((int)w["DATA_TYPE"]);
					String data = "";
          // -1 stays as the width when the driver reports no maximum length, which is the case for
          // non-text types.
          long width = -1;
          if (w["CHARACTER_MAXIMUM_LENGTH"] is System.DBNull == false)
            width = (long)w["CHARACTER_MAXIMUM_LENGTH"];

          ImportDataColumn ic = new ImportDataColumn(name, typeCol, data, true, width);
          ic.SourceDataType = ((OleDbType)(int)w["DATA_TYPE"]).ToString();
					ic.SourceNetType = ic.TypeColumn;
          ic.SourceDataWidth = width;
          // A DBNull nullability is taken as not nullable.
          ic.AllowNull = w["IS_NULLABLE"] is DBNull ? false : Convert.ToBoolean(w["IS_NULLABLE"]); 
					ImportColumns.Add(ic);
				}

			}
			else      //pro dotaz se SQL prikazem musi najit typ sloupce jinym zpusobem
			{
				Connection().Open();
				DataTable t = new DataTable();
				try
				{
					// For a user query the column types come from a sample of at most 10 rows,
					// read from the loaded DataTable.
					string selectSQL = string.Format("SELECT TOP 10 usql.* FROM ({0}) usql", GetSource());
					OleDbCommand okSQL = new OleDbCommand(selectSQL, m_Connection as OleDbConnection);
					okSQL.CommandType = CommandType.Text;
					using (OleDbDataReader wReader = okSQL.ExecuteReader())
						t.Load(wReader);
  				}
				finally { m_Connection.Close(); }

				SetColumnsFromSample(t);
				// When the query returns no rows, no columns are added and the returned list is
				// empty, even if the query has columns.
				if (t.Rows.Count > 0)
				{
					foreach (DataColumn w in t.Columns)
					{
						ImportDataColumn ic = new ImportDataColumn(w.ColumnName, w.DataType, "", true, w.MaxLength);
						ic.SourceDataWidth = w.MaxLength;
						ic.SourceDataType = w.DataType.ToString();
						ic.SourceNetType = ic.TypeColumn;
						ic.AllowNull = w.AllowDBNull;
						ImportColumns.Add(ic);
					}
				}
			}
			return ImportColumns;
		}
		
		/// <summary>
		/// Vraci prvních 100 řádků dat ze zdroje dat
		/// </summary>
		/// <returns></returns>
		public override DataTable GetFirst100Rows()
		{
			DataTable t = new DataTable();
			StringBuilder SQL = new StringBuilder();

			if (SourceIsTable())
			{
				Connection().Open();
				try
				{
					string sql = string.Format("SELECT TOP 100 * FROM {0}", DataHelper.NormalizeTblName(GetSource()));
					OleDbCommand m = new OleDbCommand(sql, m_Connection as OleDbConnection);
					m.CommandType = CommandType.Text;
					using (OleDbDataReader r = m.ExecuteReader())
						t.Load(r);
				}
				finally { m_Connection.Close(); }
			}
			else
			{
				Connection().Open();
				try
				{

					string sql = string.Format("SELECT TOP 100 uqx.* FROM ({0}) uqx", GetSource());
					OleDbCommand m = new OleDbCommand(sql, m_Connection as OleDbConnection);
					m.CommandType = CommandType.Text;
					using (OleDbDataReader r = m.ExecuteReader())
						t.Load(r);
				}
				finally { m_Connection.Close(); }
			}
			return t;
		}

		/// <summary>
		/// vráceí popis provideru
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string t = "CSV file data provider";
			return t;
		}

		/// <summary>
		/// U sloupcu typu String aktualizuje vlastnost SourceDataWidth
		/// </summary>
		/// <returns></returns>
		public override void UpdateStringSize()
		{
			// A table source gets its widths from the schema in GetColumns, so nothing is
			// recalculated here.
			if (SourceIsTable())
			{
			}
			else
			{
				DataTable t = this.GetFirst100Rows();

				// StrInfo entries default to Retezec = false and Delka = 0. Entries for non-string
				// columns therefore stay unused in the width step below.
				StrInfo[] arr = new StrInfo[t.Columns.Count];
				int ix = 0;
				foreach (DataColumn col in t.Columns)
				{
					if (col.DataType == typeof(System.String))
					{
						arr[ix].Sloupec = col.ColumnName;
						arr[ix].Retezec = true;
					}
					ix++;
				}

				foreach (DataRow r in t.Rows)
				{
					for (int i = 0; i < t.Columns.Count; i++)
					{
						// Only string values are measured, so DBNull cells never change the
						// maximum. The widths come from at most 100 rows of the preview.
						if (r[i].GetType() == typeof(System.String))
						{
							if ((r[i] is DBNull == false) && r[i].ToString().Length > arr[i].Delka)
							{
								arr[i].Delka = r[i].ToString().Length;
							}
						}
					}
				}
				//nastaveni vysledne delky slupce
				for (int i = 0; i < arr.Length; i++)
				{
					if (arr[i].Retezec)
					{
						// A string column that is not in ImportColumns is skipped. For columns
						// that are found, both the source width and the target width are
						// overwritten.
						ImportDataColumn ic = FindImportColumn(this.ImportColumns, arr[i].Sloupec);
						if (ic != null)
						{
							ic.SourceDataWidth = arr[i].Delka;
                            ic.Width = ic.SourceDataWidth;
						}
					}
				}
			}

		}

		#endregion

		#region Data import functions

		/// <summary>
		/// Order: materialize columns and data (if column size conversion is set)
		/// overloads of this method are vital (Preview/Import)
		/// </summary>
		protected override void ImportData()
		{
			StringBuilder SQL = new StringBuilder();
			DataRow newRow = null;
			ColumnConvertor[] convertors = null;

			// A negative count means COUNT(*) returned nothing. Zero rows still go through the
			// import and produce no rows.
			int rcount = GetImportRowsCount();
			if (rcount < 0)
				return; // no data for import

			int i = 0;
			// The callback is called about 100 times per import. For example, 2500 rows give
			// modfrq 25, and fewer than 100 rows give 1, so the callback runs on every row.
			int modfrq = rcount / 100;
			if (modfrq == 0) modfrq = 1;
			bool abort = false;

			if (SourceIsTable())
			{
				Connection().Open();
				try
				{
					List<ImportDataColumn> cols = GetImportedColums(false);
					if (cols.Count == 0)
						return;

					// Only the selected import columns are read. Their reader ordinals must match
					// the convertors built by FillMapper below.
					string selectSQL = string.Format("SELECT {0} FROM {1}", CreateSQLListFromColumns(cols, ""), DataHelper.NormalizeTblName(GetSource()));
					OleDbCommand okSQL = new OleDbCommand(selectSQL, m_Connection as OleDbConnection);
					okSQL.CommandType = CommandType.Text;
					using (OleDbDataReader dbReader = okSQL.ExecuteReader())
					{
						List<ColumnConvertor> conv_to_post_processing;
						// convertors is indexed by reader field position and holds the target
						// column index for each field. conv_to_post_processing holds the
						// converters that are computed from the whole reader row rather than from
						// a single field.
						FillMapper(out convertors, cols, dbReader, out conv_to_post_processing, m_ImportedData);

						i = 0;
						while (dbReader.Read())
						{
							newRow = m_ImportedData.NewRow();

							for (int ixf = 0; ixf < dbReader.FieldCount; ixf++)
							{
								newRow[convertors[ixf].DestColumnIx] = convertors[ixf].ConvertValue(dbReader[ixf]);
							}
							// Post-processing converters run after the plain fields of the same
							// row. They read their inputs from the reader through SetupVariables,
							// so they receive null as their direct value.
							foreach (var to_convert in conv_to_post_processing)
							{
								to_convert.SetupVariables(dbReader);
								newRow[to_convert.DestColumnIx] = to_convert.ConvertValue(null);
							}
							m_ImportedData.Rows.Add(newRow);

							// The callback can stop the import through its out flag. Rows added
							// before the stop stay in m_ImportedData.
							if ((i % modfrq) == 0)
							{
								if (m_ImportCallback != null) m_ImportCallback(out abort);
								// abort is only read after a callback call, so it keeps its false
								// start value when no callback is set.
								if (abort == true) break;
							}
							i++;
						}
					}
				}
				finally { m_Connection.Close(); }
			}
			else //pro dotaz musi byt i jina cesta ziskani sloupcu
			{
				Connection().Open();
				try
				{
					List<ImportDataColumn> cols = GetImportedColums(false);
					if (cols.Count == 0)
						return;

					// The user query is wrapped as the derived table uqx, so the column names need
					// the "uqx." prefix to resolve against it.
					string selectSQL = string.Format("SELECT {0} FROM ({1}) uqx", CreateSQLListFromColumns(cols, "uqx."), GetSource());
					OleDbCommand okSQL = new OleDbCommand(selectSQL, m_Connection as OleDbConnection);
					okSQL.CommandType = CommandType.Text;
					using (OleDbDataReader dbReader = okSQL.ExecuteReader())
					{
						List<ColumnConvertor> conv_to_post_processing;
						FillMapper(out convertors, cols, dbReader, out conv_to_post_processing, m_ImportedData);

						i = 0;
						while (dbReader.Read())
						{
							newRow = m_ImportedData.NewRow();

							for (int ixf = 0; ixf < dbReader.FieldCount; ixf++)
							{
								newRow[convertors[ixf].DestColumnIx] = convertors[ixf].ConvertValue(dbReader[ixf]);
							}
              foreach (var to_convert in conv_to_post_processing)
              {
                to_convert.SetupVariables(dbReader);
                newRow[to_convert.DestColumnIx] = to_convert.ConvertValue(null);
              }
							m_ImportedData.Rows.Add(newRow);

							if ((i % modfrq) == 0)
							{
								if (m_ImportCallback != null) m_ImportCallback(out abort);
								if (abort == true) break;
							}
							i++;
						}
					}
				}
				finally { m_Connection.Close(); }
			}
		}

		/// <summary>
		/// Provede obdobnou operaci jako ImportData v cilove tabulce dta ale pro urceny pocet poziadowaych 
		/// zaznamu na vstupu. Zakral pro import tabulky.
		/// </summary>
		/// <param name="pocet"></param>
		/// <param name="dta"></param>
		protected override void ImportDataPreview(int pocet, DataTable dta)
		{
			StringBuilder SQL = new StringBuilder();
			DataRow newRow = null;
			ColumnConvertor[] convertors = null;

			// The count is used only to return early when it is negative. The preview size comes
			// from pocet alone.
			int rcount = GetImportRowsCount();
			if (rcount < 0)
				return;// no data for import

			if (SourceIsTable())
			{
				Connection().Open();
				try
				{
					List<ImportDataColumn> cols = GetImportedColums(false);
					if (cols.Count == 0)
						return;

					// pocet goes straight into TOP. The reader then yields at most pocet rows, and
					// fewer when the file is shorter.
					string selectSQL = string.Format("SELECT TOP {2} {0} FROM {1}", CreateSQLListFromColumns(cols, ""), DataHelper.NormalizeTblName(GetSource()), pocet);
					OleDbCommand okSQL = new OleDbCommand(selectSQL, m_Connection as OleDbConnection);
					okSQL.CommandType = CommandType.Text;
					using (OleDbDataReader dbReader = okSQL.ExecuteReader())
					{
						List<ColumnConvertor> conv_to_post_processing;
						// The target is dta, not m_ImportedData, so a preview never touches the
						// imported data.
						FillMapper(out convertors, cols, dbReader, out conv_to_post_processing, dta);
            while (dbReader.Read())
						{
							newRow = dta.NewRow();

							for (int ixf = 0; ixf < dbReader.FieldCount; ixf++)
							{
								newRow[convertors[ixf].DestColumnIx] = convertors[ixf].ConvertValue(dbReader[ixf]);
							}
              foreach (var to_convert in conv_to_post_processing)
              {
                to_convert.SetupVariables(dbReader);
                newRow[to_convert.DestColumnIx] = to_convert.ConvertValue(null);
              }
							dta.Rows.Add(newRow);
						}
					}
				}
				finally { m_Connection.Close(); }
			}
			else   //pro dotaz je zapotřebí jiný způsob získání sloupců
			{
				Connection().Open();
				try
				{
					List<ImportDataColumn> cols = GetImportedColums(false);
					if (cols.Count == 0)
						return;

					string selectSQL = string.Format("SELECT TOP {2} {0} FROM ({1}) uqx", CreateSQLListFromColumns(cols, "uqx."), GetSource(), pocet);
					OleDbCommand okSQL = new OleDbCommand(selectSQL, m_Connection as OleDbConnection);
					okSQL.CommandType = CommandType.Text;
					using (OleDbDataReader dbReader = okSQL.ExecuteReader())
					{
						List<ColumnConvertor> conv_to_post_processing;
						FillMapper(out convertors, cols, dbReader, out conv_to_post_processing, dta);
            while (dbReader.Read())
						{
							newRow = dta.NewRow();
							for (int ixf = 0; ixf < dbReader.FieldCount; ixf++)
							{
								newRow[convertors[ixf].DestColumnIx] = convertors[ixf].ConvertValue(dbReader[ixf]);
							}
              foreach (var to_convert in conv_to_post_processing)
              {
                to_convert.SetupVariables(dbReader);
                newRow[to_convert.DestColumnIx] = to_convert.ConvertValue(null);
              }
							dta.Rows.Add(newRow);
						}
					}
				}
				finally { m_Connection.Close(); }
			}
		}

		#endregion

		/// <summary>
		/// Testuje uzivatelsky SQL dotaz na ziskani prvni radky tabulky v SourceQuery
		/// </summary>
		public override void TestUserQuery()
		{
			if (SourceIsTable()) return;
			Connection().Open();
			string query = "";
			try
			{
        // Fetching one row makes the driver parse and run the whole query. That is enough to
        // surface syntax and column errors without reading any data.
        query = string.Format("SELECT TOP 1 uqx.* FROM ({0}) uqx", GetSource());
				OleDbCommand m = new OleDbCommand(query, m_Connection as OleDbConnection);
				m.CommandType = CommandType.Text;
				using (OleDbDataReader r = m.ExecuteReader()) { }
			}
			catch (Exception ex)
			{
				// The message includes the wrapped query, so the user sees the SQL that was
				// actually sent, with the uqx wrapper.
				throw new Exception("Nastala chyba v uživatelském dotazu:\n" + ex.Message + "\n\n" + query);
			}
			finally { m_Connection.Close(); }
		}

		/// <summary>
		/// Vraci pocet radku zaznamu ve zdroji dat
		/// </summary>
		/// <returns></returns>
		public override int GetImportRowsCount()
		{
			StringBuilder SQL = new StringBuilder();

			if (SourceIsTable())
			{
				Connection().Open();
				try
				{
					string query = string.Format("SELECT COUNT(*) FROM {0}", DataHelper.NormalizeTblName(GetSource()));
					OleDbCommand m = new OleDbCommand(query, m_Connection as OleDbConnection);
					m.CommandType = CommandType.Text;
					object o = m.ExecuteScalar();
					if (o != null)
						return Convert.ToInt32(o);
					else
						return -1;
				}
				finally { m_Connection.Close(); }
			}
			else
			{
        Connection().Open();
        try
        {
          // The user query is wrapped, so COUNT(*) counts its result rows, not the file's rows.
          string query = string.Format("SELECT COUNT(*) FROM ({0}) uqx", GetSource());
          OleDbCommand m = new OleDbCommand(query, m_Connection as OleDbConnection);
          m.CommandType = CommandType.Text;
          object o = m.ExecuteScalar();
          if (o != null)
            return Convert.ToInt32(o);
          else
            return -1;
        }
        finally { m_Connection.Close(); }
			}
		}

		/// <summary>
		/// Nastavuje parametry providera ze zachovaného setu - seznamu jmen nastavení s jejich hodnotami
		/// </summary>
		/// <param name="settings"></param>
		public override void SetupFromHashTable(LANRERIA.CommonClasses.SerializableHashtable settings)
		{
			if (settings == null)
			{
				throw new ArgumentNullException("Objekt nastavení provideru je null");
			}
			// The settings are rebuilt from scratch. Column definitions from the earlier settings
			// are dropped, not merged.
			this.m_Settings = new CSVSettings();
			// A missing key falls back to the default after ??. A value stored under another type
			// makes the cast throw.
			this.m_DataQuery = (string)(settings[coQuery] ?? string.Empty);
			this.m_TableName = (string)(settings[coTableName] ?? string.Empty);

			m_Settings.FileName = (string)(settings[coFileName] ?? string.Empty);
			m_Settings.FilePath = (string)(settings[coPath] ?? string.Empty);

			m_Settings.FirstLineRow = (bool)(settings[coFirstLine] ?? true);
			// The separator is stored as a char and defaults to ';' when the key is missing.
			m_Settings.ColumnSeparator = (char)(settings[coSeparatorColumn] ?? ';');
			m_Settings.DecSeparator = (string)(settings[coSeparatorDecimal] ?? string.Empty);
			m_Settings.MaxScan = (int)(settings[coMaxScan] ?? 0);
			m_Settings.DtTiFormat = (CSVDateTimeFormatEnum)(settings[coFormatDT] ?? CSVDateTimeFormatEnum.dmyyp);
			m_Settings.Format = (CSVFormatEnum)(settings[coFormat] ?? CSVFormatEnum.Delimited);
			m_Settings.CharSet = (CSVCharacterSetEnum)(settings[coCharSet] ?? CSVCharacterSetEnum.ANSI);
			//jsou definovane sloupce?
			int colCount = (int)(settings[coColumnCount] ?? 0);
			if (colCount > 0)
			{
				CsvRowDef row = null;
				for (int i = 0; i < colCount; i++)
				{
					row = new CsvRowDef();
					// The restored count is trusted, so a missing indexed key yields an empty
					// name, width 0 or Text instead of failing.
					row.ColumnName = (string)(settings[coColumnName + i.ToString()] ?? string.Empty);
					row.ColumnWidth = (int)(settings[coColWidth + i.ToString()] ?? 0);
					row.DataType = (CSVRowTypeEnum)(settings[coColDataType + i.ToString()] ?? CSVRowTypeEnum.Text);
					m_Settings.DefRows.Add(row);
				}
			}
		}
		/// <summary>
		/// Uklada aktualni nastaveni providera tak aby je bylo mozne v pozdejsi dobe znovu pouzit
		/// </summary>
		/// <returns></returns>
		public override LANRERIA.CommonClasses.SerializableHashtable GetSettings()
		{
			LANRERIA.CommonClasses.SerializableHashtable na = new LANRERIA.CommonClasses.SerializableHashtable();
			// Add throws on a duplicate key, so each key must be written exactly once. The keys
			// here must match the ones SetupFromHashTable reads.
			na.Add(coQuery, m_DataQuery);
			na.Add(coTableName, m_TableName);
			na.Add(coFileName, m_Settings.FileName);
			na.Add(coPath, m_Settings.FilePath);
			na.Add(coFirstLine, m_Settings.FirstLineRow);
			na.Add(coSeparatorColumn, m_Settings.ColumnSeparator);
			na.Add(coSeparatorDecimal, m_Settings.DecSeparator);
			na.Add(coMaxScan, m_Settings.MaxScan);
			na.Add(coFormatDT, m_Settings.DtTiFormat);
			na.Add(coFormat, m_Settings.Format);
			na.Add(coCharSet, m_Settings.CharSet);
			int columnsCount = m_Settings.DefRows.Count;
			// The count is always written, even as 0, so a restore knows how many indexed keys to
			// read.
			na.Add(coColumnCount, columnsCount);
			if (columnsCount > 0)
			{
				CsvRowDef row = null;
				for (int i = 0; i < columnsCount; i++)
				{
					row = m_Settings.DefRows[i];
					na.Add(coColumnName + i.ToString(), row.ColumnName);
					na.Add(coColWidth + i.ToString(), row.ColumnWidth);
					na.Add(coColDataType + i.ToString(), row.DataType);
				}
			}
			return na;
		}

		/// <summary>
		/// Informace pro exporter ktery si kopiruje nastaveni
		/// </summary>
		/// <returns></returns>
		public override string SourceInfo()
		{
			// For example, path "C:\in" and file "a.csv" give "C:\in : (a.csv)".
			string nf = string.Format("{0} : ({1})", m_Settings.FilePath, m_Settings.FileName);
			return nf;
		}

		/// <summary>
		/// Rozliseni zda data provider je file orientovany - doplni se cesta k souboru
		/// </summary>
		/// <returns></returns>
		public override bool IsFileBased
		{
			get { bool tt = true; return tt; }
		}

		/// <summary>
		/// priponu pro vyber souboru v dialogu
		/// </summary>
		/// <returns></returns>
		public override string FileExtension
		{
			get
			{
				string t = "*.csv";
				return t;
			}
		}
	}
}
