/*
 * Holds two strings, a column name and a data name, as plain get/set properties with no
 * validation.
 */
using System.Windows.Forms;
using LANRERIA.ContextClasses;

namespace NavigationVisualizer.Forms {
    class ColumnObj {
        string m_ColumnName;
        string m_DataName;
        public string ColumnName {
            get { return m_ColumnName; }
            set { m_ColumnName = value; }
        }

        public string DataName {
            get { return m_DataName; }
            set { m_DataName = value; }
        }
    }
}
