using System;
using System.Data;

namespace LANRERIA.CommonClasses
{
    /// <summary>
    /// DataTable whose rows are LANRERIADataRow.
    /// </summary>
    public class LANRERIADataTable : DataTable
    {
        /// <summary>
        /// Must name the same class that NewRowFromBuilder creates.
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof(LANRERIADataRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new LANRERIADataRow(builder);
        }

        /// <summary>
        /// Clone and Copy create the new table through this, so their result is also a
        /// LANRERIADataTable.
        /// </summary>
        protected override DataTable CreateInstance()
        {
            return new LANRERIADataTable();
        }
    }

    /// <summary>
    /// Row of a LANRERIADataTable.
    /// </summary>
    public class LANRERIADataRow : DataRow
    {
        protected internal LANRERIADataRow(DataRowBuilder builder)
            : base(builder)
        {
        }
    }
}
