/*
 * Plain field holder describing one column of a table being stored.
 */
using System;

namespace LANRERIA.DataPersistor
{
    /// <summary>
    /// Popis jednoho sloupce ukládané tabulky.
    /// </summary>
    public class ColumnItem
    {
        public string ColumnName;
        public Type NetType;
        public System.Data.SqlDbType SQLType;
        public System.Data.OleDb.OleDbType OLEDBTyp;
        public int Delka;
        /// <summary>
        /// Position of the column in the source DataRow; StorageCSV reads the row value through it.
        /// </summary>
        public int Index;
    }
}
