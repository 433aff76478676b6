// Stand-in for the OLE DB providers (Jet 4.0 text driver part), handing on to SQLite: reads a
// CSV / text file as the schema.ini beside it says (the keys CSVSettings writes: ColNameHeader,
// Format=CSVDelimited|TabDelimited|Delimited(x)|FixedLength, CharacterSet, DateTimeFormat,
// DecimalSymbol, MaxScanRows, ColN="Name" Type [Width n]) and loads it into a SQLite table.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetText
    {
        static readonly string[] Extensions = { ".csv", ".txt", ".tab", ".asc" };

        sealed class Spec
        {
            public bool Header;
            public char Delimiter = ',';
            public bool Fixed;
            public string CharSet = "ANSI";
            public int MaxScan = 25;
            public string DecimalSymbol = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            public string[] DateFormats;
            public readonly List<ColDef> Cols = new List<ColDef>();
        }

        sealed class ColDef
        {
            public string Name;
            public string Type;
            public int Width;
        }

        /// <summary>The text files of a folder (names only), the tables of a Jet text source.</summary>
        public static List<string> Files(string folder)
        {
            return Directory.GetFiles(folder)
                .Where(f => Extensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .Select(Path.GetFileName).OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>Jet names the table of "data.csv" "data#csv".</summary>
        public static string TableName(string fileName)
        {
            return fileName.Replace('.', '#');
        }

        /// <summary>
        /// The file is read once, whole, and its rows are copied into a SQLite table. An INSERT run
        /// later goes only into that table and is gone after Close. The Jet text driver instead
        /// appends inserted rows to the file itself.
        /// </summary>
        public static void Load(SqliteConnection db, string folder, string fileName, string table, bool header)
        {
            Spec spec = ReadSchemaIni(folder, fileName, header);
            string text = Decode(File.ReadAllBytes(Path.Combine(folder, fileName)), spec.CharSet);
            List<string[]> records = spec.Fixed ? SplitFixed(text, spec.Cols) : SplitDelimited(text, spec.Delimiter);
            string[] head = null;
            if (spec.Header && records.Count > 0)
            {
                head = records[0];
                records.RemoveAt(0);
            }

            int count = Math.Max(spec.Cols.Count, head == null ? 0 : head.Length);
            foreach (string[] r in records) count = Math.Max(count, r.Length);
            if (count == 0) count = 1; // an empty file still has one column, F1
            var proposed = new List<string>();
            var types = new List<string>();
            for (int i = 0; i < count; i++)
            {
                ColDef def = i < spec.Cols.Count ? spec.Cols[i] : null;
                proposed.Add(def != null && !string.IsNullOrEmpty(def.Name) ? def.Name : head != null && i < head.Length ? head[i] : null);
                types.Add(def != null && def.Type != null ? Declared(def, records, i) : Infer(records, i, spec));
            }

            var rows = records.Select(r =>
            {
                var row = new object[count];
                for (int i = 0; i < r.Length; i++) row[i] = ToValue(r[i], types[i], spec);
                return row;
            });
            OleDbConnection.CreateTable(db, table, OleDbConnection.ColumnNames(proposed), types, rows);
        }

        #region schema.ini

        static Spec ReadSchemaIni(string folder, string fileName, bool header)
        {
            var spec = new Spec { Header = header };
            string ini = Directory.GetFiles(folder).FirstOrDefault(f => Path.GetFileName(f).Equals("schema.ini", StringComparison.OrdinalIgnoreCase));
            if (ini == null) return spec;
            bool inSection = false;
            foreach (string line in File.ReadAllLines(ini, Encoding.Default))
            {
                string t = line.Trim();
                if (t.StartsWith("[") && t.EndsWith("]"))
                {
                    inSection = t.Substring(1, t.Length - 2).Trim().Equals(fileName, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                int eq = t.IndexOf('=');
                if (!inSection || eq <= 0 || t.StartsWith(";")) continue;
                string key = t.Substring(0, eq).Trim().ToLowerInvariant(), val = t.Substring(eq + 1).Trim();
                int colNo;
                // Only these schema.ini keys, plus ColN, have any effect; others such as
                // TextDelimiter are skipped. A quoted field therefore always uses '"', whatever
                // schema.ini says.
                switch (key)
                {
                    case "colnameheader": spec.Header = val.Equals("true", StringComparison.OrdinalIgnoreCase); break;
                    case "characterset": case "charset": spec.CharSet = val; break;
                    case "maxscanrows": int.TryParse(val, out spec.MaxScan); break;
                    case "decimalsymbol": if (val.Length > 0) spec.DecimalSymbol = val; break;
                    case "datetimeformat": if (val.Length > 0) spec.DateFormats = DotNetDateFormats(val); break;
                    case "format":
                        string f = val.ToLowerInvariant();
                        if (f == "tabdelimited") spec.Delimiter = '\t';
                        else if (f == "csvdelimited") spec.Delimiter = ',';
                        else if (f == "fixedlength") spec.Fixed = true;
                        else if (f.StartsWith("delimited(") && val.Length > 11 && val.EndsWith(")")) spec.Delimiter = val[10];
                        break;
                    default:
                        if (key.StartsWith("col") && int.TryParse(key.Substring(3), out colNo) && colNo > 0 && colNo < 10000)
                        {
                            while (spec.Cols.Count < colNo) spec.Cols.Add(new ColDef());
                            ParseColumn(val, spec.Cols[colNo - 1]);
                        }
                        break;
                }
            }
            return spec;
        }

        /// <summary>"Name" Text Width 10, or Name Long.</summary>
        static void ParseColumn(string val, ColDef def)
        {
            string rest;
            if (val.StartsWith("\""))
            {
                int end = val.IndexOf('"', 1);
                if (end < 0) end = val.Length;
                def.Name = val.Substring(1, end - 1);
                rest = end < val.Length ? val.Substring(end + 1) : string.Empty;
            }
            else
            {
                int sp = val.IndexOfAny(new[] { ' ', '\t' });
                def.Name = sp < 0 ? val : val.Substring(0, sp);
                rest = sp < 0 ? string.Empty : val.Substring(sp);
            }
            string[] tokens = rest.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length > 0) def.Type = tokens[0];
            for (int i = 1; i + 1 < tokens.Length; i++)
                if (tokens[i].Equals("width", StringComparison.OrdinalIgnoreCase)) int.TryParse(tokens[i + 1], out def.Width);
        }

        /// <summary>Jet's date format (d, m month, y, h, n minutes, s) as .NET ParseExact formats.</summary>
        static string[] DotNetDateFormats(string jet)
        {
            var sb = new StringBuilder();
            foreach (char c in jet)
            {
                switch (char.ToLowerInvariant(c))
                {
                    case 'd': sb.Append('d'); break;
                    case 'm': sb.Append('M'); break;
                    case 'y': sb.Append('y'); break;
                    case 'h': sb.Append('H'); break;
                    case 'n': sb.Append('m'); break;
                    case 's': sb.Append('s'); break;
                    default: sb.Append('\\').Append(c); break;
                }
            }
            string f = sb.ToString().Replace("dd", "d").Replace("MM", "M");
            string other = f.Contains("yyyy") ? f.Replace("yyyy", "yy") : f.Replace("yy", "yyyy");
            var list = new List<string>();
            foreach (string x in new[] { f, other })
                list.AddRange(new[] { x, x + " H:mm:ss", x + " H:mm" });
            return list.ToArray();
        }

        #endregion

        #region reading the file

        static string Decode(byte[] b, string charSet)
        {
            if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) return Encoding.UTF8.GetString(b, 3, b.Length - 3);
            if (b.Length >= 2 && b[0] == 0xFF && b[1] == 0xFE) return Encoding.Unicode.GetString(b, 2, b.Length - 2);
            if (b.Length >= 2 && b[0] == 0xFE && b[1] == 0xFF) return Encoding.BigEndianUnicode.GetString(b, 2, b.Length - 2);
            string cs = (charSet ?? string.Empty).Trim().ToUpperInvariant();
            if (cs == "UNICODE") return Encoding.Unicode.GetString(b);
            // Files made on this machine are usually UTF-8; a file that is valid UTF-8 is read so.
            try { return new UTF8Encoding(false, true).GetString(b); }
            catch (ArgumentException) { }
            // Jet decodes by CharacterSet, which is ANSI by default, and does not detect UTF-8 on
            // its own. Here a file that is valid UTF-8 and has no byte order mark is read as UTF-8
            // unless CharacterSet is UNICODE, so ANSI, OEM or a code page number only applies to
            // other files.
            TextInfo ti = CultureInfo.CurrentCulture.TextInfo;
            int cp;
            if (!int.TryParse(cs, out cp)) cp = cs == "OEM" ? ti.OEMCodePage : ti.ANSICodePage;
            Encoding enc;
            try { enc = Encoding.GetEncoding(cp); }
            catch (Exception) { enc = Encoding.GetEncoding(28591); }
            return enc.GetString(b);
        }

        /// <summary>Delimited records; '"' quotes a field ("" inside is a quote), unquoted fields are trimmed of spaces.</summary>
        static List<string[]> SplitDelimited(string t, char delim)
        {
            var rows = new List<string[]>();
            var row = new List<string>();
            var sb = new StringBuilder();
            bool quoted = false, wasQuoted = false;
            Action endField = () =>
            {
                row.Add(wasQuoted ? sb.ToString() : sb.ToString().Trim(' '));
                sb.Clear();
                wasQuoted = false;
            };
            for (int i = 0; i < t.Length; i++)
            {
                char c = t[i];
                if (quoted)
                {
                    if (c != '"') sb.Append(c);
                    else if (i + 1 < t.Length && t[i + 1] == '"') { sb.Append('"'); i++; }
                    else quoted = false;
                }
                else if (c == '"' && sb.ToString().Trim(' ').Length == 0 && !wasQuoted)
                {
                    sb.Clear();
                    quoted = wasQuoted = true;
                }
                else if (c == delim) endField();
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < t.Length && t[i + 1] == '\n') i++;
                    if (row.Count == 0 && sb.Length == 0 && !wasQuoted) continue; // empty line
                    endField();
                    rows.Add(row.ToArray());
                    row.Clear();
                }
                else sb.Append(c);
            }
            if (row.Count > 0 || sb.Length > 0 || wasQuoted)
            {
                endField();
                rows.Add(row.ToArray());
            }
            return rows;
        }

        static List<string[]> SplitFixed(string t, List<ColDef> cols)
        {
            if (cols.Count == 0 || cols.Any(c => c.Width <= 0))
                throw new InvalidOperationException("FixedLength format needs a Width for every column in schema.ini.");
            var rows = new List<string[]>();
            foreach (string line in t.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None))
            {
                if (line.Trim().Length == 0) continue;
                var row = new string[cols.Count];
                int pos = 0;
                for (int i = 0; i < cols.Count; i++)
                {
                    row[i] = pos < line.Length ? line.Substring(pos, Math.Min(cols[i].Width, line.Length - pos)).Trim() : string.Empty;
                    pos += cols[i].Width;
                }
                rows.Add(row);
            }
            return rows;
        }

        #endregion

        #region column types and values

        /// <summary>The SQLite declared type for a schema.ini type name (Jet's and the ODBC ones).</summary>
        static string Declared(ColDef def, List<string[]> records, int col)
        {
            switch (def.Type.ToLowerInvariant())
            {
                case "long": case "integer": return "INT";
                case "short": return "SMALLINT";
                case "byte": return "TINYINT";
                case "double": case "float": return "DOUBLE";
                case "single": return "SINGLE";
                case "currency": return "CURRENCY";
                case "decimal": return "DECIMAL";
                case "bit": case "boolean": return "BIT";
                case "datetime": case "date": return "DATETIME";
                case "memo": case "longchar": return "NTEXT";
                default: return TextType(records, col, def.Width);
            }
        }

        /// <summary>Text of width 255 (or the given width); longer values make it a memo.</summary>
        static string TextType(List<string[]> records, int col, int width)
        {
            int len = width > 0 ? width : 255;
            int max = 0;
            foreach (string[] r in records)
                if (col < r.Length && r[col] != null) max = Math.Max(max, r[col].Length);
            if (max > len) len = max <= 255 ? 255 : -1;
            return len < 0 ? "NTEXT" : "NVARCHAR(" + len + ")";
        }

        /// <summary>Jet guesses a type from the first MaxScanRows rows (0 = all): Long, Double, DateTime or Text.</summary>
        static string Infer(List<string[]> records, int col, Spec spec)
        {
            var values = records.Take(spec.MaxScan > 0 ? spec.MaxScan : int.MaxValue)
                .Select(r => col < r.Length ? r[col] : null).Where(v => !string.IsNullOrEmpty(v)).ToList();
            if (values.Count > 0)
            {
                foreach (string type in new[] { "INT", "DOUBLE", "DATETIME" })
                    if (values.All(v => ToValue(v, type, spec) != null)) return type;
            }
            return TextType(records, col, 0);
        }

        /// <summary>A field as the column's type; null (NULL) when empty or not of that type, as Jet does.</summary>
        static object ToValue(string v, string type, Spec spec)
        {
            if (string.IsNullOrEmpty(v)) return null;
            string t = v.Trim();
            switch (type)
            {
                case "INT": case "SMALLINT": case "TINYINT":
                    long l;
                    if (!long.TryParse(t, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return null;
                    long min = type == "INT" ? int.MinValue : type == "SMALLINT" ? short.MinValue : byte.MinValue;
                    long max = type == "INT" ? int.MaxValue : type == "SMALLINT" ? short.MaxValue : byte.MaxValue;
                    return l < min || l > max ? null : (object)l;
                case "DOUBLE": case "SINGLE": case "CURRENCY": case "DECIMAL":
                    if (spec.DecimalSymbol != ".") t = t.Replace(spec.DecimalSymbol, ".");
                    double d;
                    return double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (object)d : null;
                case "BIT":
                    switch (t.ToLowerInvariant())
                    {
                        case "true": case "yes": case "on": case "1": case "-1": return true;
                        case "false": case "no": case "off": case "0": return false;
                    }
                    return null;
                case "DATETIME":
                    DateTime dt;
                    if (spec.DateFormats != null && DateTime.TryParseExact(t, spec.DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out dt))
                        return dt;
                    if (spec.DateFormats == null && DateTime.TryParse(t, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out dt))
                        return dt;
                    return DateTime.TryParseExact(t, new[] { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss" },
                        CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) ? (object)dt : null;
                default:
                    return v;
            }
        }

        #endregion
    }
}
