/*
 * Saves tables through TablePersistor.Instance into each target format and reads the result back.
 * Excel output is parsed as SpreadsheetML XML. The Access and SQL Server targets are opened as
 * SQLite files by ReadTable and ColumnTypes. CSV output is compared line by line. The tests that
 * set LATTICE_SQLSERVER_DIR or change the thread culture put the old value back in finally blocks,
 * so later tests see the environment unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using LANRERIA.ContextClasses;
using LANRERIA.DataPersistor;
using Mono.Data.Sqlite;
using Xunit;

namespace LatticeNavigator.Tests
{
    /// <summary>
    /// Saving tables as fmMain's "Save as" and "Save transformed data" do, through
    /// TablePersistor, to an Excel workbook, Access, SQL Server and CSV. Tests that use the shared
    /// TablePersistor.Instance (it keeps an Excel workbook open between calls) or point
    /// LATTICE_SQLSERVER_DIR somewhere belong to this collection, so they do not run at the same time.
    /// </summary>
    [Collection("LATTICE_SQLSERVER_DIR")]
    public class ExportTests
    {
        [Fact]
        public void TablesAreWrittenIntoOneExcelWorkbook()
        {
            DataTable data = new DataTable();
            data.Columns.Add("Name", typeof(string));
            data.Columns.Add("Count", typeof(int));
            data.Rows.Add("alpha", 3);
            // The null cell checks that DBNull is written as an empty cell.
            data.Rows.Add("beta", DBNull.Value);
            string file = Path.Combine(TestData.NewFolder(), "data.xls");

            // as fmMain saves a context with its data: several tables, the last one writes the file
            TablePersistor.Instance.StoreDataTable(FrmTypeEnum.Excel_XML, data, file, "Context", "", "", "", false, null, false);
            // The last argument false keeps the workbook open in the shared persistor, so after
            // the first sheet nothing is on disk yet; the call with true writes both sheets.
            Assert.False(File.Exists(file));
            TablePersistor.Instance.StoreDataTable(FrmTypeEnum.Excel_XML, data, file, "Data", "", "", "", false, null, true);

            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
            XmlNodeList sheets = doc.SelectNodes("/ss:Workbook/ss:Worksheet", ns);
            // The sheets come in call order, Context then Data.
            Assert.Equal(2, sheets.Count);
            Assert.Equal("Data", sheets[1].Attributes["ss:Name"].Value);
            XmlNodeList rows = sheets[1].SelectNodes("ss:Table/ss:Row", ns);
            // Three rows: the header from the column names, then the two data rows.
            Assert.Equal(3, rows.Count);
            Assert.Equal("Name|Count", CellTexts(rows[0], ns));
            Assert.Equal("alpha|3", CellTexts(rows[1], ns));
            // The DBNull of the second row gives an empty cell text after the '|'.
            Assert.Equal("beta|", CellTexts(rows[2], ns));
            // The int column is written with ss:Type Number rather than as a string.
            Assert.Equal("Number", rows[1].SelectSingleNode("ss:Cell[2]/ss:Data", ns).Attributes["ss:Type"].Value);
        }

        [Fact]
        public void ContextPartsAreSavedIntoAnAccessDatabaseWithRenamedColumns()
        {
            Context context = TestData.CrispContext();
            // The map goes from a column name to the name it is saved under, so changing a value
            // renames that column in the output.
            Hashtable objects = context.GetMapObjects();
            objects["Name"] = "Label"; // as fmSaveSettings renames a column
            string file = Path.Combine(TestData.NewFolder(), "context.mdb");

            TablePersistor.Instance.StoreDataTable(FrmTypeEnum.Access_MDB, context.GetTableObjects(), file, "Objects", "", "", "", false, objects, false);
            TablePersistor.Instance.StoreDataTable(FrmTypeEnum.Access_MDB, context.GetTableRelations(), file, "Relations", "", "", "", false, context.GetMapRelations(), true);

            // The header shows the rename from Name to Label; the rows keep IDs 1 to 3.
            Assert.Equal(new[] { "ID|Label", "1|o1", "2|o2", "3|o3" }, ReadTable(file, "Objects"));
            // Five lines: the header and the four relations.
            Assert.Equal(5, ReadTable(file, "Relations").Count);
            Assert.Equal("ID|AttributeID|ObjectID|TruthValueID", ReadTable(file, "Relations")[0]);
            // fmSaveSettings offers a new name for each column of the map
            Hashtable relations = context.GetMapRelations();
            // The keys are copied first so the values can be replaced inside the loop; a
            // Hashtable's key enumerator fails once the table is changed.
            foreach (object column in new ArrayList(relations.Keys))
                relations[column] = "R" + relations[column];
            TablePersistor.Instance.StoreDataTable(FrmTypeEnum.Access_MDB, context.GetTableRelations(), file, "Renamed", "", "", "", false, relations, true);
            Assert.Equal("RID|RAttributeID|RObjectID|RTruthValueID", ReadTable(file, "Renamed")[0]);

            // saving again under the same name replaces the table
            DataTable fewer = context.GetTableObjects();
            fewer.Rows.RemoveAt(2);
            // A null map keeps the DataTable's own column names, so the header reads Name again,
            // and only the two remaining rows are left.
            TablePersistor.Instance.StoreDataTable(FrmTypeEnum.Access_MDB, fewer, file, "Objects", "", "", "", false, null, true);
            Assert.Equal(new[] { "ID|Name", "1|o1", "2|o2" }, ReadTable(file, "Objects"));
        }

        [Fact]
        public void DataIsSavedIntoADatabaseOnTheSqlServer()
        {
            string previous = Environment.GetEnvironmentVariable("LATTICE_SQLSERVER_DIR");
            string server = TestData.NewFolder();
            // The file Lattice.db starts empty, and SQLite treats an empty file as an empty
            // database; the save below names the database "Lattice" and the test reads the table
            // back from this file.
            string catalog = Path.Combine(server, "Lattice.db");
            File.WriteAllBytes(catalog, new byte[0]);
            Environment.SetEnvironmentVariable("LATTICE_SQLSERVER_DIR", server);
            try
            {
                DataTable data = new DataTable();
                data.Columns.Add("Name", typeof(string));
                data.Columns.Add("Weight", typeof(double));
                data.Rows.Add("alpha", 1.5);
                // The 5000-character text checks that a long string is stored whole, next to a
                // null double.
                data.Rows.Add(new string('x', 5000), DBNull.Value);

                // The eighth argument false asks for nvarchar(max), while the second save passes
                // true and gets ntext.
                TablePersistor.Instance.StoreDataTable(FrmTypeEnum.MSSQL, data, "Lattice", "Data", "(local)", "sa", "pw", false, null, true);

                List<string> rows = ReadTable(catalog, "Data");
                // The null Weight comes back as an empty field after the '|'.
                Assert.Equal(new[] { "Name|Weight", "alpha|1.5", new string('x', 5000) + "|" }, rows);
                Assert.Equal(new[] { "nvarchar", "float" }, ColumnTypes(catalog, "Data")); // nvarchar(max); the stand-in drops "(max)"

                // SQL Server 2000 has no nvarchar(max)
                TablePersistor.Instance.StoreDataTable(FrmTypeEnum.MSSQL, data, "Lattice", "Data", "(local)", "", "", true, null, true);
                // Saving under the same table name replaced the table, so its column types now
                // come from the second save.
                Assert.Equal(new[] { "ntext", "float" }, ColumnTypes(catalog, "Data"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("LATTICE_SQLSERVER_DIR", previous);
            }
        }

        [Fact]
        public void DataIsSavedAsCsvInTheChosenFolderInAFixedCulture()
        {
            DataTable data = new DataTable();
            data.Columns.Add("Name", typeof(string));
            data.Columns.Add("Weight", typeof(double));
            data.Columns.Add("Day", typeof(DateTime));
            data.Rows.Add("a, \"b\"", 1.5, new DateTime(2020, 1, 31));
            data.Rows.Add("c", DBNull.Value, DBNull.Value);
            Hashtable mappings = new Hashtable();
            mappings["Weight"] = "Mass";
            string folder = TestData.NewFolder();

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // In cs-CZ the decimal separator is a comma and dates are written day first, so the
            // expected 1.5 and 01/31/2020 show that the output does not follow the thread culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("cs-CZ");
            try
            {
                TablePersistor.Instance.StoreDataTable(FrmTypeEnum.Text_CSV, data, folder, "Data", "", "", "", false, mappings, true);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            // The field a, "b" holds a comma and quotes, so it is quoted with each quote doubled:
            // "a, ""b""". The mapping renames Weight to Mass in the header. The second row's nulls
            // give two empty fields, "c,,".
            Assert.Equal(new[] { "Name,Mass,Day", "\"a, \"\"b\"\"\",1.5,01/31/2020 00:00:00", "c,," },
                         File.ReadAllLines(Path.Combine(folder, "Data.csv")));
        }

        [Theory]
        [InlineData(FrmTypeEnum.Text_CSV, "")]
        [InlineData(FrmTypeEnum.Access_MDB, "data.mdb")]
        [InlineData(FrmTypeEnum.Excel_XML, "data.xls")]
        public void SavingIntoAFolderThatDoesNotExistIsRefused(FrmTypeEnum type, string file)
        {
            // For CSV the file part is empty, so the path names the folder only, and the file is
            // named after the table, Data.csv.
            string parent = TestData.NewFolder();
            string missing = Path.Combine(parent, "missing");
            DataTable data = TestData.CrispContext().GetTableObjects();

            // Each format must refuse the missing folder with a DirectoryNotFoundException whose
            // message names it.
            Exception refused = Assert.Throws<DirectoryNotFoundException>(() =>
                TablePersistor.Instance.StoreDataTable(type, data, Path.Combine(missing, file), "Data", "", "", "", false, null, false));
            Assert.Contains(missing, refused.Message);
            // The refused save must not create the folder either.
            Assert.False(Directory.Exists(missing));

            // the refused save leaves nothing behind: the next one goes to the new place only
            TablePersistor.Instance.StoreDataTable(type, data, Path.Combine(parent, file), "Data", "", "", "", false, null, true);
            // The expected file is the given name, or Data.csv for CSV.
            Assert.True(File.Exists(Path.Combine(parent, file.Length > 0 ? file : "Data.csv")));
        }

        /// <summary>
        /// Joins the inner text of each ss:Cell of a row with '|'; a cell without data gives an
        /// empty text.
        /// </summary>
        private static string CellTexts(XmlNode row, XmlNamespaceManager ns)
        {
            List<string> texts = new List<string>();
            foreach (XmlNode cell in row.SelectNodes("ss:Cell", ns))
                texts.Add(cell.InnerText);
            return string.Join("|", texts);
        }

        /// <summary>
        /// The header (column names) and rows of a table in an SQLite file, values joined by '|'.
        /// </summary>
        private static List<string> ReadTable(string file, string table)
        {
            List<string> lines = new List<string>();
            // Works on a table with no rows too, since the header comes from the reader's column
            // names before any Read.
            using (SqliteConnection db = new SqliteConnection("Data Source=" + file))
            {
                db.Open();
                using (SqliteCommand command = new SqliteCommand("SELECT * FROM [" + table + "]", db))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    string[] fields = new string[reader.FieldCount];
                    for (int i = 0; i < fields.Length; i++)
                        fields[i] = reader.GetName(i);
                    lines.Add(string.Join("|", fields));
                    while (reader.Read())
                    {
                        for (int i = 0; i < fields.Length; i++)
                            fields[i] = Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture);
                        lines.Add(string.Join("|", fields));
                    }
                }
            }
            return lines;
        }

        private static List<string> ColumnTypes(string file, string table)
        {
            List<string> types = new List<string>();
            using (SqliteConnection db = new SqliteConnection("Data Source=" + file))
            {
                db.Open();
                using (SqliteCommand command = new SqliteCommand("PRAGMA table_info([" + table + "])", db))
                using (SqliteDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        types.Add(Convert.ToString(reader["type"]));
            }
            return types;
        }
    }
}
