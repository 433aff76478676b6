// Stand-in for the OLE DB providers' command, handing on to SQLite (Mono.Data.Sqlite). The Jet and
// T-SQL forms LANRERIA's providers send are rewritten for SQLite by JetSql below.
using System.Collections.Generic;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand() { }

        public OleDbCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; } = CommandType.Text;
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        /// <summary>The SQLite command for CommandText, with the parameters bound (see OleDbParameter.cs).</summary>
        SqliteCommand CreateSqlite(string caller)
        {
            if (Connection == null) throw new InvalidOperationException(caller + ": Connection property has not been initialized.");
            if (CommandType != CommandType.Text) throw new NotSupportedException("Only CommandType.Text is supported.");
            var cmd = new SqliteCommand(Connection.PrepareSql(CommandText ?? string.Empty), Connection.Db);
            if (Transaction != null) cmd.Transaction = Transaction.Inner;
            Parameters.BindTo(cmd);
            return cmd;
        }

        /// <summary>Runs a statement (DDL, INSERT ...) and returns the number of rows it changed.</summary>
        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = CreateSqlite("ExecuteNonQuery"))
                return cmd.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            var cmd = CreateSqlite("ExecuteReader");
            try
            {
                return new OleDbDataReader(cmd, cmd.ExecuteReader());
            }
            catch
            {
                cmd.Dispose();
                throw;
            }
        }

        /// <summary>The first column of the first row, or null when there is no row.</summary>
        public object ExecuteScalar()
        {
            using (OleDbDataReader r = ExecuteReader())
                return r.Read() ? r.GetValue(0) : null;
        }

        public void Dispose() { }
    }

    /// <summary>
    /// Rewrites Jet / T-SQL for SQLite: SELECT [DISTINCT] TOP n ... becomes ... LIMIT n at the end
    /// of the same SELECT (also inside derived tables); unbracketed Jet table names with '#'
    /// (data#csv) are bracketed; a bracketed name holding "]]" becomes a "quoted" name; for SQL
    /// Server the dbo schema is dropped ([dbo.T], [dbo].[T], dbo.T all become the table T) and the
    /// type nvarchar(max) (varchar, varbinary) loses its "(max)".
    /// Derived tables "(...) alias" / "(...) AS alias" and [bracketed names] run on SQLite as they are.
    /// </summary>
    internal static class JetSql
    {
        enum K { Word, Bracket, Quoted, Space, Punct }

        struct Tok
        {
            public K Kind;
            public string Text;
            public Tok(K kind, string text) { Kind = kind; Text = text; }
        }

        /// <param name="files">the folder's files for a text source, whose unbracketed name.ext stands for that file (as in Jet); else null</param>
        public static string Translate(string sql, bool sqlServer, List<string> files)
        {
            List<Tok> toks = Tokenize(sql);
            for (int i = 0; i < toks.Count; i++)
            {
                Tok t = toks[i];
                bool dotFollows = i + 1 < toks.Count && toks[i + 1].Text == ".";
                if (t.Kind == K.Bracket)
                {
                    string inner = t.Text.Substring(1, t.Text.Length - 2).Replace("]]", "]");
                    if (sqlServer && inner.Equals("dbo", StringComparison.OrdinalIgnoreCase) && dotFollows)
                    {
                        toks.RemoveRange(i--, 2);
                        continue;
                    }
                    if (sqlServer && inner.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) inner = inner.Substring(4);
                    toks[i] = new Tok(K.Bracket, inner.Contains("]") ? "\"" + inner.Replace("\"", "\"\"") + "\"" : "[" + inner + "]");
                }
                else if (t.Kind == K.Word)
                {
                    if (sqlServer && t.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && dotFollows)
                    {
                        toks.RemoveRange(i--, 2);
                        continue;
                    }
                    if (t.Text.IndexOf('#') > 0) toks[i] = new Tok(K.Bracket, "[" + t.Text + "]");
                    if (files != null && dotFollows && i + 2 < toks.Count && toks[i + 2].Kind == K.Word
                        && files.Exists(f => f.Equals(t.Text + "." + toks[i + 2].Text, StringComparison.OrdinalIgnoreCase)))
                    {
                        toks[i] = new Tok(K.Bracket, "[" + t.Text + "." + toks[i + 2].Text + "]");
                        toks.RemoveRange(i + 1, 2);
                    }
                    if (sqlServer && Is(t, "max") && i >= 2 && toks[i - 1].Text == "(" && i + 1 < toks.Count && toks[i + 1].Text == ")"
                        && toks[i - 2].Kind == K.Word && (toks[i - 2].Text.EndsWith("char", StringComparison.OrdinalIgnoreCase)
                                                          || toks[i - 2].Text.EndsWith("binary", StringComparison.OrdinalIgnoreCase)))
                    {
                        toks.RemoveRange(i - 1, 3); // nvarchar(max) -> nvarchar: SQLite wants a number there
                        i -= 2;
                        continue;
                    }
                }
            }

            var sb = new StringBuilder();
            var limits = new Stack<KeyValuePair<int, string>>(); // (paren depth of the SELECT, n)
            int depth = 0;
            for (int i = 0; i < toks.Count; i++)
            {
                Tok t = toks[i];
                if (t.Kind == K.Word && t.Text.Equals("SELECT", StringComparison.OrdinalIgnoreCase))
                {
                    sb.Append(t.Text);
                    int j = Next(toks, i);
                    if (j < toks.Count && (Is(toks[j], "DISTINCT") || Is(toks[j], "ALL")))
                    {
                        for (i++; i <= j; i++) sb.Append(toks[i].Text);
                        i--;
                        j = Next(toks, j);
                    }
                    int n = Next(toks, j);
                    string count = null;
                    int end = n;
                    if (j < toks.Count && Is(toks[j], "TOP") && n < toks.Count)
                    {
                        if (IsNumber(toks[n])) count = toks[n].Text;
                        else if (toks[n].Text == "(" && Next(toks, n) < toks.Count && IsNumber(toks[Next(toks, n)])
                                 && Next(toks, Next(toks, n)) < toks.Count && toks[Next(toks, Next(toks, n))].Text == ")")
                        {
                            count = toks[Next(toks, n)].Text;
                            end = Next(toks, Next(toks, n));
                        }
                    }
                    if (count != null)
                    {
                        limits.Push(new KeyValuePair<int, string>(depth, count));
                        i = end; // drop "TOP n"; the space before it stays
                    }
                    continue;
                }
                if (t.Text == "(") depth++;
                else if (t.Text == ")")
                {
                    while (limits.Count > 0 && limits.Peek().Key == depth) sb.Append(" LIMIT ").Append(limits.Pop().Value);
                    depth--;
                }
                sb.Append(t.Text);
            }
            if (limits.Count == 0) return sb.ToString();
            string s = sb.ToString().TrimEnd();
            bool semicolon = s.EndsWith(";");
            if (semicolon) s = s.Substring(0, s.Length - 1).TrimEnd();
            while (limits.Count > 0) s += " LIMIT " + limits.Pop().Value;
            return semicolon ? s + ";" : s;
        }

        static bool Is(Tok t, string word)
        {
            return t.Kind == K.Word && t.Text.Equals(word, StringComparison.OrdinalIgnoreCase);
        }

        static bool IsNumber(Tok t)
        {
            int n;
            return t.Kind == K.Word && int.TryParse(t.Text, out n) && n >= 0;
        }

        /// <summary>Index of the next token that is not white space or a comment.</summary>
        static int Next(List<Tok> toks, int i)
        {
            for (i++; i < toks.Count && toks[i].Kind == K.Space; i++) { }
            return i;
        }

        static List<Tok> Tokenize(string s)
        {
            var list = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int start = i;
                K kind;
                if (char.IsWhiteSpace(c))
                {
                    while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                    kind = K.Space;
                }
                else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
                {
                    while (i < s.Length && s[i] != '\n') i++;
                    kind = K.Space;
                }
                else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? s.Length : e + 2;
                    kind = K.Space;
                }
                else if (c == '[')
                {
                    // "]]" inside a bracketed name stands for ']'
                    for (i++; i < s.Length; i++)
                        if (s[i] == ']') { if (i + 1 < s.Length && s[i + 1] == ']') i++; else break; }
                    i = Math.Min(i + 1, s.Length);
                    kind = K.Bracket;
                }
                else if (c == '\'' || c == '"' || c == '`')
                {
                    for (i++; i < s.Length; i++)
                        if (s[i] == c) { if (i + 1 < s.Length && s[i + 1] == c) i++; else break; }
                    i = Math.Min(i + 1, s.Length);
                    kind = K.Quoted;
                }
                else if (IsWordChar(c))
                {
                    while (i < s.Length && IsWordChar(s[i])) i++;
                    kind = K.Word;
                }
                else
                {
                    i++;
                    kind = K.Punct;
                }
                if (kind == K.Bracket && (i - start < 2 || s[i - 1] != ']')) kind = K.Punct; // unclosed: leave as it is
                list.Add(new Tok(kind, s.Substring(start, i - start)));
            }
            return list;
        }

        static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#' || c == '@' || c > 127;
        }
    }
}
