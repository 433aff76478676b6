// Stand-in for the OLE DB providers (Jet 4.0 Excel 8.0 part), handing on to SQLite: reads the
// workbook (.xls or .xlsx) with ExcelDataReader and loads each sheet's used range into a SQLite
// table named as Jet names it ("Sheet1$", or "'My Sheet$'" when the name needs quoting).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ExcelDataReader;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetExcel
    {
        public static void Load(SqliteConnection db, string path, bool header, bool imex)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    var cells = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++) row[i] = Cell(reader.GetValue(i));
                        cells.Add(row);
                    }
                    LoadSheet(db, TableName(reader.Name), cells, header, imex);
                } while (reader.NextResult());
            }
        }

        static string TableName(string sheet)
        {
            bool plain = sheet.All(c => char.IsLetterOrDigit(c) || c == '_');
            return plain ? sheet + "$" : "'" + sheet + "$'";
        }

        /// <summary>Numbers as double, times as dates, empty text as no value.</summary>
        static object Cell(object v)
        {
            if (v == null || v is DBNull) return null;
            if (v is string) return ((string)v).Length == 0 ? null : v;
            if (v is TimeSpan) return new DateTime(1899, 12, 30) + (TimeSpan)v;
            if (v is DateTime || v is bool) return v;
            if (v is IConvertible) return System.Convert.ToDouble(v, CultureInfo.InvariantCulture);
            return v.ToString();
        }

        static string Kind(object v)
        {
            return v is double ? "DOUBLE" : v is DateTime ? "DATETIME" : v is bool ? "BIT" : "TEXT";
        }

        static void LoadSheet(SqliteConnection db, string table, List<object[]> cells, bool header, bool imex)
        {
            // The used range: from the first to the last row and column holding a value.
            int top = cells.FindIndex(r => r.Any(c => c != null)), bottom = cells.FindLastIndex(r => r.Any(c => c != null));
            int left = int.MaxValue, right = -1;
            foreach (object[] r in cells)
                for (int i = 0; i < r.Length; i++)
                    if (r[i] != null) { left = Math.Min(left, i); right = Math.Max(right, i); }
            if (top < 0)
            {
                OleDbConnection.CreateTable(db, table, new[] { "F1" }, new[] { "NVARCHAR(255)" }, new object[0][]);
                return;
            }
            int width = right - left + 1;
            Func<int, int, object> at = (row, col) => cells[row].Length > left + col ? cells[row][left + col] : null;

            var proposed = new List<string>();
            for (int c = 0; c < width; c++)
                proposed.Add(header ? System.Convert.ToString(at(top, c), CultureInfo.CurrentCulture) : null);
            int first = header ? top + 1 : top;

            var types = new string[width];
            for (int c = 0; c < width; c++)
            {
                var kinds = new Dictionary<string, int>();
                // Every data row is scanned to pick the column type here, unlike the Jet Excel
                // provider, which by default samples only the first eight rows (the TypeGuessRows
                // setting) and may then read later values of another kind as NULL.
                for (int r = first; r <= bottom; r++)
                {
                    object v = at(r, c);
                    if (v == null) continue;
                    int n;
                    kinds.TryGetValue(Kind(v), out n);
                    kinds[Kind(v)] = n + 1;
                }
                // One kind of value gives that type; with IMEX=1 mixed columns are text, otherwise
                // the majority type wins and the other cells read as NULL.
                string type = "TEXT";
                if (kinds.Count == 1) type = kinds.Keys.First();
                else if (kinds.Count > 1 && !imex)
                {
                    var sorted = kinds.OrderByDescending(k => k.Value).ToList();
                    if (sorted[0].Value > sorted[1].Value) type = sorted[0].Key;
                }
                types[c] = type;
            }

            var rows = new List<object[]>();
            for (int r = first; r <= bottom; r++)
            {
                var row = new object[width];
                for (int c = 0; c < width; c++)
                {
                    object v = at(r, c);
                    if (v == null) continue;
                    row[c] = types[c] == "TEXT" ? System.Convert.ToString(v, CultureInfo.CurrentCulture) : Kind(v) == types[c] ? v : null;
                }
                rows.Add(row);
            }
            var declared = new string[width];
            for (int c = 0; c < width; c++)
                declared[c] = types[c] != "TEXT" ? types[c] : rows.Any(r => r[c] is string && ((string)r[c]).Length > 255) ? "NTEXT" : "NVARCHAR(255)";
            OleDbConnection.CreateTable(db, table, OleDbConnection.ColumnNames(proposed), declared, rows);
        }
    }
}
