// Stand-in for the OLE DB providers LANRERIA uses (Jet 4.0 text and Excel, Jet Access, SQL Server
// Native Client / sqloledb), handing on to SQLite (Mono.Data.Sqlite), because Mono's
// System.Data.OleDb is not implemented. Only the members LANRERIA calls are provided.
//  - Jet text:  Data Source is a folder; its CSV files (read as schema.ini there says) are loaded
//               on demand into an in-memory SQLite table named as Jet names it ("data#csv"), with a
//               view under the file name ("data.csv").
//  - Jet Excel: the workbook's sheets are loaded into in-memory SQLite tables "Sheet1$".
//  - Access:    the .mdb given as Data Source is itself a SQLite database file.
//  - SQL Server: Server maps to a folder (environment variable or appSettings key
//               LATTICE_SQLSERVER_DIR, default ~/.latticenavigator/sqlserver; a subfolder named
//               after the server is used when it exists); its catalogs are the *.db, *.sqlite and
//               *.sqlite3 files there and Database= picks one. Nothing goes over a network.
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        internal enum SourceKind { Text, Excel, Access, SqlServer }

        public const string SqlServerDirSetting = "LATTICE_SQLSERVER_DIR";
        static readonly string[] CatalogExtensions = { ".db", ".sqlite", ".sqlite3" };

        string m_ConnectionString = string.Empty;
        SqliteConnection m_Db;
        internal SourceKind Kind;
        string m_Source;         // folder (text), file (Excel, Access), server folder (SQL Server)
        string m_Database = string.Empty;
        bool m_Header = true, m_Imex;
        readonly HashSet<string> m_LoadedText = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return m_ConnectionString; }
            set
            {
                if (m_Db != null) throw new InvalidOperationException("The connection is open; close it before changing ConnectionString.");
                m_ConnectionString = value ?? string.Empty;
            }
        }

        public override ConnectionState State
        {
            get { return m_Db == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        public override string Database { get { return m_Database; } }
        /// <summary>
        /// Before Open this gives an empty string, and for SQL Server it gives the folder the
        /// server was mapped to. The real property gives the data source or server named in the
        /// connection string.
        /// </summary>
        public override string DataSource { get { return m_Source ?? string.Empty; } }
        /// <summary>
        /// This answers with the SQLite version even while the connection is closed. The real
        /// OleDbConnection throws InvalidOperationException for a closed connection and otherwise
        /// reports the provider's server version.
        /// </summary>
        public override string ServerVersion { get { return "SQLite " + SqliteConnection.SQLiteVersion; } }

        /// <summary>
        /// The real OleDbConnection switches the open connection to the named database; this stub
        /// always throws, so a different catalog needs a new connection string and a new Open.
        /// </summary>
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        /// <summary>
        /// The isolation level, including one given to the base BeginTransaction(IsolationLevel)
        /// overload, is ignored here; the real provider passes it on.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return new OleDbTransaction(this, Db.BeginTransaction()); }
        public new OleDbTransaction BeginTransaction() { return (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified); }
        /// <summary>
        /// The real OleDbConnection returns a new OleDbCommand bound to this connection. Here
        /// CreateCommand throws, so commands must be made with the OleDbCommand constructors.
        /// </summary>
        protected override DbCommand CreateDbCommand() { throw new NotSupportedException(); }

        internal SqliteConnection Db
        {
            get
            {
                if (m_Db == null) throw new InvalidOperationException("The connection is not open.");
                return m_Db;
            }
        }

        public override void Open()
        {
            if (m_Db != null) throw new InvalidOperationException("The connection is already open.");
            var cs = new DbConnectionStringBuilder();
            cs.ConnectionString = m_ConnectionString;
            string provider = Value(cs, "Provider").ToLowerInvariant();
            string dataSource = Value(cs, "Data Source");
            var ext = ParseExtended(Value(cs, "Extended Properties"));

            string dbFile;
            if (provider.Contains("jet") || provider.Contains("ace"))
            {
                string first = Value(ext, "");
                m_Header = !Value(ext, "HDR").Equals("No", StringComparison.OrdinalIgnoreCase);
                m_Imex = Value(ext, "IMEX") == "1";
                m_Source = dataSource;
                if (first.Equals("text", StringComparison.OrdinalIgnoreCase))
                {
                    Kind = SourceKind.Text;
                    // The real provider reports a bad path or a missing file as an OleDbException.
                    // This stub throws DirectoryNotFoundException here, and FileNotFoundException
                    // or InvalidOperationException further on, so a catch for OleDbException does
                    // not see them.
                    if (!Directory.Exists(dataSource)) throw new DirectoryNotFoundException("'" + dataSource + "' is not a valid path.");
                    dbFile = ":memory:";
                }
                else if (first.StartsWith("excel", StringComparison.OrdinalIgnoreCase))
                {
                    Kind = SourceKind.Excel;
                    if (!File.Exists(dataSource)) throw new FileNotFoundException("Could not find file '" + dataSource + "'.", dataSource);
                    dbFile = ":memory:";
                }
                else
                {
                    Kind = SourceKind.Access;
                    RequireSqliteFile(dataSource);
                    dbFile = dataSource;
                }
            }
            else if (provider.Contains("sqlncli") || provider.Contains("sqloledb") || provider.Contains("msoledbsql"))
            {
                Kind = SourceKind.SqlServer;
                string server = cs.ContainsKey("Server") ? Value(cs, "Server") : dataSource;
                m_Database = cs.ContainsKey("Database") ? Value(cs, "Database") : Value(cs, "Initial Catalog");
                m_Source = ServerFolder(server);
                dbFile = CatalogFile(m_Source, m_Database);
                if (dbFile == null)
                {
                    // "Master" is only opened to list the catalogs, so it need not exist as a file.
                    if (!m_Database.Equals("master", StringComparison.OrdinalIgnoreCase))
                        throw new InvalidOperationException(string.Format(
                            "Cannot open database \"{0}\": there is no {0}.db, {0}.sqlite or {0}.sqlite3 in '{1}' (folder set by {2}).",
                            m_Database, m_Source, SqlServerDirSetting));
                    // Master opens as an empty in-memory database, so none of the system tables
                    // and views of a real master exist and queries against them fail.
                    dbFile = ":memory:";
                }
                else RequireSqliteFile(dbFile);
            }
            else
                throw new InvalidOperationException("The OLE DB stand-in does not support the provider '" + Value(cs, "Provider") + "'.");

            var b = new SqliteConnectionStringBuilder();
            b.DataSource = dbFile;
            var db = new SqliteConnection(b.ConnectionString);
            db.Open();
            m_Db = db;
            m_LoadedText.Clear();
            try
            {
                if (Kind == SourceKind.Excel) JetExcel.Load(db, m_Source, m_Header, m_Imex);
            }
            catch
            {
                Close();
                throw;
            }
        }

        public override void Close()
        {
            if (m_Db == null) return;
            m_Db.Dispose();
            m_Db = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        #region GetSchema

        public override DataTable GetSchema(string collectionName)
        {
            return GetSchema(collectionName, null);
        }

        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            if (m_Db == null) throw new InvalidOperationException("The connection is not open.");
            // Only the table, type and column restrictions are applied; the catalog and schema
            // restrictions at positions 0 and 1 are ignored, while the real provider filters on
            // them too.
            string table = Restriction(restrictionValues, 2), column = Restriction(restrictionValues, 3);
            // Only Tables, Columns and Catalogs exist here. Other collections the real provider
            // offers, such as MetaDataCollections, Indexes or Views, throw ArgumentException.
            switch ((collectionName ?? string.Empty).ToLowerInvariant())
            {
                case "tables": return TablesSchema(table, Restriction(restrictionValues, 3));
                case "columns": return ColumnsSchema(table, column);
                case "catalogs": return CatalogsSchema(Restriction(restrictionValues, 0));
            }
            throw new ArgumentException("The requested collection (" + collectionName + ") is not defined.");
        }

        DataTable TablesSchema(string tableRestriction, string typeRestriction)
        {
            // This table has only four of the columns of the real OLE DB Tables schema;
            // DESCRIPTION, TABLE_GUID, DATE_CREATED and DATE_MODIFIED are absent.
            var dt = NewTable("Tables", "TABLE_CATALOG", typeof(string), "TABLE_SCHEMA", typeof(string),
                              "TABLE_NAME", typeof(string), "TABLE_TYPE", typeof(string));
            var tables = new List<KeyValuePair<string, string>>();
            if (Kind == SourceKind.Text)
            {
                foreach (string f in JetText.Files(m_Source))
                    tables.Add(new KeyValuePair<string, string>(JetText.TableName(f), "TABLE"));
            }
            else
            {
                foreach (var t in SqliteObjects())
                    tables.Add(new KeyValuePair<string, string>(t.Key,
                        t.Key.StartsWith("sqlite_", StringComparison.OrdinalIgnoreCase) ? "SYSTEM TABLE" : t.Value == "view" ? "VIEW" : "TABLE"));
            }
            foreach (var t in tables)
            {
                if (tableRestriction != null && !t.Key.Equals(tableRestriction, StringComparison.OrdinalIgnoreCase)) continue;
                if (typeRestriction != null && !t.Value.Equals(typeRestriction, StringComparison.OrdinalIgnoreCase)) continue;
                dt.Rows.Add(Catalog(), Schema(), t.Key, t.Value);
            }
            return dt;
        }

        DataTable ColumnsSchema(string tableRestriction, string columnRestriction)
        {
            // This table has only eight of the columns of the real Columns schema; default values,
            // flags and numeric precision and scale, among others, are missing.
            var dt = NewTable("Columns", "TABLE_CATALOG", typeof(string), "TABLE_SCHEMA", typeof(string),
                              "TABLE_NAME", typeof(string), "COLUMN_NAME", typeof(string), "ORDINAL_POSITION", typeof(long),
                              "IS_NULLABLE", typeof(bool), "DATA_TYPE", typeof(int), "CHARACTER_MAXIMUM_LENGTH", typeof(long));
            var tables = new List<string>();
            if (Kind == SourceKind.Text)
            {
                foreach (string f in JetText.Files(m_Source))
                {
                    if (tableRestriction != null && !JetText.TableName(f).Equals(tableRestriction, StringComparison.OrdinalIgnoreCase)
                        && !f.Equals(tableRestriction, StringComparison.OrdinalIgnoreCase)) continue;
                    tables.Add(EnsureTextTable(f));
                }
            }
            else
            {
                foreach (var t in SqliteObjects())
                    if (!t.Key.StartsWith("sqlite_", StringComparison.OrdinalIgnoreCase)
                        && (tableRestriction == null || t.Key.Equals(tableRestriction, StringComparison.OrdinalIgnoreCase)))
                        tables.Add(t.Key);
            }
            foreach (string t in tables)
            {
                using (var cmd = new SqliteCommand("PRAGMA table_info(" + Quote(t) + ")", m_Db))
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        string name = Convert.ToString(r["name"]);
                        if (columnRestriction != null && !name.Equals(columnRestriction, StringComparison.OrdinalIgnoreCase)) continue;
                        var type = JetType.FromDeclared(Convert.ToString(r["type"]));
                        dt.Rows.Add(Catalog(), Schema(), t, name, Convert.ToInt64(r["cid"]) + 1,
                                    Convert.ToInt64(r["notnull"]) == 0, type.Code,
                                    type.Length < 0 ? (object)DBNull.Value : type.Length);
                    }
                }
            }
            return dt;
        }

        DataTable CatalogsSchema(string catalogRestriction)
        {
            if (Kind != SourceKind.SqlServer) throw new ArgumentException("The requested collection (Catalogs) is not defined.");
            var dt = NewTable("Catalogs", "CATALOG_NAME", typeof(string), "DESCRIPTION", typeof(string));
            if (!Directory.Exists(m_Source)) return dt;
            var names = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string f in Directory.GetFiles(m_Source))
                if (CatalogExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                    names.Add(Path.GetFileNameWithoutExtension(f));
            foreach (string n in names)
                if (catalogRestriction == null || n.Equals(catalogRestriction, StringComparison.OrdinalIgnoreCase))
                    dt.Rows.Add(n, DBNull.Value);
            return dt;
        }

        List<KeyValuePair<string, string>> SqliteObjects()
        {
            var list = new List<KeyValuePair<string, string>>();
            using (var cmd = new SqliteCommand("SELECT name, type FROM sqlite_master WHERE type IN ('table','view') ORDER BY name", m_Db))
            using (var r = cmd.ExecuteReader())
                while (r.Read()) list.Add(new KeyValuePair<string, string>(r.GetString(0), r.GetString(1)));
            return list;
        }

        object Catalog() { return Kind == SourceKind.SqlServer ? (object)m_Database : DBNull.Value; }
        /// <summary>
        /// Every table of a SQL Server catalog is reported under the dbo schema, where the real
        /// provider gives each table's own schema.
        /// </summary>
        object Schema() { return Kind == SourceKind.SqlServer ? (object)"dbo" : DBNull.Value; }

        static DataTable NewTable(string name, params object[] columns)
        {
            var dt = new DataTable(name);
            dt.Locale = CultureInfo.InvariantCulture;
            for (int i = 0; i < columns.Length; i += 2) dt.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            return dt;
        }

        static string Restriction(string[] values, int index)
        {
            return values != null && values.Length > index && !string.IsNullOrEmpty(values[index]) ? values[index] : null;
        }

        #endregion

        /// <summary>Loads the text files a statement names (text source) and rewrites it for SQLite.</summary>
        internal string PrepareSql(string sql)
        {
            List<string> files = Kind == SourceKind.Text ? JetText.Files(m_Source) : null;
            if (files != null)
                foreach (string f in files)
                    if (sql.IndexOf(f, StringComparison.OrdinalIgnoreCase) >= 0
                        || sql.IndexOf(JetText.TableName(f), StringComparison.OrdinalIgnoreCase) >= 0)
                        EnsureTextTable(f);
            return JetSql.Translate(sql, Kind == SourceKind.SqlServer, files);
        }

        string EnsureTextTable(string fileName)
        {
            string table = JetText.TableName(fileName);
            // A text file is loaded only the first time a statement or a Columns query names it
            // after each Open. Later edits to the file stay unseen until the connection is closed
            // and opened again, unlike Jet, which reads the file itself when queried.
            if (m_LoadedText.Add(table))
            {
                JetText.Load(m_Db, m_Source, fileName, table, m_Header);
                if (table != fileName)
                    Execute(m_Db, "CREATE VIEW " + Quote(fileName) + " AS SELECT * FROM " + Quote(table));
            }
            return table;
        }

        #region helpers shared by the loaders

        internal static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        internal static void Execute(SqliteConnection db, string sql)
        {
            using (var cmd = new SqliteCommand(sql, db)) cmd.ExecuteNonQuery();
        }

        /// <summary>Creates a table of the given column names and SQLite declared types and fills it.</summary>
        internal static void CreateTable(SqliteConnection db, string table, IList<string> names, IList<string> types, IEnumerable<object[]> rows)
        {
            var sb = new StringBuilder("CREATE TABLE " + Quote(table) + " (");
            var ins = new StringBuilder("INSERT INTO " + Quote(table) + " VALUES (");
            for (int i = 0; i < names.Count; i++)
            {
                sb.Append(i > 0 ? ", " : "").Append(Quote(names[i])).Append(' ').Append(types[i]);
                ins.Append(i > 0 ? ", " : "").Append("@p").Append(i);
            }
            Execute(db, sb.Append(')').ToString());
            using (var tx = db.BeginTransaction())
            using (var cmd = new SqliteCommand(ins.Append(')').ToString(), db, tx))
            {
                var ps = new SqliteParameter[names.Count];
                for (int i = 0; i < ps.Length; i++) cmd.Parameters.Add(ps[i] = new SqliteParameter("@p" + i));
                foreach (object[] row in rows)
                {
                    for (int i = 0; i < ps.Length; i++) ps[i].Value = i < row.Length && row[i] != null ? row[i] : DBNull.Value;
                    cmd.ExecuteNonQuery();
                }
                tx.Commit();
            }
        }

        /// <summary>Jet's rules for column names: '.' becomes '#', empty names are F1, F2..., duplicates get a number.</summary>
        internal static List<string> ColumnNames(IList<string> proposed)
        {
            var result = new List<string>();
            var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < proposed.Count; i++)
            {
                string n = (proposed[i] ?? string.Empty).Trim().Replace('.', '#');
                if (n.Length == 0) n = "F" + (i + 1);
                string u = n;
                for (int k = 1; !used.Add(u); k++) u = n + k;
                result.Add(u);
            }
            return result;
        }

        #endregion

        #region connection string and folders

        static string Value(DbConnectionStringBuilder cs, string key)
        {
            object v;
            return cs.TryGetValue(key, out v) && v != null ? v.ToString().Trim() : string.Empty;
        }

        static string Value(Dictionary<string, string> d, string key)
        {
            string v;
            return d.TryGetValue(key, out v) ? v : string.Empty;
        }

        /// <summary>"text;HDR=Yes" or "Excel 8.0;HDR=No;IMEX=1"; the first item is kept under the key "".</summary>
        static Dictionary<string, string> ParseExtended(string ext)
        {
            var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string[] parts = ext.Split(';');
            for (int i = 0; i < parts.Length; i++)
            {
                string p = parts[i].Trim();
                int eq = p.IndexOf('=');
                if (i == 0 && eq < 0) d[""] = p;
                else if (eq > 0) d[p.Substring(0, eq).Trim()] = p.Substring(eq + 1).Trim();
            }
            return d;
        }

        static void RequireSqliteFile(string path)
        {
            if (!File.Exists(path)) throw new FileNotFoundException("Could not find file '" + path + "'.", path);
            var head = new byte[16];
            int n;
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) n = fs.Read(head, 0, 16);
            if (n > 0 && Encoding.ASCII.GetString(head, 0, n) != "SQLite format 3\0")
                throw new InvalidOperationException("'" + path + "' is not a SQLite database; the OLE DB stand-in reads Access and SQL Server data from SQLite files only.");
        }

        /// <summary>The folder of SQL Server databases: a subfolder named after the server if there is one, else the base folder.</summary>
        internal static string ServerFolder(string server)
        {
            string dir = Environment.GetEnvironmentVariable(SqlServerDirSetting);
            if (string.IsNullOrEmpty(dir))
            {
                try { dir = ConfigurationManager.AppSettings[SqlServerDirSetting]; }
                catch (ConfigurationException) { dir = null; }
            }
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".latticenavigator", "sqlserver");
            if (!string.IsNullOrEmpty(server))
            {
                var sb = new StringBuilder();
                foreach (char ch in server.Trim())
                    sb.Append(Path.GetInvalidFileNameChars().Contains(ch) || ch == '\\' || ch == '/' || ch == ':' ? '_' : ch);
                string sub = Path.Combine(dir, sb.ToString());
                if (sb.Length > 0 && sb.ToString().Trim('.').Length > 0 && Directory.Exists(sub)) return sub;
            }
            return dir;
        }

        static string CatalogFile(string folder, string database)
        {
            if (string.IsNullOrEmpty(database) || !Directory.Exists(folder)) return null;
            foreach (string f in Directory.GetFiles(folder))
            {
                string ext = Path.GetExtension(f).ToLowerInvariant();
                if (CatalogExtensions.Contains(ext) && Path.GetFileNameWithoutExtension(f).Equals(database, StringComparison.OrdinalIgnoreCase))
                    return f;
            }
            return null;
        }

        #endregion
    }

    /// <summary>An OLE DB type code (the int of OleDbType), its .NET type and its character length (-1 if none).</summary>
    internal struct JetType
    {
        public int Code;
        public Type ClrType;
        public long Length;

        public const long MemoLength = 1073741823;

        JetType(OleDbType code, Type type, long length)
        {
            Code = (int)code;
            ClrType = type;
            Length = length;
        }

        /// <summary>Maps a SQLite declared type (also the ones the loaders write) to an OLE DB type.</summary>
        public static JetType FromDeclared(string declared)
        {
            string d = (declared ?? string.Empty).Trim().ToUpperInvariant();
            long length = -1;
            int p = d.IndexOf('(');
            if (p >= 0)
            {
                long.TryParse(d.Substring(p + 1).TrimEnd(')', ' ').Split(',')[0].Trim(), out length);
                if (length <= 0) length = -1;
                d = d.Substring(0, p).Trim();
            }
            switch (d)
            {
                case "BIGINT": case "INTEGER": case "INT8": case "UNSIGNED BIG INT":
                    return new JetType(OleDbType.BigInt, typeof(long), -1);
                case "INT": case "LONG": case "MEDIUMINT": case "COUNTER": case "AUTOINCREMENT": case "INT4":
                    return new JetType(OleDbType.Integer, typeof(int), -1);
                case "SMALLINT": case "SHORT": case "INT2":
                    return new JetType(OleDbType.SmallInt, typeof(short), -1);
                case "TINYINT": case "BYTE":
                    return new JetType(OleDbType.UnsignedTinyInt, typeof(byte), -1);
                case "BIT": case "BOOL": case "BOOLEAN": case "YESNO": case "LOGICAL":
                    return new JetType(OleDbType.Boolean, typeof(bool), -1);
                case "REAL": case "FLOAT": case "DOUBLE": case "DOUBLE PRECISION":
                    return new JetType(OleDbType.Double, typeof(double), -1);
                case "SINGLE":
                    return new JetType(OleDbType.Single, typeof(float), -1);
                case "MONEY": case "SMALLMONEY": case "CURRENCY":
                    return new JetType(OleDbType.Currency, typeof(decimal), -1);
                case "DECIMAL": case "NUMERIC":
                    return new JetType(OleDbType.Numeric, typeof(decimal), -1);
                case "DATE": case "TIME": case "DATETIME": case "DATETIME2": case "SMALLDATETIME": case "TIMESTAMP":
                    return new JetType(OleDbType.Date, typeof(DateTime), -1);
                case "GUID": case "UNIQUEIDENTIFIER":
                    return new JetType(OleDbType.Guid, typeof(Guid), -1);
                case "BLOB": case "BINARY": case "VARBINARY": case "IMAGE": case "OLEOBJECT": case "GENERAL":
                    return new JetType(OleDbType.Binary, typeof(byte[]), length);
            }
            if (d.Contains("INT")) return new JetType(OleDbType.BigInt, typeof(long), -1);
            if (d.Contains("BLOB")) return new JetType(OleDbType.Binary, typeof(byte[]), -1);
            if (d.Contains("REAL") || d.Contains("FLOA") || d.Contains("DOUB")) return new JetType(OleDbType.Double, typeof(double), -1);
            // Text, including untyped columns: its declared length, else as long as a memo.
            return new JetType(OleDbType.WChar, typeof(string), length > 0 ? length : MemoLength);
        }
    }
}
