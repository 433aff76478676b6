/*
 * Lets the user pair each imported column with a scale and, on OK, turns the pairs into the
 * context columns of a ContextExtractorManager. CreateScaleMapping works in a fixed order. It
 * collects the selected columns, filtered and retyped by SourceData when that is set, and restores
 * earlier assignments from oldData. It then loads the offered scales and shows the dialog. The
 * list view and the scale combo share the ColumnRow objects in m_Rows: selecting a row fills the
 * combo, and a combo change writes back to that row. The fuzzy check box decides which scales are
 * compatible, and m_Filling keeps the handlers from reacting to changes made from code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

using LANRERIA.BussinesLayer.Managers;
using LANRERIA.CommonClasses;
using LANRERIA.ContextExtractor;
using LANRERIA.ContextExtractor.Columns;
using LANRERIA.DataExtractor.DataProviders;
using LANRERIA.DataPersistor;
using LANRERIA.MVAController;
using LANRERIA.MVAController.Scale;
using ScaleClass = LANRERIA.MVAController.Scale.Scale;
using LANRERIA.ResidualLatticeNS;

namespace LatticeNavigator.Forms
{
    /// <summary>
    /// Assigns a scale to each imported data column and builds the context columns of the
    /// context extractor from the assignment.
    /// </summary>
    public partial class EfmScaleAssignment : Form
    {
        /// <summary>
        /// One scale offered in the scale list, with the many-valued attribute it belongs to.
        /// </summary>
        private class ScaleItem
        {
            public ScaleClass Scale;
            /// <summary>
            /// Display text; the combo box shows items through ToString, so this is what appears as
            /// "attribute / scale" or "scale (assigned)".
            /// </summary>
            public string Text;

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// One imported column with the scale chosen for it.
        /// </summary>
        private class ColumnRow
        {
            public ImportDataColumn Column;
            public string ColumnName;
            public string TypeName;
            /// <summary>
            /// Assigned is the scale written out on OK, or null for no scale. Previous keeps an
            /// earlier scale from oldData that matched no listed scale, so the combo can still
            /// offer it.
            /// </summary>
            public ScaleItem Assigned;
            public ScaleItem Previous;
        }

        /// <summary>
        /// Used both in the list view and as the first combo item; because that combo item is a
        /// string and not a ScaleItem, choosing it sets Assigned to null.
        /// </summary>
        private const string NoScaleText = "(no scale)";

        private ResidualLattice m_RLattice = null;
        private ContextExtractorManager m_CExtractor = null;
        private DataTable m_SourceData = null;
        private readonly List<ColumnRow> m_Rows = new List<ColumnRow>();
        private readonly List<ScaleItem> m_Scales = new List<ScaleItem>();
        /// <summary>
        /// True while controls are filled from code, so that chkFuzzy_CheckedChanged and
        /// cmbScale_SelectedIndexChanged ignore those changes.
        /// </summary>
        private bool m_Filling = false;

        /// <summary>
        /// Creates the form.
        /// </summary>
        public EfmScaleAssignment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Residual lattice of the project; its truth values are used by fuzzy scales.
        /// </summary>
        public ResidualLattice RLattice
        {
            get { return m_RLattice; }
            set { m_RLattice = value; }
        }

        /// <summary>
        /// Context extractor that receives the context columns and the fuzzy flag on OK.
        /// </summary>
        public ContextExtractorManager CExtractor
        {
            get { return m_CExtractor; }
            set { m_CExtractor = value; }
        }

        /// <summary>
        /// Imported data; only columns present in it are offered.
        /// </summary>
        public DataTable SourceData
        {
            get { return m_SourceData; }
            set { m_SourceData = value; }
        }

        /// <summary>
        /// Shows the columns selected for import, lets the user choose a scale for each and on OK
        /// writes the context columns to CExtractor. oldData holds the previous assignment or null.
        /// </summary>
        public DialogResult CreateScaleMapping(List<ImportDataColumn> columns, List<ContextDataColumn> oldData)
        {
            // Without an extractor a new one is made, so btnOK_Click has one to write to.
            if (m_CExtractor == null)
                m_CExtractor = new ContextExtractorManager();

            m_Rows.Clear();
            // Starting fuzzy state: the extractor's own flag, also raised below when any earlier
            // assignment is a FuzzyScale.
            bool oldFuzzy = m_CExtractor.Fuzzy;
            if (columns != null)
            {
                foreach (ImportDataColumn idc in columns)
                {
                    if (!idc.SelectForImport)
                        continue;
                    string name = idc.UsedColName;
                    string typeName = idc.TypeColumn ?? string.Empty;
                    // With source data, columns missing from the table are skipped, and the shown
                    // type becomes the .NET type name of the data column (for example Int32)
                    // instead of the import's TypeColumn.
                    if (m_SourceData != null)
                    {
                        int ix = m_SourceData.Columns.IndexOf(name);
                        if (ix < 0)
                            continue;
                        typeName = m_SourceData.Columns[ix].DataType.Name;
                    }
                    ColumnRow row = new ColumnRow();
                    row.Column = idc;
                    row.ColumnName = name;
                    row.TypeName = typeName;
                    if (oldData != null)
                    {
                        foreach (ContextDataColumn cdc in oldData)
                        {
                            // Only the first earlier entry with the same name and a scale counts;
                            // it becomes both Previous and Assigned, marked "(assigned)".
                            if (cdc.ColumnName == name && cdc.AssignedScale != null)
                            {
                                ScaleItem si = new ScaleItem();
                                si.Scale = cdc.AssignedScale;
                                si.Text = cdc.AssignedScale.Name + " (assigned)";
                                row.Previous = si;
                                row.Assigned = si;
                                if (cdc.AssignedScale is FuzzyScale)
                                    oldFuzzy = true;
                                break;
                            }
                        }
                    }
                    m_Rows.Add(row);
                }
            }

            // Scales must be loaded before earlier assignments can be matched against them in the
            // loop below.
            LoadScales();
            // Assigned scales that are in the scale list are shown as that list item.
            foreach (ColumnRow row in m_Rows)
            {
                // An earlier scale equal to a listed one (see FindSameScale) is replaced by that
                // list item so the combo can select it; an unmatched one stays as Previous.
                if (row.Previous != null)
                {
                    ScaleItem same = FindSameScale(row.Previous.Scale);
                    if (same != null)
                    {
                        row.Previous = null;
                        row.Assigned = same;
                    }
                }
            }

            // The guard keeps chkFuzzy_CheckedChanged from running while the rows are not yet
            // listed; FixAssignmentsToMode is called explicitly below instead.
            m_Filling = true;
            chkFuzzy.Enabled = FuzzyAvailable;
            // Fuzzy stays off when the residual lattice has no truth values, even if the earlier
            // data was fuzzy.
            chkFuzzy.Checked = oldFuzzy && FuzzyAvailable;
            m_Filling = false;
            UpdateTruthValuesInfo();
            // Assignments are filtered for the current mode before FillColumns shows them, so no
            // incompatible scale is displayed.
            FixAssignmentsToMode();
            FillColumns();
            return ShowDialog();
        }

        /// <summary>
        /// Fuzzy scaling is possible only with a residual lattice that has truth values.
        /// </summary>
        private bool FuzzyAvailable
        {
            get
            {
                return m_RLattice != null && m_RLattice.AssignedTruthValues != null && m_RLattice.AssignedTruthValues.ValuesCount > 0;
            }
        }

        /// <summary>
        /// Collects the scales of the scales manager and of the scale files in the scales folder.
        /// </summary>
        private void LoadScales()
        {
            m_Scales.Clear();
            // Keys remove duplicates across the scales manager and the files; the manager is read
            // first, so its scale wins over a file scale with the same key.
            Dictionary<string, bool> keys = new Dictionary<string, bool>();
            AddScales(BussinesManager.Instance().ControllerMultiValueAtr, keys);

            int files = 0;
            string path = SharedParams.ScalesPath;
            if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
            {
                string ext = SharedParams.ScalesExt;
                // For example, extension "abc" and ".abc" both give "*.abc"; no extension gives
                // "*.*".
                string pattern = string.IsNullOrEmpty(ext) ? "*.*" : (ext.StartsWith(".") ? "*" + ext : "*." + ext);
                foreach (string file in Directory.GetFiles(path, pattern))
                {
                    try
                    {
                        // Each file is read as a MultiValueController and initialised before its
                        // scales are taken; files counts only the ones that loaded.
                        MultiValueController mvc = PersistorManager.LoadObjectFromXML(typeof(MultiValueController), file, null) as MultiValueController;
                        if (mvc != null)
                        {
                            mvc.InitConrollerAfterLoad();
                            AddScales(mvc, keys);
                            files++;
                        }
                    }
                    catch (Exception)
                    {
                        // A file that is not a scale file is skipped.
                    }
                }
            }
            // The count is taken after duplicates were dropped.
            lblScalesInfo.Text = string.Format("Available scales: {0} (scales manager and {1} file(s) in '{2}')", m_Scales.Count, files, path);
        }

        private void AddScales(MultiValueController mvc, Dictionary<string, bool> keys)
        {
            if (mvc == null)
                return;
            foreach (ManyValuedAtribute mva in mvc.ManyValuedAtributes)
            {
                foreach (ScaleClass scale in mva.Scales)
                {
                    // A scale without its own value type takes its attribute's type; this changes
                    // the scale object itself, and the key, FindSameScale and IsCompatible then
                    // see that type.
                    if (scale.ValueType == null)
                        scale.ValueType = mva.ValueType;
                    // Example: attribute Age, bivalent scale Groups with value type T gives
                    // "Age|Groups|T|False"; a second scale with the same key is skipped.
                    string key = string.Format("{0}|{1}|{2}|{3}", mva.Name, scale.Name, scale.ValueType, scale is FuzzyScale);
                    if (keys.ContainsKey(key))
                        continue;
                    keys.Add(key, true);
                    ScaleItem si = new ScaleItem();
                    si.Scale = scale;
                    si.Text = string.Format("{0} / {1}", mva.Name, scale.Name);
                    m_Scales.Add(si);
                }
            }
        }

        /// <summary>
        /// Matches by name, ScaleOID, value type and kind (fuzzy or not); returns the first match,
        /// or null when none matches.
        /// </summary>
        private ScaleItem FindSameScale(ScaleClass scale)
        {
            foreach (ScaleItem si in m_Scales)
            {
                if (si.Scale.Name == scale.Name && si.Scale.ScaleOID == scale.ScaleOID &&
                    si.Scale.ValueType == scale.ValueType && (si.Scale is FuzzyScale) == (scale is FuzzyScale))
                    return si;
            }
            return null;
        }

        /// <summary>
        /// A scale fits a column when it is of the chosen kind (fuzzy or bivalent), has as many
        /// truth values as the residual lattice (fuzzy) and its value type matches the column.
        /// </summary>
        private bool IsCompatible(ColumnRow row, ScaleClass scale)
        {
            // The check box can be checked only when FuzzyAvailable, so the truth values read in
            // the fuzzy test below exist.
            bool fuzzy = chkFuzzy.Checked;
            if ((scale is FuzzyScale) != fuzzy)
                return false;
            if (fuzzy && (scale as FuzzyScale).TruthValuesCount != m_RLattice.AssignedTruthValues.ValuesCount)
                return false;
            // ConvertNetType maps the column's type name to a scale value type; an empty result or
            // a scale without a type never fits.
            string colType = ScaleClass.ConvertNetType(row.TypeName);
            string scType = scale.ValueType;
            if (colType == string.Empty || scType == null)
                return false;
            if (colType == scType)
                return true;
            // Besides equal types, a coDatum column accepts a coCas scale, and any coLong or
            // coDouble column accepts any coLong or coDouble scale; for example, a coLong column
            // fits a coDouble scale.
            if (colType == ScaleClass.coDatum && scType == ScaleClass.coCas)
                return true;
            bool colNum = colType == ScaleClass.coLong || colType == ScaleClass.coDouble;
            bool scNum = scType == ScaleClass.coLong || scType == ScaleClass.coDouble;
            return colNum && scNum;
        }

        /// <summary>
        /// Drops assignments that do not fit the current kind of scaling.
        /// </summary>
        private void FixAssignmentsToMode()
        {
            // A dropped assignment is shown as no scale and is not written on OK.
            foreach (ColumnRow row in m_Rows)
            {
                if (row.Assigned != null && !IsCompatible(row, row.Assigned.Scale))
                    row.Assigned = null;
            }
        }

        private void UpdateTruthValuesInfo()
        {
            if (FuzzyAvailable)
                lblTruthValues.Text = string.Format("Truth values of residual lattice: {0} ({1} values)", m_RLattice.AssignedTruthValues.Name, m_RLattice.AssignedTruthValues.ValuesCount);
            else
                lblTruthValues.Text = "No residual lattice with truth values - only bivalent scales can be used";
        }

        private void FillColumns()
        {
            lvColumns.BeginUpdate();
            try
            {
                lvColumns.Items.Clear();
                foreach (ColumnRow row in m_Rows)
                {
                    ListViewItem lvi = new ListViewItem(row.ColumnName);
                    lvi.SubItems.Add(row.TypeName);
                    // The third column marks ObjectName columns; the fourth (sub-item index 3)
                    // shows the assignment and is updated in place by the handlers.
                    lvi.SubItems.Add(row.Column.ObjectName ? "Yes" : "");
                    lvi.SubItems.Add(row.Assigned == null ? NoScaleText : row.Assigned.Text);
                    lvi.Tag = row;
                    lvColumns.Items.Add(lvi);
                }
            }
            finally
            {
                lvColumns.EndUpdate();
            }
            // With no rows, the scale choice is cleared directly.
            if (lvColumns.Items.Count > 0)
                lvColumns.Items[0].Selected = true;
            else
                FillScaleChoice(null);
        }

        private ColumnRow SelectedRow
        {
            get
            {
                if (lvColumns.SelectedItems.Count == 0)
                    return null;
                // The list allows one selected row; only the first selected item is used.
                return lvColumns.SelectedItems[0].Tag as ColumnRow;
            }
        }

        private void FillScaleChoice(ColumnRow row)
        {
            // The guard stops cmbScale_SelectedIndexChanged from overwriting row.Assigned while
            // items are rebuilt and preselected.
            m_Filling = true;
            try
            {
                cmbScale.Items.Clear();
                lbAttributes.Items.Clear();
                cmbScale.Enabled = row != null;
                if (row == null)
                {
                    lblColumn.Text = "Column:";
                    return;
                }
                lblColumn.Text = string.Format("Scale for column '{0}' ({1}):", row.ColumnName, row.TypeName);
                // Item order: the no-scale text at index 0, then the earlier scale if it still
                // fits, then every compatible listed scale.
                cmbScale.Items.Add(NoScaleText);
                if (row.Previous != null && IsCompatible(row, row.Previous.Scale))
                    cmbScale.Items.Add(row.Previous);
                foreach (ScaleItem si in m_Scales)
                {
                    if (IsCompatible(row, si.Scale))
                        cmbScale.Items.Add(si);
                }
                // An assignment not among the items falls back to index 0 in the combo;
                // row.Assigned itself is left as it is here.
                if (row.Assigned != null && cmbScale.Items.Contains(row.Assigned))
                    cmbScale.SelectedItem = row.Assigned;
                else
                    cmbScale.SelectedIndex = 0;
                ShowAttributes(row.Assigned);
            }
            finally
            {
                m_Filling = false;
            }
        }

        private void ShowAttributes(ScaleItem si)
        {
            lbAttributes.Items.Clear();
            if (si == null)
                return;
            foreach (ScaleAtribute sa in si.Scale.ScaleAtributes)
                lbAttributes.Items.Add(sa.Name);
        }

        private void lvColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillScaleChoice(SelectedRow);
        }

        private void cmbScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Filling)
                return;
            ColumnRow row = SelectedRow;
            if (row == null)
                return;
            // Picking the no-scale text yields null, because that item is not a ScaleItem.
            row.Assigned = cmbScale.SelectedItem as ScaleItem;
            // Sub-item 3 is the scale column of the selected row.
            lvColumns.SelectedItems[0].SubItems[3].Text = row.Assigned == null ? NoScaleText : row.Assigned.Text;
            ShowAttributes(row.Assigned);
        }

        private void chkFuzzy_CheckedChanged(object sender, EventArgs e)
        {
            if (m_Filling)
                return;
            // Incompatible assignments are dropped first; then every row's scale text and the
            // combo are refreshed for the new mode.
            FixAssignmentsToMode();
            foreach (ListViewItem lvi in lvColumns.Items)
            {
                ColumnRow row = (ColumnRow)lvi.Tag;
                lvi.SubItems[3].Text = row.Assigned == null ? NoScaleText : row.Assigned.Text;
            }
            FillScaleChoice(SelectedRow);
        }

        /// <summary>
        /// Builds the context columns from the assignment; fuzzy scales take over the truth values
        /// of the residual lattice.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each assigned row becomes a selected context column with an empty value list; rows
            // without a scale are left out.
            bool fuzzy = chkFuzzy.Checked;
            List<ContextDataColumn> result = new List<ContextDataColumn>();
            try
            {
                foreach (ColumnRow row in m_Rows)
                {
                    if (row.Assigned == null)
                        continue;
                    ContextDataColumn cdc = new ContextDataColumn();
                    cdc.ColumnName = row.ColumnName;
                    cdc.ColumnType = row.TypeName;
                    cdc.NullValue = row.Column.NullValue;
                    cdc.IsObjectName = row.Column.ObjectName;
                    cdc.Selected = true;
                    cdc.ValuesList = new List<object>();
                    // The assigned scale is cloned, and the clone receives the lattice truth
                    // values and is stored. Every kept assignment passed IsCompatible for the
                    // current mode, so in fuzzy mode the cast yields a FuzzyScale.
                    ScaleClass scale = row.Assigned.Scale.Clone();
                    if (fuzzy)
                        (scale as FuzzyScale).ReplaceTruthValues(m_RLattice.AssignedTruthValues);
                    cdc.AssignedScale = scale;
                    result.Add(cdc);
                }
            }
            catch (Exception ex)
            {
                // On any failure the extractor is left unchanged and the dialog stays open.
                MessageBox.Show(this, "Scales can not be assigned\n" + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (result.Count == 0)
            {
                // At least one assigned column is required before the dialog can close with OK.
                MessageBox.Show(this, "Assign a scale to at least one column.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The extractor changes only here; Cancel leaves its columns and fuzzy flag as they
            // were.
            m_CExtractor.ContextColumns = result;
            m_CExtractor.Fuzzy = fuzzy;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
