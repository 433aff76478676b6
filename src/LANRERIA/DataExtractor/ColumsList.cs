/*
 * Holds one column-name list shared by the whole process; ColumnsList creates it empty on first
 * read, and IsListExist reports whether that has happened without creating it.
 */
using System.Data.SqlClient;
using System.Collections.Generic;


namespace LANRERIA.DataExtractor
{
    public static class ColumsList
    {
        private static List<string> m_ColumnList = null;
        public static List<string> ColumnsList
        {
            get
            {
                if (m_ColumnList == null)
                {
                    m_ColumnList = new List<string>();
                }

                return m_ColumnList;
            }
        }

        public static bool IsListExist
        {
            get
            {
                return (m_ColumnList != null);
            }
        }
    }
}
