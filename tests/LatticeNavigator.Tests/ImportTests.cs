/*
 * Drives each data provider through the steps the import wizard takes and compares the outcome
 * with the fixed Header and Rows. CsvProvider writes and configures a CSV source, WriteWorkbook
 * builds an .xlsx from zipped XML parts, and WriteDatabase creates SQLite files that serve as the
 * Access and SQL Server sources. Import runs GetColumns, UpdateStringSize, GetFirst100Rows and
 * ImportDataFromSource in that order. AssertRows compares values as invariant strings with a
 * column offset, because imported data starts with a key column and the preview and raw source
 * data do not. The SQL Server test sets LATTICE_SQLSERVER_DIR and restores it in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using LANRERIA.BussinesLayer;
using LANRERIA.BussinesLayer.Managers;
using LANRERIA.DataExtractor.CSV;
using LANRERIA.DataExtractor.DataProviders;
using Mono.Data.Sqlite;
using Xunit;

namespace LatticeNavigator.Tests
{
    /// <summary>
    /// Importing through the data providers as the data source wizard (fmDEAWizzard) drives them:
    /// set up the source, GetColumns, the string sizes, GetFirst100Rows for the preview, then
    /// ImportDataFromSource. The SQL Server test points LATTICE_SQLSERVER_DIR at its own folder,
    /// so the class shares the collection of the other tests that do.
    /// </summary>
    [Collection("LATTICE_SQLSERVER_DIR")]
    public class ImportTests
    {
        /// <summary>
        /// The source column names, in the same order as the values of each row below.
        /// </summary>
        static readonly string[] Header = { "Name", "Kind", "Price", "Color" };

        /// <summary>
        /// Prices are ints; the rows priced above 10 are Apple 12, Plum 15 and Cherry 25, which the
        /// Access query test expects in that order.
        /// </summary>
        static readonly object[][] Rows =
        {
            new object[] { "Apple", "fruit", 12, "red" },
            new object[] { "Banana", "fruit", 7, "yellow" },
            new object[] { "Carrot", "vegetable", 4, "orange" },
            new object[] { "Cherry", "fruit", 25, "red" },
            new object[] { "Leek", "vegetable", 9, "green" },
            new object[] { "Plum", "fruit", 15, "blue" },
        };

        [Fact]
        public void CsvFileIsImported()
        {
            // The folder exists, so CsvProvider writes goods.csv into it.
            CSVDataProvider provider = CsvProvider(TestData.NewFolder());

            Import(provider);

            Assert.Equal(Header, provider.ImportColumns.Select(c => c.SourceColumnName));
            // Price is typed Int32 because MaxScan 10 covers all six rows, and each one holds a
            // whole number.
            Assert.Equal("Int32", provider.ImportColumns[2].TypeColumn);
            // The preview has no key column, so the comparison starts at column 0, while the
            // imported data starts at 1.
            AssertRows(provider.GetFirst100Rows(), 0);
            AssertRows(provider.ImportedData, 1);
        }

        [Fact]
        public void ExcelWorkbookSheetIsImported()
        {
            string file = Path.Combine(TestData.NewFolder(), "goods.xlsx");
            // The sheet is named Goods, and GetTables lists it with a trailing "$", the name
            // SetSource takes below.
            WriteWorkbook(file, "Goods");
            XCelDataProvider provider = new XCelDataProvider();
            provider.FileName = file;
            provider.FirstRowNames = true;

            Assert.Equal(new[] { "Goods$" }, provider.GetTables());
            provider.SetSource("Goods$", true);
            Import(provider);

            Assert.Equal(Header, provider.ImportColumns.Select(c => c.SourceColumnName));
            Assert.Equal("Double", provider.ImportColumns[2].TypeColumn); // Excel numbers are doubles
            AssertRows(provider.ImportedData, 1);
        }

        [Fact]
        public void AccessDatabaseQueryIsImported()
        {
            string file = Path.Combine(TestData.NewFolder(), "goods.mdb");
            WriteDatabase(file);
            AccesDataProvider provider = new AccesDataProvider();
            // DatabaseName is the SQLite file just written by WriteDatabase.
            provider.DatabaseName = file;

            // Contains rather than Equal, because the file also holds the table Other.
            Assert.Contains("Goods", provider.GetTables());
            // false marks the source as a query rather than a table name; the WHERE clause leaves
            // three rows, sorted by price.
            provider.SetSource("SELECT Name, Price FROM Goods WHERE Price > 10 ORDER BY Price", false);
            provider.TestUserQuery();
            provider.GetColumns();
            provider.UpdateStringSize();
            Assert.Equal(3, provider.GetFirst100Rows().Rows.Count);
            provider.ImportDataFromSource();

            Assert.Equal(new[] { "Name", "Price" }, provider.ImportColumns.Select(c => c.SourceColumnName));
            // Columns 1 and 2 skip the key column at index 0 of the imported data.
            Assert.Equal(new[] { "Apple|12", "Plum|15", "Cherry|25" },
                provider.ImportedData.Rows.Cast<DataRow>().Select(r => r[1] + "|" + r[2]));
        }

        [Fact]
        public void SqlServerTableIsImportedWithNullValuesReplaced()
        {
            string previous = Environment.GetEnvironmentVariable("LATTICE_SQLSERVER_DIR");
            string server = TestData.NewFolder();
            // The file shop.db is listed as the database "shop", and the Leek row gets a null
            // Color.
            WriteDatabase(Path.Combine(server, "shop.db"), "UPDATE Goods SET Color = NULL WHERE Name = 'Leek'");
            Environment.SetEnvironmentVariable("LATTICE_SQLSERVER_DIR", server);
            try
            {
                MSSqlDataProvider provider = new MSSqlDataProvider();
                provider.Server = "localhost";
                provider.SPPIAuth = true;
                Assert.Contains("shop", provider.GetDataBases());
                provider.DatabaseName = "shop";
                Assert.Contains("Goods", provider.GetTables());
                provider.SetSource("Goods", true);
                provider.GetColumns();
                // the null value the user chose in the wizard's column properties
                provider.ImportColumns.Single(c => c.SourceColumnName == "Color").NullValue = "unknown";
                // The preview still holds all six rows.
                Assert.Equal(6, provider.GetFirst100Rows().Rows.Count);
                provider.ImportDataFromSource();

                Assert.Equal(Header, provider.ImportColumns.Select(c => c.SourceColumnName));
                // Row 4 is Leek, and its null Color was replaced by the column's NullValue.
                Assert.Equal("unknown", provider.ImportedData.Rows[4]["Color"]);
                // Setting the original color back lets AssertRows compare the whole table against
                // Rows.
                provider.ImportedData.Rows[4]["Color"] = "green";
                AssertRows(provider.ImportedData, 1);
            }
            finally
            {
                Environment.SetEnvironmentVariable("LATTICE_SQLSERVER_DIR", previous);
            }
        }

        [Fact]
        public void CalculatedColumnsAreComputedByTheImport()
        {
            CSVDataProvider provider = CsvProvider(TestData.NewFolder());
            // Columns are read first so the calculated columns come after the source columns.
            provider.GetColumns();
            // as the wizard's "Add column" and the expression editor set them up
            provider.ImportColumns.Add(Calculated("UserCalcCol_5", "[Price] * 2", "Int32"));
            provider.ImportColumns.Add(Calculated("UserCalcCol_6", "Upper([Kind]) + \"-\" + [Name]", "String"));
            provider.ImportDataFromSource();

            // Prices 12, 7, 4, 25, 9 and 15 doubled give 24, 14, 8, 50, 18 and 30, stored as
            // Int32, so they equal the boxed ints.
            Assert.Equal(new object[] { 24, 14, 8, 50, 18, 30 }, provider.ImportedData.Rows.Cast<DataRow>().Select(r => r["UserCalcCol_5"]));
            // Row 2 is Carrot: Upper("vegetable") + "-" + "Carrot".
            Assert.Equal("VEGETABLE-Carrot", provider.ImportedData.Rows[2]["UserCalcCol_6"]);
            // With a row count of 2, only the first two rows are imported, and calculated.
            Assert.Equal(new object[] { 24, 14 }, provider.ImportDataFromSource(2).Rows.Cast<DataRow>().Select(r => r["UserCalcCol_5"]));

            // a column the expression names must be among the imported ones
            provider.ImportColumns.Add(Calculated("UserCalcCol_7", "[Weight] + 1", "Double"));
            // No source column is named Weight, so the whole import throws.
            Assert.Throws<ArgumentNullException>(() => provider.ImportDataFromSource());
        }

        [Fact]
        public void ProjectWithCsvSourceIsSavedAndOpenedAgain()
        {
            string dir = TestData.NewFolder();
            // The ';' separator is checked again after the reload.
            CSVDataProvider provider = CsvProvider(dir, ';');
            provider.Settings.Format = CSVFormatEnum.Delimited;
            provider.Settings.CharSet = CSVCharacterSetEnum.OEM;
            provider.Settings.DtTiFormat = CSVDateTimeFormatEnum.mdyys;
            provider.Settings.DefRows.Add(new CsvRowDef { ColumnName = "Name", DataType = CSVRowTypeEnum.Text });
            provider.Settings.DefRows.Add(new CsvRowDef { ColumnName = "Kind", DataType = CSVRowTypeEnum.Text });
            provider.Settings.DefRows.Add(new CsvRowDef { ColumnName = "Price", DataType = CSVRowTypeEnum.Double });
            Import(provider);
            string file = Path.Combine(dir, "project.xml");

            // the singleton is shared with other test classes, so this test uses a manager of its own
            BussinesManager manager = (BussinesManager)Activator.CreateInstance(typeof(BussinesManager), true);
            manager.CurrentProject.DataProvider = provider;
            manager.SaveProject(file);
            // A fresh project before the read ensures the asserts check only what the file
            // restored.
            manager.CurrentProject = new ProjectClass();
            manager.ReadProjectFromFile(file);

            CSVDataProvider loaded = (CSVDataProvider)manager.CurrentProject.DataProvider;
            Assert.Equal(';', loaded.Settings.ColumnSeparator);
            Assert.Equal(CSVFormatEnum.Delimited, loaded.Settings.Format);
            Assert.Equal(CSVCharacterSetEnum.OEM, loaded.Settings.CharSet);
            Assert.Equal(CSVDateTimeFormatEnum.mdyys, loaded.Settings.DtTiFormat);
            Assert.Equal(CSVRowTypeEnum.Double, loaded.Settings.DefRows[2].DataType);
            // The restored folder and source name combine back into the original file path.
            Assert.Equal(Path.Combine(dir, "goods.csv"), Path.Combine(loaded.Settings.FilePath, loaded.GetSource()));
            Assert.Equal(Header, loaded.ImportColumns.Select(c => c.SourceColumnName));
            AssertRows(loaded.ImportedData, 1);
            // the source is read again with the restored settings
            Assert.Equal("Double", loaded.GetColumns()[2].TypeColumn);
            // The raw source rows have no key column, so the comparison starts at column 0.
            AssertRows(loaded.GetAllRowsDataSource(), 0);
        }

        [Fact]
        public void CsvFileInAMissingFolderIsRefusedWithTheProvidersMessage()
        {
            // The folder is missing, so CsvProvider writes no file and only sets the settings.
            CSVDataProvider provider = CsvProvider(Path.Combine(TestData.NewFolder(), "missing"));

            // The error comes only when the source is read, as an IOException whose message names
            // Schema.ini.
            IOException e = Assert.Throws<IOException>(() => provider.GetFirst100Rows());
            Assert.Contains("Schema.ini", e.Message);
        }

        [Fact]
        public void ChangedSourceKeepsTheScalingOnlyWhenEveryOldColumnIsInTheNewOne()
        {
            // Context creation > Data source (GetDataSource, fmMain.ProcessSteps) asks to clear the scaling unless this holds
            CSVDataProvider old = CsvProvider(TestData.NewFolder()), same = CsvProvider(TestData.NewFolder());
            CSVDataProvider lacking = CsvProvider(TestData.NewFolder());
            // This provider's file is replaced by one without the Color column.
            File.WriteAllText(Path.Combine(lacking.Settings.FilePath, "goods.csv"), "Name,Kind,Price\nApple,fruit,12\n");
            foreach (CSVDataProvider provider in new[] { old, same, lacking })
                provider.GetColumns();

            // True when each column of the caller is found in the argument: same has all four.
            Assert.True(old.ExistAllColumsInNew(same));
            // Color is missing from lacking, so the answer is false.
            Assert.False(old.ExistAllColumsInNew(lacking));
            // A query source (SQL query as the source type) compares by the columns of its sample
            BaseDataProvider query = same.Clone(), narrow = same.Clone();
            // false makes the text a query; the query names the CSV file as goods#csv.
            query.SetSource("SELECT * FROM goods#csv", false);
            narrow.SetSource("SELECT Name, Kind FROM goods#csv", false);
            query.GetColumns();
            Assert.True(query.ExistAllColumsInNew(same.Clone()));
            Assert.True(query.ExistAllColumsInNew(query.Clone()));
            // narrow selects only Name and Kind, so Price and Color of query are not found in it.
            Assert.False(query.ExistAllColumsInNew(narrow));
            Assert.False(query.ExistAllColumsInNew(lacking));
            // Open data source wizzard on the project's source (a clone, as GetDataSource hands it),
            // the column mapping kept, Next to Finish: the provider becomes the project's and is compared later
            BaseDataProvider kept = same.Clone();
            // A changed alias lets the test check that the wizard keeps the column mapping.
            kept.ImportColumns[0].Alias = "Car";
            // For each top-level window, the callback clicks btnNext on the wizard and returns
            // true, and returns false for any other window.
            List<string> closed = EditorRulesTests.OpenAndClose(() => LatticeNavigator.Forms.fmDEAWizzard.ShowWizzard(null, ref kept), top =>
            {
                if (!(top is LatticeNavigator.Forms.fmDEAWizzard))
                    return false;
                ((System.Windows.Forms.Button)top.Controls.Find("btnNext", true)[0]).PerformClick();
                return true;
            });
            Assert.Empty(closed);
            // After the wizard, the edited provider still holds every column of the old source.
            Assert.True(old.ExistAllColumsInNew(kept));
            Assert.True(kept.ExistAllColumsInNew(same));
            Assert.False(kept.ExistAllColumsInNew(lacking));
            Assert.Equal("Car", kept.ImportColumns[0].Alias);
        }

        #region helpers

        /// <summary>A CSV provider as the wizard's file page sets it up; the file is written unless its folder is missing.</summary>
        private static CSVDataProvider CsvProvider(string dir, char separator = ',')
        {
            // When the folder is missing, no file is written, which the missing-folder test relies
            // on.
            if (Directory.Exists(dir))
            {
                // Lines end in '\n' and the header comes first, matching FirstLineRow = true.
                StringBuilder sb = new StringBuilder(string.Join(separator.ToString(), Header)).Append('\n');
                foreach (object[] row in Rows)
                    sb.Append(string.Join(separator.ToString(), row.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)))).Append('\n');
                File.WriteAllText(Path.Combine(dir, "goods.csv"), sb.ToString());
            }
            CSVDataProvider provider = new CSVDataProvider();
            provider.Settings.FileName = "goods.csv";
            provider.Settings.FilePath = dir;
            provider.Settings.FirstLineRow = true;
            provider.Settings.ColumnSeparator = separator;
            provider.Settings.DecSeparator = ".";
            provider.Settings.Format = CSVFormatEnum.CSVDelimited;
            // MaxScan sets how many rows are scanned to guess column types; 10 covers all six data
            // rows.
            provider.Settings.MaxScan = 10;
            // true marks the source as a file or table name rather than a query.
            provider.SetSource("goods.csv", true);
            return provider;
        }

        /// <summary>The wizard's steps from the file page to the transformed data.</summary>
        private static void Import(BaseDataProvider provider)
        {
            // The calls follow the wizard's order; later steps rely on the columns that GetColumns
            // sets up.
            provider.GetColumns();
            provider.UpdateStringSize();
            provider.GetFirst100Rows();
            provider.ImportDataFromSource();
        }

        private static ImportDataColumn Calculated(string name, string expression, string type)
        {
            // The column starts out typed as string; TypeColumn then sets the type of the computed
            // values.
            ImportDataColumn column = new ImportDataColumn(name, typeof(string), "", true, -1);
            column.Calculated = true;
            column.AllowNull = true;
            column.Expression = expression;
            column.TypeColumn = type;
            return column;
        }

        /// <summary>The rows equal the test rows; the first column compared is <paramref name="first"/> (1 skips the row key).</summary>
        private static void AssertRows(DataTable table, int first)
        {
            // Values are compared as invariant strings, so an Excel double 12.0 and the int 12
            // both give "12".
            Assert.Equal(Rows.Length, table.Rows.Count);
            for (int r = 0; r < Rows.Length; r++)
                for (int c = 0; c < Header.Length; c++)
                    Assert.Equal(Convert.ToString(Rows[r][c], CultureInfo.InvariantCulture),
                                 Convert.ToString(table.Rows[r][first + c], CultureInfo.InvariantCulture));
        }

        /// <summary>An SQLite file as the stand-in reads Access and SQL Server databases; <paramref name="change"/> runs after the rows are in.</summary>
        private static void WriteDatabase(string file, string change = null)
        {
            using (SqliteConnection db = new SqliteConnection("Data Source=" + file))
            {
                db.Open();
                // Goods matches Header; the second table gives the table lists more than one
                // entry.
                Execute(db, "CREATE TABLE Goods (Name NVARCHAR(50), Kind NVARCHAR(20), Price INT, Color NVARCHAR(20))");
                Execute(db, "CREATE TABLE Other (A INT)");
                foreach (object[] row in Rows)
                {
                    // Each row is inserted with named parameters bound to its four values.
                    using (SqliteCommand cmd = new SqliteCommand("INSERT INTO Goods VALUES (@n, @k, @p, @c)", db))
                    {
                        cmd.Parameters.AddWithValue("@n", row[0]);
                        cmd.Parameters.AddWithValue("@k", row[1]);
                        cmd.Parameters.AddWithValue("@p", row[2]);
                        cmd.Parameters.AddWithValue("@c", row[3]);
                        cmd.ExecuteNonQuery();
                    }
                }
                // The change runs after all rows are in, so an UPDATE can act on them.
                if (change != null)
                    Execute(db, change);
            }
        }

        private static void Execute(SqliteConnection db, string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, db))
                cmd.ExecuteNonQuery();
        }

        /// <summary>A minimal .xlsx with one sheet holding the header and the test rows.</summary>
        private static void WriteWorkbook(string file, string sheet)
        {
            StringBuilder data = new StringBuilder();
            // The header goes first, so row 1 of the sheet holds the column names.
            List<object[]> all = new List<object[]> { Header };
            all.AddRange(Rows);
            for (int r = 0; r < all.Count; r++)
            {
                data.AppendFormat("<row r=\"{0}\">", r + 1);
                for (int c = 0; c < all[r].Length; c++)
                {
                    // The column letter is 'A' plus the column index and the row number is
                    // one-based: c = 2 and r = 1 give "C2"; this covers up to 26 columns.
                    string cell = (char)('A' + c) + (r + 1).ToString();
                    object v = all[r][c];
                    // Ints are written as numeric values and everything else as inline strings, so
                    // the package needs no shared strings part.
                    if (v is int)
                        data.AppendFormat("<c r=\"{0}\"><v>{1}</v></c>", cell, v);
                    else
                        data.AppendFormat("<c r=\"{0}\" t=\"inlineStr\"><is><t>{1}</t></is></c>", cell, v);
                }
                data.Append("</row>");
            }
            const string rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            const string pkg = "http://schemas.openxmlformats.org/package/2006/relationships";
            const string main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            // The package root points to the workbook, the workbook names the sheet with rId1, and
            // the workbook's relations map rId1 to sheet1.xml, whose sheetData holds the rows.
            Dictionary<string, string> parts = new Dictionary<string, string>
            {
                { "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                    "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>" +
                    "<Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                    "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>" +
                    "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>" },
                { "_rels/.rels", "<Relationships xmlns=\"" + pkg + "\"><Relationship Id=\"rId1\" Type=\"" + rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>" },
                { "xl/workbook.xml", "<workbook xmlns=\"" + main + "\" xmlns:r=\"" + rel + "\"><sheets><sheet name=\"" + sheet + "\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>" },
                { "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + pkg + "\"><Relationship Id=\"rId1\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>" },
                { "xl/worksheets/sheet1.xml", "<worksheet xmlns=\"" + main + "\"><sheetData>" + data + "</sheetData></worksheet>" },
            };
            // The parts are written into a separate new folder, which becomes the root of the zip.
            string dir = TestData.NewFolder();
            foreach (KeyValuePair<string, string> part in parts)
            {
                // '/' becomes the directory separator, so nested part names get their subfolders.
                string path = Path.Combine(dir, part.Key.Replace('/', Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + part.Value);
            }
            // CreateFromDirectory stores each file under its path relative to the folder, which
            // gives the part names the package expects.
            ZipFile.CreateFromDirectory(dir, file);
        }

        #endregion
    }
}
