/*
 * Holds a context and a DataTable of objects, and when Fuzzy is true it serves an
 * LANRERIADataTable copy of that table instead. CreateFuzzyObjectData must run after CObjectData
 * is set and before Fuzzy is switched on; otherwise the fuzzy table is null and both CObjectData
 * and GetDataRowByID fail or return null. Both choose their table from the Fuzzy flag at the
 * moment of the call.
 */
using System;
using System.Data;
using LANRERIA.CommonClasses;
using LANRERIA.ContextClasses;

namespace LANRERIA.Navigation
{
    public class NavigationHelper
    {

        /// <summary>
        /// Copies the plain table's columns, key and rows into an LANRERIADataTable. Assumes a
        /// single-column primary key; with no key set, PrimaryKey[0] throws.
        /// </summary>
        internal void CreateFuzzyObjectData()
        {
            if (m_CObjectData == null)
            {
                return;
            }

            this.m_CFuzzyObjectData = new LANRERIADataTable();

            foreach (DataColumn originalColumn in m_CObjectData.Columns)
            {
                // Only the name, type and caption of each column are copied; expressions and other
                // constraints are not.
                DataColumn fuzzyColumn = new DataColumn(originalColumn.ColumnName, originalColumn.DataType);
                fuzzyColumn.Caption = originalColumn.Caption;

                this.m_CFuzzyObjectData.Columns.Add(fuzzyColumn);
            }

            // Looking the key up by ordinal works because the columns were added in the original
            // order.
            this.m_CFuzzyObjectData.PrimaryKey = new DataColumn[] { this.m_CFuzzyObjectData.Columns[m_CObjectData.PrimaryKey[0].Ordinal] };
            foreach (DataRow originalRow in m_CObjectData.Rows)
            {
                // ImportRow copies both the values and the row state into the new table.
                this.m_CFuzzyObjectData.ImportRow(originalRow);
            }
        }

        internal DataRow GetDataRowByID(Int32 OID)
        {
            DataRow dr = null;
            // Rows.Find needs the chosen table to have a primary key. When no row matches, the
            // method throws instead of returning null.
            if (Fuzzy)
            {
                dr = m_CFuzzyObjectData.Rows.Find(OID);
            }
            else
            {
                dr = m_CObjectData.Rows.Find(OID);
            }

            if (dr != null)
            {
                return dr;
            }
            else
            {
                throw new NullReferenceException("Object not found by OID");
            }
        }

        private Context m_UsedContext = null;

        public Context UsedContext
        {
            get { return m_UsedContext; }
            set { m_UsedContext = value; }
        }

        private DataTable m_CObjectData = null;
        public DataTable CObjectData
        {
            get
            {
                if (!Fuzzy)
                {
                    return this.m_CObjectData;
                }
                else
                {
                    return this.m_CFuzzyObjectData;
                }
            }
            // The setter always replaces the plain table, even while Fuzzy is true. The fuzzy copy
            // stays stale until CreateFuzzyObjectData runs again.
            set { m_CObjectData = value; }
        }

        private LANRERIADataTable m_CFuzzyObjectData = null;
        public Boolean Fuzzy = false;
    }
}
