/*
 * Shows a read-only dialog of data columns and the scales assigned to them. The upper list shows
 * each column with its scale, kind and attribute count. The lower list shows the attributes of the
 * selected column's scale and, when a table was given, how many of its rows fall under each
 * attribute. ShowAssignedScales stores the columns and table in fields, fills the upper list and
 * selects its first item. The selection handler then rebuilds the lower list and asks CountRows
 * for a per-attribute tally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using LANRERIA.ContextExtractor.Columns;
using LANRERIA.MVAController.Scale;
using ScaleClass = LANRERIA.MVAController.Scale.Scale;

namespace LatticeNavigator.Forms
{
    /// <summary>
    /// Shows the scales assigned to the data columns of the project, read-only.
    /// </summary>
    public partial class EfmProjectScalings : Form
    {
        /// <summary>
        /// Set once by ShowAssignedScales before anything is shown. A null m_Data means row counts
        /// are left blank rather than shown as zero.
        /// </summary>
        private List<ContextDataColumn> m_Columns = null;
        private DataTable m_Data = null;

        /// <summary>
        /// Creates the form.
        /// </summary>
        public EfmProjectScalings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the scaled columns with their scales and attributes; with data, each attribute
        /// shows how many rows of the data get it.
        /// </summary>
        public static DialogResult ShowAssignedScales(Form owner, List<ContextDataColumn> columns, DataTable data)
        {
            using (EfmProjectScalings f = new EfmProjectScalings())
            {
                // Both fields must be assigned before FillColumns, because it and the selection
                // handler read them.
                f.m_Columns = columns;
                f.m_Data = data;
                f.FillColumns();
                return f.ShowDialog(owner);
            }
        }

        private void FillColumns()
        {
            // EndUpdate sits in a finally block so the list still redraws if filling throws.
            lvColumns.BeginUpdate();
            try
            {
                lvColumns.Items.Clear();
                if (m_Columns != null)
                {
                    foreach (ContextDataColumn cdc in m_Columns)
                    {
                        ScaleClass scale = cdc.AssignedScale;
                        ListViewItem lvi = new ListViewItem(cdc.ColumnName);
                        lvi.SubItems.Add(cdc.ColumnType);
                        lvi.SubItems.Add(scale == null ? "(no scale)" : scale.Name);
                        // Only a FuzzyScale instance shows as Fuzzy; any other non-null scale
                        // shows as Bivalent.
                        lvi.SubItems.Add(scale == null ? "" : (scale is FuzzyScale ? "Fuzzy" : "Bivalent"));
                        lvi.SubItems.Add(scale == null ? "" : scale.ScaleAtributes.Count.ToString());
                        lvi.Tag = cdc;
                        lvColumns.Items.Add(lvi);
                    }
                }
            }
            finally
            {
                lvColumns.EndUpdate();
            }
            // For example, three columns and a 120-row table give "Scaled columns: 3, data rows:
            // 120".
            lblInfo.Text = string.Format("Scaled columns: {0}{1}", lvColumns.Items.Count, m_Data == null ? " (no data source)" : string.Format(", data rows: {0}", m_Data.Rows.Count));
            if (lvColumns.Items.Count > 0)
                lvColumns.Items[0].Selected = true;
        }

        private void lvColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            lvAttributes.BeginUpdate();
            try
            {
                lvAttributes.Items.Clear();
                // With no selection, or below with no scale, the attribute list stays empty after
                // the clear.
                if (lvColumns.SelectedItems.Count == 0)
                    return;
                ContextDataColumn cdc = (ContextDataColumn)lvColumns.SelectedItems[0].Tag;
                ScaleClass scale = cdc.AssignedScale;
                if (scale == null)
                    return;
                // Called only once the scale is known to be non-null, which CountRows relies on
                // when it calls AssignedScale.
                Dictionary<string, int> counts = CountRows(cdc);
                foreach (ScaleAtribute sa in scale.ScaleAtributes)
                {
                    StringBuilder values = new StringBuilder();
                    foreach (ScaleRelation rel in sa.ScaleRelations)
                    {
                        if (values.Length > 0)
                            values.Append("; ");
                        // Values are joined with "; ". For a fuzzy scale each value is followed by
                        // " : " and its truth value, e.g. "low : 0.5; mid : 1".
                        values.Append(rel.ScaleValue == null ? "" : rel.ScaleValue.ToString());
                        if (scale is FuzzyScale && rel.TruthValue != null)
                            values.Append(" : ").Append(rel.TruthValue.ToString());
                    }
                    ListViewItem lvi = new ListViewItem(sa.Name);
                    lvi.SubItems.Add(values.ToString());
                    int n;
                    // A null counts leaves the cell blank, while an attribute missing from counts
                    // shows "0". A null name is looked up as "", matching the key CountRows uses.
                    lvi.SubItems.Add(counts == null ? "" : (counts.TryGetValue(sa.Name ?? "", out n) ? n.ToString() : "0"));
                    lvAttributes.Items.Add(lvi);
                }
            }
            finally
            {
                lvAttributes.EndUpdate();
            }
        }

        /// <summary>
        /// Counts the data rows per attribute name the way the context extractor transforms cells;
        /// null when there is no data or the column is missing.
        /// </summary>
        private Dictionary<string, int> CountRows(ContextDataColumn cdc)
        {
            if (m_Data == null)
                return null;
            // The column is matched by name. If the table lacks it, null is returned and no counts
            // are shown.
            int ix = m_Data.Columns.IndexOf(cdc.ColumnName);
            if (ix < 0)
                return null;
            Dictionary<string, int> counts = new Dictionary<string, int>();
            try
            {
                foreach (DataRow row in m_Data.Rows)
                {
                    // The cell's runtime type picks the TransformValue overload. Int16, Int32 and
                    // Int64 all go through long. DBNull and any other type give null and the row
                    // is skipped.
                    object cell = row[ix];
                    Type t = cell == null ? null : cell.GetType();
                    List<IScaleAtribute> res;
                    if (t == typeof(string))
                        res = cdc.AssignedScale.TransformValue<string>(cell);
                    else if (t == typeof(double))
                        res = cdc.AssignedScale.TransformValue<double>(cell);
                    else if (t == typeof(bool))
                        res = cdc.AssignedScale.TransformValue<bool>(cell);
                    else if (t == typeof(DateTime))
                        res = cdc.AssignedScale.TransformValue<DateTime>(cell);
                    else if (t == typeof(Int16) || t == typeof(Int32) || t == typeof(Int64))
                        res = cdc.AssignedScale.TransformValue<long>(cell);
                    else
                        res = null;
                    if (res == null)
                        continue;
                    foreach (IScaleAtribute isa in res)
                    {
                        // One row can yield several attributes, so the counts can add up to more
                        // than the row count.
                        string name = isa.ScaleAtribute.Name ?? "";
                        int n;
                        counts.TryGetValue(name, out n);
                        counts[name] = n + 1;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from a transform discards the whole tally, so every count cell is
                // left blank rather than partly filled.
                return null;
            }
            return counts;
        }
    }
}
