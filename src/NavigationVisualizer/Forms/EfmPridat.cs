/*
 * Shows a modal dialog in which the user picks context objects for navigation, optionally pairing
 * each one with a truth value, and returns the picks as a list of object OID / value pairs. Two
 * static entry points build and fill the form, show it, and after OK read back the checked rows.
 * ShowVyberObjektu offers a checklist tab and a filterable data grid tab; SelectExtentToNavigate
 * offers only the checklist, pre-checked from a list of values kept in step with the objects. In
 * the checklist, a click on a row moves the hidden combo box over the second column, and the
 * combo's events write the chosen value's text and OID into that subitem, with m_Resetting keeping
 * programmatic resets from being written back. The grid tab binds a DataView whose RowFilter is
 * built from the rows of the filter grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LANRERIA.CommonClasses;
using LANRERIA.ContextClasses;
using LANRERIA.TruthValues;
using LANRERIA.CommonForms;

namespace NavigationVisualizer.Forms
{
	/// <summary>
	/// Pøidání objektu.
	/// </summary>
	public partial class EfmPridat : Form
    {
        /// <summary>
        /// Sort state for lvObjects; only a click on the first column changes it, in
        /// lvObjects_ColumnClick.
        /// </summary>
        private ListViewColumnSorter m_ColumnSorter;

        public EfmPridat()
        {
            InitializeComponent();
            m_ColumnSorter = new ListViewColumnSorter();
            // With the sorter installed, lvObjects.Sort() orders the items through m_ColumnSorter.
            lvObjects.ListViewItemSorter = m_ColumnSorter;
        }

        /// <summary>
        /// Fills a new dialog from objectList and data, shows it modally and, on OK, returns in
        /// list_ID one pair per selected object: the object's OID and a truth value OID, or -1 when
        /// no truth values are in use. A null objectList returns Cancel and leaves list_ID null.
        /// data and owner are used without checks. Which tab is open when OK is pressed decides
        /// where the result is read from.
        /// </summary>
        public static DialogResult ShowVyberObjektu(Form owner, List<ContextObject> objectList,
            DataTable data, List<TruthValue> tValues, out List<KeyValueObject<long, long>> list_ID)
        {
            list_ID = null;
            if (objectList == null)
            {
                return DialogResult.Cancel;
            }

            // Multivalue mode needs at least one truth value. A non-null empty list counts as no
            // truth values here, although the combo below still gets it as DataSource.
            bool typ_multivalue = (tValues != null && tValues.Count > 0);
            // Each filter column entry shows the DataColumn caption but stores its ColumnName,
            // which GetFilter wraps in brackets.
            List<ColumnObj> cols = new List<ColumnObj>(data.Columns.Count);
            ColumnObj sl = null;
            foreach (DataColumn colm in data.Columns)
            {
                sl = new ColumnObj();
                sl.ColumnName = colm.Caption;
                sl.DataName = colm.ColumnName;
                cols.Add(sl);
            }

            using (EfmPridat frmObjectSelect = new EfmPridat())
            {
                // The owner's cursor is saved and put back in finally, so an exception while
                // filling does not leave the wait cursor showing.
                Cursor tmpCursor = owner.Cursor;
                try
                {
                    owner.Cursor = Cursors.WaitCursor;
                    if (tValues != null)
                    {
                        // The combo's values are TruthValueOIDs, so every subitem Tag written from
                        // the combo holds a truth value OID.
                        frmObjectSelect.cmbLvCombo.DataSource = tValues;
                        frmObjectSelect.cmbLvCombo.DisplayMember = "ValueString";
                        frmObjectSelect.cmbLvCombo.ValueMember = "TruthValueOID";
                    }
                    else
                    {
                        frmObjectSelect.cmbLvCombo.DataSource = null;
                    }

                    // Without truth values, the second column is dropped and the first is widened.
                    // The subitems added below still stay on each item, and their Tag becomes the
                    // pair's value on OK.
                    if (tValues == null || tValues.Count <= 0)
                    {
                        frmObjectSelect.lvObjects.Columns.Remove(frmObjectSelect.colTruthValue);
                        frmObjectSelect.colObject.Width = frmObjectSelect.lvObjects.Width - 20;
                        frmObjectSelect.lvObjects.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                    }

                    // EfmPridat_Load runs during ShowDialog and reads m_listTruthValues to decide
                    // whether the grid gets a truth value column.
                    frmObjectSelect.m_listTruthValues = tValues;
                    frmObjectSelect.colColumns.DataSource = cols;
                    frmObjectSelect.colColumns.ValueMember = "DataName";
                    frmObjectSelect.colColumns.DisplayMember = "ColumnName";
                    // The DataView is created here but bound only in EfmPridat_Load. button1_Click
                    // and btnClearFilter_Click change its RowFilter.
                    frmObjectSelect.m_ViewData = new DataView(data);
                    frmObjectSelect.lvObjects.BeginUpdate();
                    try
                    {
                        foreach (ContextObject item in objectList)
                        {
                            ListViewItem lvItem = new ListViewItem(item.Name);
                            lvItem.Tag = item;
                            ListViewItem.ListViewSubItem sitem = new ListViewItem.ListViewSubItem();
                            sitem.Text = string.Empty;
                            // A Tag of -1 marks that no value has been chosen. Only a null Tag,
                            // set on uncheck or by an empty combo selection, keeps a checked item
                            // out of the multivalue result.
                            sitem.Tag = -1;
                            sitem.BackColor = Color.Silver;
                            sitem.ForeColor = Color.Blue;
                            lvItem.SubItems.Add(sitem);
                            frmObjectSelect.lvObjects.Items.Add(lvItem);
                        }
                    }
                    finally
                    {
                        frmObjectSelect.lvObjects.EndUpdate();
                    }
                    // The count comes from the rows of data, not from objectList, so it describes
                    // the grid tab's source.
                    frmObjectSelect.lblAllObject.Text = string.Format("Objects {0}", data.Rows.Count);
                }
                finally
                {
                    owner.Cursor = tmpCursor;
                }

                DialogResult dlgResult = frmObjectSelect.ShowDialog(owner);
                if (dlgResult == DialogResult.OK)
                {
                    list_ID = new List<KeyValueObject<long, long>>();
                    // Tab index 0 is the checklist; any other index reads the grid.
                    if (frmObjectSelect.tbMain.SelectedIndex == 0) //Simple list object
                    {
                        foreach(ListViewItem itemK in frmObjectSelect.lvObjects.CheckedItems)
                        {
                            // Without truth values, every checked item is returned, paired with
                            // its subitem Tag converted to long.
                            if (!typ_multivalue)  //Nejde o multivalue
                            {
                                    list_ID.Add(new KeyValueObject<long, long>((itemK.Tag as ContextObject).OID,
                                        Convert.ToInt64(itemK.SubItems[1].Tag)));
                            }
                            else
                            {
                                    // Checked items whose Tag was cleared are skipped. An item
                                    // that was never edited still carries -1 and is returned with
                                    // -1.
                                    if (itemK.SubItems[1].Tag != null)
                                    {
                                        list_ID.Add(new KeyValueObject<long, long>((itemK.Tag as ContextObject).OID,
                                            Convert.ToInt64(itemK.SubItems[1].Tag)));
                                    }
                            }
                        }
                    }
                    else   //Object query
                    {
                        foreach (DataGridViewRow r in frmObjectSelect.grObject.Rows)
                        {
                            // Check cells start out null (the style's NullValue only changes how
                            // they are drawn), so null counts as unchecked.
                            if (r.Cells[0].Value != null && (bool)r.Cells[0].Value)
                            {
                                // The column layout comes from EfmPridat_Load: index 0 is the
                                // check box, then the truth value combo if there is one, then the
                                // data columns. Without truth values, the first data column (index
                                // 1) is read as the object OID and paired with -1.
                                if (!typ_multivalue)
                                {
                                        list_ID.Add(new KeyValueObject<long, long>(Convert.ToInt64(r.Cells[1].Value),
                                            Convert.ToInt64(-1)));
                                }
                                else
                                {
                                    // With truth values, index 1 holds the chosen TruthValueOID
                                    // and index 2 the first data column, and rows with no value
                                    // chosen are skipped. Example: a checked row with combo value
                                    // 3 and first data column 17 gives the pair (17, 3).
                                    if (r.Cells[1].Value != null)
                                    {
                                            list_ID.Add(new KeyValueObject<long, long>(Convert.ToInt64(r.Cells[2].Value),
                                                Convert.ToInt64(r.Cells[1].Value)));
                                    }
                                }
                            }
                        }
                    }
                }

                return dlgResult;
            }
        }

        /// <summary>
        /// Runs inside ShowDialog, after the static caller has set m_listTruthValues and
        /// m_ViewData. It builds the grid columns in the order the result readers rely on: the
        /// designer's check box, then the optional truth value combo, then one bound text column
        /// per data column.
        /// </summary>
        private void EfmPridat_Load(object sender, EventArgs e)
        {
            if (m_listTruthValues != null && m_listTruthValues.Count > 0)
            {
                DataGridViewComboBoxColumn colTV = null;
                colTV = new DataGridViewComboBoxColumn();
                colTV.HeaderText = "Select truth value";
                // This column is unbound (it has no DataPropertyName), so the chosen OID lives
                // only in the grid cell and is read back by cell index after OK.
                colTV.ValueType = typeof(Int32);
                colTV.Name = "colTruthValue";
                colTV.DefaultCellStyle.BackColor = Color.Gainsboro;
                colTV.DefaultCellStyle.ForeColor = Color.Blue;
                colTV.DataSource = m_listTruthValues;
                colTV.DisplayMember = "ValueString";
                colTV.ValueMember = "TruthValueOID";
                colTV.Frozen = true;
                colTV.DividerWidth = 4;
                grObject.Columns.Add(colTV);
            }

            if (m_ViewData != null)
            {
                DataGridViewTextBoxColumn collu = null;
                foreach (DataColumn item in m_ViewData.Table.Columns)
                {
                    // These column names are kept out of the grid because a truth value column
                    // named "colTruthValue" is added separately, and "LANRERIA_FuzzyValue" is never
                    // shown.
                    if (item.ColumnName != "colTruthValue" &&
                        item.ColumnName != "LANRERIA_FuzzyValue")
                    {
                        collu = new DataGridViewTextBoxColumn();
                        collu.HeaderText = item.Caption;
                        collu.DataPropertyName = item.ColumnName;
                        grObject.Columns.Add(collu);
                    }
                }
                // Auto-generation is switched off before DataSource is set, so the grid does not
                // append its own copy of every data column next to the ones added above.
                grObject.AutoGenerateColumns = false;

                bindingSource.DataSource = m_ViewData;
                grObject.DataSource = bindingSource;
                bindingSource.CurrencyManager.Refresh();
            }
        }

        /// <summary>
        /// Apply builds a filter expression from grFilter, sets it on the shared DataView and
        /// reports how many rows are visible. On a malformed expression it shows the message and
        /// returns before the count label and the Clear button are updated.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The filter grid's new-row placeholder counts in RowCount, so this branch is the
            // usual one. Rows without a column or an operation add nothing, and an empty result
            // clears the filter.
            if (grFilter.RowCount > 0)
            {
                string sFilter = GetFilter();
                try
                {
                    m_ViewData.RowFilter = sFilter;
                }
                catch (InvalidExpressionException ex)
                {
                    MessageBox.Show(this, ex.Message, "Row filter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                bindingSource.CurrencyManager.Refresh();
                lblFilteredRows.Text = string.Format("Filtered rows {0}", m_ViewData.Count);
            }
            else
            {
                m_ViewData.RowFilter = string.Empty;
                bindingSource.CurrencyManager.Refresh();
                lblFilteredRows.Text = string.Empty;
            }
            // Clear filter is enabled only while a non-empty filter is applied.
            btnClearFilter.Enabled = m_ViewData.RowFilter != string.Empty;
        }

        /// <summary>
        /// Joins every complete filter row into one DataView expression. Example: the rows (Name,
        /// Like, ab'c, AND) and (Age, &gt;, 5, no join) give "[Name] Like 'ab''c' AND [Age] &gt;
        /// '5' ".
        /// </summary>
        private string GetFilter()
        {
            StringBuilder strFilter = new StringBuilder();
            foreach (DataGridViewRow row in grFilter.Rows)
            {
                if (row.Cells[0].Value != null && row.Cells[1].Value != null)
                {
                    // Each filter row produces text such as [Name] Like 'abc' AND. Rows without a
                    // chosen column or operation are skipped. The join word is written exactly as
                    // entered, so a trailing AND or OR on the last row, or a missing join between
                    // rows, produces an expression that DataView.RowFilter rejects.
                    strFilter.Append("[" + row.Cells[0].Value.ToString() + "] ");
                    // The operation cell has no default value, so rows with no operation selected
                    // are skipped above.
                    strFilter.Append(row.Cells[1].Value.ToString() + " ");
                    // The value is always quoted, with each single quote doubled; an empty value
                    // cell yields ''.
                    strFilter.Append("'" + ((row.Cells[2].Value != null) ? row.Cells[2].Value.ToString().Replace("'", "''") : string.Empty) + "' ");
                    if (row.Cells[3].Value != null)
                    {
                        strFilter.Append(row.Cells[3].Value.ToString() + " ");
                    }
                }
            }

            return strFilter.ToString();
        }

        /// <summary>
        /// Show filter displays the expression Apply would use without applying it. The text
        /// returned through ref is not used afterwards.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string sFilter = GetFilter();
            if (sFilter == string.Empty)
            {
                MessageBox.Show("Row filter is empty");
            }
            else
            {
                LANRERIA.CommonForms.EfmShowText.ShowText(this, "Grid row filter", ref sFilter);
            }
        }

        /// <summary>
        /// Removes the row filter but keeps the filter rows, so Apply can put the filter back.
        /// </summary>
        private void btnClearFilter_Click(object sender, EventArgs e)
        {
            m_ViewData.RowFilter = string.Empty;
            bindingSource.CurrencyManager.Refresh();
            btnClearFilter.Enabled = false;
            lblFilteredRows.Text = string.Empty;
        }

        /// <summary>
        /// grObject.Rows holds only the rows that pass the current filter, so Check all marks just
        /// those.
        /// </summary>
        private void pmiCheckAll_Click(object sender, EventArgs e)
        {
            if (pmMenu.SourceControl == grObject)
            {
                foreach (DataGridViewRow r in grObject.Rows)
                {
                    r.Cells[0].Value = true;
                }
            }
        }

        /// <summary>
        /// As with Check all, only the rows under the current filter are changed.
        /// </summary>
        private void pmiUncheckAll_Click(object sender, EventArgs e)
        {
            if (pmMenu.SourceControl == grObject)
            {
                foreach (DataGridViewRow r in grObject.Rows)
                {
                    r.Cells[0].Value = false;
                }
            }
        }

        /// <summary>
        /// Keyboard handling while the combo edits a truth value cell. Enter keeps the current
        /// choice, which SelectedValueChanged has already written, and hides the combo. Both keys
        /// are marked handled so nothing else acts on them.
        /// </summary>
        private void cmbLvCombo_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Je definován cmbLvCombo.DataSource
            if (cmbLvCombo.DataSource == null)
            {
                return;
            }

            if (e.KeyChar == 27)   //ESC, vracim vpùvodní hodnotu
            {
                // ESC puts back the value the subitem held before editing. A null Tag after an
                // uncheck clears the selection with -1.
                cmbLvCombo.SelectedValue = (m_lvItem.SubItems[1].Tag == null) ? -1 : (int)m_lvItem.SubItems[1].Tag;
                cmbLvCombo.Visible = false;
                e.KeyChar = '\0';
                e.Handled = true;
                return;
            }

            if (e.KeyChar == 13)   //ENTER, cmbLvSelectedValue schvalim výbìr
            {
                cmbLvCombo.Visible = false;
                e.KeyChar = '\0';
                e.Handled = true;
            }
        }

        /// <summary>
        /// When focus leaves the combo, its text and value are written into the edited subitem. A
        /// null SelectedValue stores a null Tag, which keeps the item out of the multivalue result.
        /// The combo is then cleared under m_Resetting so that the reset is not written back into
        /// m_lvItem.
        /// </summary>
        private void cmbLvCombo_Leave(object sender, EventArgs e)
        {
            //Je definován cmbLvCombo.DataSource
            if (cmbLvCombo.DataSource == null)
            {
                return;
            }

            m_lvItem.SubItems[1].Text = cmbLvCombo.Text;
            m_lvItem.SubItems[1].Tag = cmbLvCombo.SelectedValue;
            m_Resetting = true;
            cmbLvCombo.SelectedValue = -1;
            m_Resetting = false;
            cmbLvCombo.Visible = false;
        }

        /// <summary>
        /// Set while the combo is cleared with SelectedValue = -1: Mono then selects the first
        /// item, and that change must not be written into the edited row.
        /// </summary>
        private bool m_Resetting = false;

        /// <summary>
        /// Writes each new selection into the subitem at once, so the cell changes as the user
        /// moves through the list. It does nothing before the first row click (m_lvItem is null),
        /// when no value is selected, or during a reset.
        /// </summary>
        private void cmbLvCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            //Je definován cmbLvCombo.DataSource
            if (cmbLvCombo.DataSource == null)
            {
                return;
            }

            if (m_lvItem != null && cmbLvCombo.SelectedValue != null && !m_Resetting)
            {
                m_lvItem.SubItems[1].Tag = cmbLvCombo.SelectedValue;
                m_lvItem.SubItems[1].Text = cmbLvCombo.Text;
            }
        }

        /// <summary>
        /// A click on a row opens the combo editor over that row's second column, and m_lvItem
        /// keeps the clicked item for the combo handlers. With an empty truth value list, the
        /// DataSource is set but the column was removed, so the column count check stops here.
        /// </summary>
        private void listViewComboEditControl1_MouseUp(object sender, MouseEventArgs e)
        {
            //Je definován cmbLvCombo.DataSource
            if (cmbLvCombo.DataSource == null)
            {
                return;
            }

            if (lvObjects.Columns.Count < 2)
            {
                return;
            }

            m_lvItem = lvObjects.GetItemAt(e.X, e.Y);
            if (m_lvItem != null)
            {
                // The rectangle is moved right by the first column's width so that it starts at
                // the second column. Example, unscrolled: a row at X 0 with a first column 426
                // wide, a second column 126 wide and a list 578 wide gives X 428 and width 126
                // after the branches below.
                Rectangle rc = m_lvItem.SubItems[0].Bounds;
                rc.X = rc.X + lvObjects.Columns[0].Width;
                rc.Width = lvObjects.Columns[1].Width;
                
                // The second column lies wholly to the left of the visible area, so no editor is
                // shown.
                if(rc.Left + lvObjects.Columns[1].Width<0)
                {
                    return;
                }

                if (rc.Left < 0)
                {
                    if (rc.Left + lvObjects.Columns[1].Width > lvObjects.Width)
                    {
                        rc.Width = lvObjects.Width;
                    }
                    else
                    {
                        rc.Width = lvObjects.Columns[1].Width + rc.Left;
                        rc.X = rc.X + 2;
                    }
                }
                else
                {
                    if (lvObjects.Columns[1].Width > lvObjects.Width)
                    {
                        rc.Width = lvObjects.Width;
                    }
                    else
                    {
                        rc.Width = lvObjects.Columns[1].Width;
                        rc.X = rc.X + 2;
                    }
                }

                // The combo sits beside lvObjects on tabPage1, so list coordinates are shifted by
                // lvObjects' position. With Left 3, the example above ends at X 431.
                rc.Y = rc.Y + lvObjects.Top;
                rc.X = rc.X + lvObjects.Left;
                cmbLvCombo.Bounds = rc;
                // Preselects the subitem's current value. This raises SelectedValueChanged, which
                // writes the same value back to the subitem.
                cmbLvCombo.SelectedValue = (m_lvItem.SubItems[1].Tag == null) ? -1 : (int)m_lvItem.SubItems[1].Tag;
                cmbLvCombo.Visible = true;
                cmbLvCombo.BringToFront();
                cmbLvCombo.Focus();
            }
        }

        /// <summary>
        /// Unchecking an item forgets its truth value by setting Tag to null and the text to empty,
        /// so checking it again without a new choice leaves it out of the multivalue result. The
        /// combo reset runs under m_Resetting so it does not write into m_lvItem, which may be a
        /// different row.
        /// </summary>
        private void lvObjects_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.CurrentValue == CheckState.Checked && e.NewValue == CheckState.Unchecked)
            {
                if (lvObjects.Items[e.Index].SubItems.Count > 1)
                {
                    lvObjects.Items[e.Index].SubItems[1].Tag = null;
                    lvObjects.Items[e.Index].SubItems[1].Text = string.Empty;
                    m_Resetting = true;
                    cmbLvCombo.SelectedValue = -1;
                    m_Resetting = false;
                }
            }
        }

        /// <summary>
        /// Hides the editor during a column resize, because its bounds were worked out from the old
        /// widths.
        /// </summary>
        private void lvObjects_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            //Je definován cmbLvCombo.DataSource
            if (cmbLvCombo.DataSource == null)
            {
                return;
            }

            cmbLvCombo.Visible = false;
        }

        /// <summary>
        /// lvObjects is owner-drawn. With truth values in use, the second column is painted
        /// Gainsboro with blue text, or in highlight colours when the row is selected. All other
        /// cells, and every cell when there is no DataSource, use default drawing.
        /// </summary>
        private void lvObjects_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            //Je definován cmbLvCombo.DataSource
            if (cmbLvCombo.DataSource == null)
            {
                e.DrawDefault = true;
                return;
            }

            if (e.ColumnIndex == 1)
            {
                using (StringFormat sf = new StringFormat())
                {
                    // Left alignment keeps StringFormat's default, Near.
                    switch (e.Header.TextAlign)
                    {
                        case HorizontalAlignment.Right:
                            sf.Alignment = StringAlignment.Far;
                            break;
                        case HorizontalAlignment.Center:
                            sf.Alignment = StringAlignment.Center;
                            break;
                    }
                    if ((e.ItemState & ListViewItemStates.Selected) == 0)
                    {
                        e.Graphics.FillRectangle(Brushes.Gainsboro, e.Bounds);
                        e.Graphics.DrawString(e.SubItem.Text, lvObjects.Font, Brushes.Blue, e.Bounds, sf);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Highlight, e.Bounds);
                        e.Graphics.DrawString(e.SubItem.Text, lvObjects.Font, System.Drawing.SystemBrushes.HighlightText, e.Bounds, sf);
                    }
                }
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// OwnerDraw covers the headers too, so each header is handed back to default drawing.
        /// </summary>
        private void lvObjects_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        //Vlozeni extentu pro navigator
        internal static DialogResult SelectExtentToNavigate(Form owner, List<ContextObject> objectList,
            List<int> lstTV, List<TruthValue> tValues, out List<KeyValueObject<long, long>> list_ID)
        {
            // Shows only the checklist, pre-checked from lstTV, which is read at the same index as
            // objectList. An entry of -1 leaves the object unchecked; any other entry checks it
            // and, in multivalue mode, must be a TruthValueOID from tValues. On OK, each checked
            // object gives (OID, 1) without truth values, or (OID, chosen OID) with them.
            list_ID = null;
            if (objectList == null)
            {
                return DialogResult.Cancel;
            }

            bool typ_multivalue = (tValues != null && tValues.Count > 0);

            using (EfmPridat frmObjectSelect = new EfmPridat())
            {
                // The Uncheck all button appears only in this mode, and the query tab is removed,
                // so the result is read from the checklist alone.
                frmObjectSelect.btnUncheckAll.Visible = true;
                frmObjectSelect.tbMain.TabPages.Remove(frmObjectSelect.tabPage2);
                Cursor tmpCursor = owner.Cursor;
                try
                {
                    owner.Cursor = Cursors.WaitCursor;
                    if (tValues != null)
                    {
                        frmObjectSelect.cmbLvCombo.DataSource = tValues;
                        frmObjectSelect.cmbLvCombo.DisplayMember = "ValueString";
                        frmObjectSelect.cmbLvCombo.ValueMember = "TruthValueOID";
                    }
                    else
                    {
                        frmObjectSelect.cmbLvCombo.DataSource = null;
                    }

                    Dictionary<int, string> dic_tv = null;
                    if (tValues == null || tValues.Count <= 0)
                    {
                        frmObjectSelect.lvObjects.Columns.Remove(frmObjectSelect.colTruthValue);
                        frmObjectSelect.colObject.Width = frmObjectSelect.lvObjects.Width - 20;
                        frmObjectSelect.lvObjects.AutoResizeColumns(ColumnHeaderAutoResizeStyle.None);
                    }
                    else
                    {
                        // Maps each TruthValueOID to its text for the initial labels. Duplicate
                        // OIDs in tValues make Add throw, and an lstTV entry that is missing here
                        // makes the lookup below throw.
                        dic_tv = new Dictionary<int, string>();
                        foreach (TruthValue aItem in tValues)
                        {
                            dic_tv.Add(aItem.TruthValueOID, aItem.ValueString);
                        }
                    }
                    frmObjectSelect.m_listTruthValues = tValues;
                    ListViewItem.ListViewSubItem sitem = null;
                    // ItemCheck is detached while items are created and checked, and reattached in
                    // finally so that an exception does not leave the list without it.
                    frmObjectSelect.lvObjects.ItemCheck -= frmObjectSelect.lvObjects_ItemCheck;
                    frmObjectSelect.lvObjects.BeginUpdate();
                    try
                    {
                        int index = 0;
                        foreach (ContextObject item in objectList)
                        {
                            ListViewItem lvItem = new ListViewItem(item.Name);
                            lvItem.Tag = item;
                            // Only multivalue mode adds a subitem. Without one there is no Tag to
                            // read, so the result uses the constant 1 instead.
                            if (typ_multivalue)
                            {
                                sitem = new ListViewItem.ListViewSubItem();
                                // Example: lstTV {-1, 4}, with tValues holding OID 4, leaves the
                                // first object unchecked with Tag -1 and checks the second,
                                // labelled with value 4's text and Tag 4.
                                if (lstTV[index] != -1)
                                {
                                    sitem.Tag = lstTV[index];
                                    sitem.Text = dic_tv[lstTV[index]];
                                    lvItem.Checked = true;
                                }
                                else
                                {
                                    sitem.Tag = -1;
                                    sitem.Text = string.Empty;
                                }
                                sitem.BackColor = Color.Silver;
                                sitem.ForeColor = Color.Blue;
                                lvItem.SubItems.Add(sitem);
                            }
                            else
                            {
                                if (lstTV[index] != -1)
                                {
                                    lvItem.Checked = true;
                                }
                            }
                            frmObjectSelect.lvObjects.Items.Add(lvItem);
                            index++;
                        }
                    }
                    finally
                    {
                        frmObjectSelect.lvObjects.EndUpdate();
                        frmObjectSelect.lvObjects.ItemCheck += frmObjectSelect.lvObjects_ItemCheck;
                    }
                    // Here the count is objectList.Count, because there is no data table.
                    frmObjectSelect.lblAllObject.Text = string.Format("Objects {0}", objectList.Count);
                }
                finally
                {
                    owner.Cursor = tmpCursor;
                }

                DialogResult dlgResult = frmObjectSelect.ShowDialog(owner);
                if (dlgResult == DialogResult.OK)
                {
                    list_ID = new List<KeyValueObject<long, long>>();
                    foreach (ListViewItem itemK in frmObjectSelect.lvObjects.CheckedItems)
                    {
                        if (!typ_multivalue)  //Neni typ_multivalue
                        {
                            list_ID.Add(new KeyValueObject<long, long>((itemK.Tag as ContextObject).OID, 1L));
                        }
                        else
                        {
                            // An item whose value was cleared, by unchecking or by leaving the
                            // combo with nothing selected, has a null Tag and is skipped.
                            if (itemK.SubItems[1].Tag != null)
                            {
                                list_ID.Add(new KeyValueObject<long, long>((itemK.Tag as ContextObject).OID, Convert.ToInt64(itemK.SubItems[1].Tag)));
                            }
                        }
                    }
                }
                return dlgResult;
            }
        }

        private void btnUncheckAll_Click(object sender, EventArgs e)
        {
            UnceckItems();
        }

        /// <summary>
        /// Asks for confirmation, then unchecks every checked item. Each uncheck raises ItemCheck,
        /// which also clears that item's truth value.
        /// </summary>
        private void UnceckItems()
        {
            DialogResult dlgResult = MessageBox.Show(this, "Do you want uncheck all checked items", "Uncheck items", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgResult == DialogResult.Yes)
            {
                lvObjects.BeginUpdate();
                try
                {
                    foreach (ListViewItem itemK in lvObjects.CheckedItems)
                    {
                        itemK.Checked = false;
                    }
                }
                finally
                {
                    lvObjects.EndUpdate();
                }
            }

        }

        /// <summary>
        /// Only the first column sorts: a repeated click flips between ascending and descending,
        /// and a first click sorts ascending. Clicks on the truth value column are ignored.
        /// </summary>
        private void lvObjects_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == 0)
            {
                //Jde o opetovne kliknuti na jeden sloupec
                if (e.Column == m_ColumnSorter.SortColumn)
                {
                    if (m_ColumnSorter.Order == SortOrder.Ascending)
                    {
                        m_ColumnSorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        m_ColumnSorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    m_ColumnSorter.SortColumn = e.Column;
                    m_ColumnSorter.Order = SortOrder.Ascending;
                }
                //Perform the sorting, nastaví se do IComparer hodnota this.SortColumn
                lvObjects.Sort();
            }
        }
	}
}
