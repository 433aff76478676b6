/*
 * Orders DataGridViewRow objects by the text of their second cell, using the first cell's text to
 * break ties. The result is negated when sorting in descending order.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace NavigationVisualizer.Forms
{
    class RowComparer : System.Collections.IComparer
    {
        /// <summary>
        /// This field is static, so the most recently constructed comparer sets the direction for
        /// every instance; SortOrder.None leaves the previous value unchanged.
        /// </summary>
        private static int sortOrderModifier = 1;

        public RowComparer(SortOrder sortOrder)
        {
            if (sortOrder == SortOrder.Descending)
            {
                sortOrderModifier = -1;
            }
            else if (sortOrder == SortOrder.Ascending)
            {
                sortOrderModifier = 1;
            }
        }

        public int Compare(Object x, Object y)
        {
            DataGridViewRow DataGridViewRow1 = (DataGridViewRow)x;
            DataGridViewRow DataGridViewRow2 = (DataGridViewRow)y;

            int CompareResult;
            // Cell values are compared as strings, so "10" sorts before "9".
            CompareResult = String.Compare(DataGridViewRow1.Cells[1].Value.ToString(),
                     DataGridViewRow2.Cells[1].Value.ToString());
            if (CompareResult == 0) CompareResult = String.Compare(DataGridViewRow1.Cells[0].Value.ToString(),
                     DataGridViewRow2.Cells[0].Value.ToString());
            // Multiplying by −1 reverses every comparison, which gives descending order.
            return CompareResult * sortOrderModifier;
        }
    }
}
