// Stand-in for the OLE DB providers' data reader, handing on to SQLite (Mono.Data.Sqlite). Each
// column gets the .NET type of its OLE DB type (from the SQLite declared type, see JetType), and
// values are returned as that type (NULL when a stored value does not convert, as Jet does).
using System.Collections;
using System.Data.Common;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        readonly SqliteCommand m_Command;
        readonly SqliteDataReader m_Reader;
        readonly JetType[] m_Types;
        bool m_Closed;

        internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            m_Command = command;
            m_Reader = reader;
            m_Types = new JetType[reader.FieldCount];
            for (int i = 0; i < m_Types.Length; i++)
            {
                string declared = reader.GetDataTypeName(i);
                if (string.IsNullOrEmpty(declared))
                {
                    // An expression (COUNT(*), a || b ...): the type of the first row's value.
                    Type t = reader.GetFieldType(i);
                    declared = t == typeof(long) ? "BIGINT" : t == typeof(double) ? "DOUBLE" : t == typeof(byte[]) ? "BLOB" : "TEXT";
                }
                m_Types[i] = JetType.FromDeclared(declared);
            }
        }

        public override int FieldCount { get { return m_Types.Length; } }
        public override bool HasRows { get { return m_Reader.HasRows; } }
        public override bool IsClosed { get { return m_Closed; } }
        /// <summary>
        /// RecordsAffected is fixed at -1 in this stub, while the real OleDbDataReader reports the
        /// number of rows changed by an INSERT, UPDATE or DELETE.
        /// </summary>
        public override int RecordsAffected { get { return -1; } }
        public override int Depth { get { return 0; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override bool Read() { return m_Reader.Read(); }
        /// <summary>
        /// NextResult always returns false here, so a command with several result sets shows only
        /// its first one, unlike the real reader, which moves on to the next set.
        /// </summary>
        public override bool NextResult() { return false; }

        public override void Close()
        {
            if (m_Closed) return;
            m_Closed = true;
            m_Reader.Dispose();
            m_Command.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public override string GetName(int ordinal) { return m_Reader.GetName(ordinal); }
        public override int GetOrdinal(string name) { return m_Reader.GetOrdinal(name); }
        public override Type GetFieldType(int ordinal) { return m_Types[ordinal].ClrType; }
        public override string GetDataTypeName(int ordinal) { return ((OleDbType)m_Types[ordinal].Code).ToString(); }
        public override bool IsDBNull(int ordinal) { return GetValue(ordinal) is DBNull; }

        public override object GetValue(int ordinal)
        {
            if (m_Reader.IsDBNull(ordinal)) return DBNull.Value;
            object raw;
            try { raw = m_Reader.GetValue(ordinal); }
            catch (Exception) { raw = m_Reader.GetString(ordinal); } // a value that does not fit its declared type
            return Coerce(raw, m_Types[ordinal].ClrType);
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override bool GetBoolean(int ordinal) { return (bool)GetValue(ordinal); }
        public override byte GetByte(int ordinal) { return (byte)GetValue(ordinal); }
        public override char GetChar(int ordinal) { return GetString(ordinal)[0]; }
        public override DateTime GetDateTime(int ordinal) { return (DateTime)GetValue(ordinal); }
        public override decimal GetDecimal(int ordinal) { return (decimal)GetValue(ordinal); }
        public override double GetDouble(int ordinal) { return (double)GetValue(ordinal); }
        public override float GetFloat(int ordinal) { return (float)GetValue(ordinal); }
        public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
        public override short GetInt16(int ordinal) { return (short)GetValue(ordinal); }
        public override int GetInt32(int ordinal) { return (int)GetValue(ordinal); }
        public override long GetInt64(int ordinal) { return (long)GetValue(ordinal); }
        public override string GetString(int ordinal) { return (string)GetValue(ordinal); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var data = (byte[])GetValue(ordinal);
            if (buffer == null) return data.Length;
            int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string data = GetString(ordinal);
            if (buffer == null) return data.Length;
            int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            data.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        /// <summary>ColumnName, ColumnOrdinal, ColumnSize, DataType, ProviderType (OLE DB type code), AllowDBNull...</summary>
        public override DataTable GetSchemaTable()
        {
            var dt = new DataTable("SchemaTable");
            dt.Locale = CultureInfo.InvariantCulture;
            dt.Columns.Add("ColumnName", typeof(string));
            dt.Columns.Add("ColumnOrdinal", typeof(int));
            dt.Columns.Add("ColumnSize", typeof(int));
            dt.Columns.Add("NumericPrecision", typeof(short));
            dt.Columns.Add("NumericScale", typeof(short));
            dt.Columns.Add("DataType", typeof(Type));
            dt.Columns.Add("ProviderType", typeof(int));
            dt.Columns.Add("IsLong", typeof(bool));
            dt.Columns.Add("AllowDBNull", typeof(bool));
            dt.Columns.Add("IsReadOnly", typeof(bool));
            dt.Columns.Add("IsUnique", typeof(bool));
            dt.Columns.Add("IsKey", typeof(bool));
            dt.Columns.Add("IsAutoIncrement", typeof(bool));
            for (int i = 0; i < FieldCount; i++)
            {
                JetType t = m_Types[i];
                int size = t.Length > 0 ? (int)Math.Min(t.Length, int.MaxValue) : -1;
                // Every column gets AllowDBNull true, IsReadOnly, IsUnique, IsKey and
                // IsAutoIncrement false, and null NumericPrecision and NumericScale, whereas the
                // real provider fills these from the column metadata.
                dt.Rows.Add(GetName(i), i, size, DBNull.Value, DBNull.Value, t.ClrType, t.Code,
                            t.Length >= JetType.MemoLength, true, false, false, false, false);
            }
            return dt;
        }

        /// <summary>A stored value as the column's type; DBNull when it does not convert.</summary>
        static object Coerce(object v, Type type)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (type.IsInstanceOfType(v)) return v;
            try
            {
                if (type == typeof(string))
                    return v is byte[] ? Encoding.UTF8.GetString((byte[])v) : Convert.ToString(v, CultureInfo.InvariantCulture);
                if (v is string)
                {
                    string s = ((string)v).Trim();
                    if (type == typeof(DateTime)) return DateTime.Parse(s, CultureInfo.InvariantCulture);
                    if (type == typeof(Guid)) return Guid.Parse(s);
                    if (type == typeof(bool))
                    {
                        double d;
                        if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d != 0;
                        return bool.Parse(s);
                    }
                    if (type == typeof(byte[])) return Encoding.UTF8.GetBytes(s);
                }
                if (type == typeof(Guid) && v is byte[] && ((byte[])v).Length == 16) return new Guid((byte[])v);
                return Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
            {
                return DBNull.Value;
            }
        }
    }
}
