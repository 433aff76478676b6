/*
 * Provides the base for writers that store a DataTable. Before writing, PersistData calls
 * CreateTableInfo, which rebuilds m_Columns with one descriptor per table column. Each descriptor
 * holds the output name, the .NET type, the SQL Server and OLE DB types, the longest string length
 * and the source index. Derived writers read m_Columns after calling the base PersistData, so that
 * call must come first. Type translation accepts only ten .NET types and throws for any other,
 * which aborts the whole description.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Collections;

namespace LANRERIA.DataPersistor
{
    /// <summary>
    /// Abstraktní třída popisující úložiště dat.
    /// </summary>
    public abstract class StorageDriver
    {
        #region Fields

        /// <summary>
        /// Rebuilt on every CreateTableInfo call, in the same order as the DataTable's columns.
        /// </summary>
        protected List<ColumnItem> m_Columns;
        /// <summary>
        /// Created empty in the constructor; nothing here opens it or sets its connection string.
        /// </summary>
        protected OleDbConnection m_Connection;
        protected string m_TableName;
        protected string m_User;
        protected string m_Password;

        #endregion

        #region Properties

        /// <summary>
        /// Each storage kind supplies its own connection text; StorageExcel returns an empty
        /// string.
        /// </summary>
        abstract public string ConnectionString { get; }

        #endregion

        /// <summary>
        /// Internal, so only classes in this assembly can derive. The connection object and the
        /// column list both exist before any persist call.
        /// </summary>
        internal StorageDriver()
        {
            m_Connection = new OleDbConnection();
            m_Columns = new List<ColumnItem>();
        }

        protected virtual void CreateTableInfo(DataTable data, Hashtable mappings)
        {
            // Clearing first keeps columns of an earlier table out of the list when one driver
            // instance persists several tables.
            m_Columns.Clear();

            ColumnItem item = null;
            foreach (DataColumn column in data.Columns)
            {
                item = new ColumnItem();

                // The Hashtable indexer returns null for an absent key, so unmapped columns keep
                // their own name. A mapping value that is not a string makes the cast below throw
                // InvalidCastException.
                if (mappings != null)
                {
                    //připravíme jména vyměňovaných sloupců
                    object objCol = mappings[column.ColumnName];

                    // Example: with mappings {"Cena" → "Price"}, column Cena is described as Price
                    // and every other column keeps its name.
                    string colName = objCol != null ? (string)objCol : column.ColumnName;

                    item.ColumnName = colName;
                }
                else
                {
                    item.ColumnName = column.ColumnName;
                }

                item.NetType = column.DataType;
                // Both translations throw for unsupported types such as Guid or byte[]. m_Columns
                // then holds only the columns before that one.
                item.SQLType = TranslateType(column.DataType);
                item.OLEDBTyp = TranslateOleType(column.DataType);
                if (column.DataType == typeof(string))
                {
                    // Length is measured from the data, so an empty table or an all-null column
                    // gives 0.
                    item.Delka = GetStringLength(data, column.ColumnName);
                }
                else
                {
                    item.Delka = 0;
                }

                // Index keeps the position in the source table, so rows are read by position even
                // when the name was remapped.
                item.Index = data.Columns.IndexOf(column.ColumnName);

                m_Columns.Add(item);
            }
        }

        /// <summary>
        /// Derived classes call this first so that m_Columns describes the current table before
        /// they write rows.
        /// </summary>
        virtual public void PersistData(DataTable data, Hashtable mappings)
        {
            CreateTableInfo(data, mappings);
        }

        /// <summary>
        /// Returns the longest string in the column. For the values "ab", DBNull and "abcd" it
        /// returns 4; DBNull is not a string, so it is skipped.
        /// </summary>
        protected virtual int GetStringLength(DataTable data, string columnName)
        {
            int max = 0;
            int index = data.Columns.IndexOf(columnName);

            foreach (DataRow row in data.Rows)
            {
                if (row[index] is string && (row[index] as string).Length > max)
                {
                    max = (row[index] as string).Length;
                }
            }

            return max;
        }

        /// <summary>
        /// Maps .NET types to SQL Server column types. double becomes Float (8-byte) and float
        /// becomes Real (4-byte), following SQL Server's naming.
        /// </summary>
        protected virtual System.Data.SqlDbType TranslateType(System.Type type)
        {
            if (type == typeof(long))
            {
                return System.Data.SqlDbType.BigInt;
            }
            else if (type == typeof(int))
            {
                return System.Data.SqlDbType.Int;
            }
            else if (type == typeof(short))
            {
                return System.Data.SqlDbType.SmallInt;
            }
            else if (type == typeof(byte))
            {
                return System.Data.SqlDbType.TinyInt;
            }
            else if (type == typeof(decimal))
            {
                return System.Data.SqlDbType.Decimal;
            }
            else if (type == typeof(float))
            {
                return System.Data.SqlDbType.Real;
            }
            else if (type == typeof(double))
            {
                return System.Data.SqlDbType.Float;
            }
            else if (type == typeof(bool))
            {
                return System.Data.SqlDbType.Bit;
            }
            else if (type == typeof(System.DateTime))
            {
                return System.Data.SqlDbType.DateTime;
            }
            else if (type == typeof(string))
            {
                return System.Data.SqlDbType.NVarChar;
            }

            // Reached for any type not listed above, such as char or Guid.
            throw new Exception("Neznámý typ pro převod do SQL: " + type.FullName);
        }

        /// <summary>
        /// OLE DB counterpart of TranslateType: DateTime maps to DBTimeStamp and string maps to
        /// VarWChar, the Unicode variable-length type.
        /// </summary>
        protected virtual System.Data.OleDb.OleDbType TranslateOleType(System.Type type)
        {
            if (type == typeof(long))
            {
                return System.Data.OleDb.OleDbType.BigInt;
            }
            else if (type == typeof(int))
            {
                return System.Data.OleDb.OleDbType.Integer;
            }
            else if (type == typeof(short))
            {
                return System.Data.OleDb.OleDbType.SmallInt;
            }
            else if (type == typeof(byte))
            {
                return System.Data.OleDb.OleDbType.TinyInt;
            }
            else if (type == typeof(decimal))
            {
                return System.Data.OleDb.OleDbType.Decimal;
            }
            else if (type == typeof(float))
            {
                return System.Data.OleDb.OleDbType.Single;
            }
            else if (type == typeof(double))
            {
                return System.Data.OleDb.OleDbType.Double;
            }
            else if (type == typeof(bool))
            {
                return System.Data.OleDb.OleDbType.Boolean;
            }
            else if (type == typeof(DateTime))
            {
                return System.Data.OleDb.OleDbType.DBTimeStamp;
            }
            else if (type == typeof(string))
            {
                return System.Data.OleDb.OleDbType.VarWChar;
            }

            throw new Exception("Neznámý typ pro převod do OLEDB: " + type.FullName);
        }
    }
}
