// Stand-in for the OLE DB providers' command parameters and transactions, handing on to SQLite
// (Mono.Data.Sqlite). As in OLE DB, parameters are positional: the n-th '?' of the statement takes
// the n-th parameter whatever its name. The OLE DB type is kept, but the value is bound as its own
// .NET type (SQLite stores by value).
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, OleDbType type)
        {
            ParameterName = name;
            OleDbType = type;
        }

        public string ParameterName { get; set; }
        public OleDbType OleDbType { get; set; }
        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection
    {
        readonly List<OleDbParameter> m_Items = new List<OleDbParameter>();

        public OleDbParameter this[int index] { get { return m_Items[index]; } }

        public OleDbParameter Add(string name, OleDbType type)
        {
            OleDbParameter parameter = new OleDbParameter(name, type);
            m_Items.Add(parameter);
            return parameter;
        }

        /// <summary>Binds the values, in order, to the '?' placeholders of the SQLite command.</summary>
        internal void BindTo(SqliteCommand cmd)
        {
            foreach (OleDbParameter p in m_Items)
                cmd.Parameters.Add(new SqliteParameter { Value = p.Value ?? DBNull.Value });
        }
    }

    public sealed class OleDbTransaction : DbTransaction
    {
        readonly OleDbConnection m_Connection;
        internal readonly SqliteTransaction Inner;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
        {
            m_Connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return m_Connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
