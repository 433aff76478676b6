/*
 * Lets the user check context attributes in a list and, when truth values are supplied, pick one
 * truth value per row from a drop-down laid over the row's second cell. The two static entry
 * points fill the list, run the form modally and, on OK, return one (attribute AID, value) pair
 * per checked row. Clicking a row moves the hidden combo onto that row's value cell. The combo
 * handlers write the choice into the row's second subitem, whose Tag holds the value and whose
 * Text holds the shown name. When tValues is null the combo has no DataSource, so its handlers and
 * the custom cell painting return at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LANRERIA.ContextClasses;
using LANRERIA.TruthValues;
using LANRERIA.CommonClasses;
using LatticeNavigator.UserControls;
using LANRERIA.CommonForms;

namespace NavigationVisualizer.Forms
{
    public partial class EfmShowAttributes : Form
    {
        /// <summary>
        /// The row whose value cell the combo is editing. Each mouse-up on the list sets it, and it
        /// is null when the click hits no row.
        /// </summary>
        private ListViewItem m_lvItem = null;
        /// <summary>
        /// Set while the combo is cleared with SelectedValue = -1: Mono then selects the first
        /// item, and that change must not be written into the edited row.
        /// </summary>
        private bool m_Resetting = false;
        /// <summary>
        /// Installed as the list view's item sorter in the constructor, so lvAttributes.Sort()
        /// orders rows by the column and order held here.
        /// </summary>
        private ListViewColumnSorter m_ColumnSorter;

        public EfmShowAttributes()
        {
            InitializeComponent();
            m_ColumnSorter = new ListViewColumnSorter();
            lvAttributes.ListViewItemSorter = m_ColumnSorter;
        }

        /// <summary>
        /// Every attribute starts unchecked with an empty value cell whose Tag is -1. On OK, each
        /// checked row with a non-null Tag gives (AID, Tag as long). A row checked but never edited
        /// is returned with -1. A row unchecked and then checked again has a null Tag and is left
        /// out unless a value is picked again. selAtribs stays null unless OK is pressed.
        /// </summary>
        public static DialogResult SelectAttributesToNavigate(Form owner, 
            List<ContextAtribut> lstAtrib,
            List<TruthValue> tValues,
            out List<KeyValueObject<long, long>> selAtribs)
        {
            using (EfmShowAttributes frmShowAtrib = new EfmShowAttributes())
            {
                // With this binding the drop-down shows ValueString while SelectedValue yields
                // TruthValueOID, which the handlers store in the row's Tag.
                if (tValues != null)
                {
                    frmShowAtrib.cmbLvCombo.DataSource = tValues;
                    frmShowAtrib.cmbLvCombo.DisplayMember = "ValueString";
                    frmShowAtrib.cmbLvCombo.ValueMember = "TruthValueOID";
                }
                else
                {
                    frmShowAtrib.cmbLvCombo.DataSource = null;
                }
                // An empty list also removes the value column. The name column is then widened to
                // the list width less 25, for example 322 - 25 = 297 with the designer size.
                if (tValues == null || tValues.Count == 0)
                {
                    frmShowAtrib.lvAttributes.Columns.Remove(frmShowAtrib.colTruthValue);
                    frmShowAtrib.colName.Width = frmShowAtrib.lvAttributes.Width - 25;
                    frmShowAtrib.lvAttributes.AutoResizeColumns(ColumnHeaderAutoResizeStyle.None);
                }

                selAtribs = null;
                // BeginUpdate stops repainting for each added row, and the finally block ends the
                // update even if reading an attribute throws.
                frmShowAtrib.lvAttributes.BeginUpdate();
                try
                {
                    ListViewItem lvItem = null;
                    ListViewItem.ListViewSubItem lvsub = null;

                    // The value subitem is added even when its column was removed, so SubItems[1]
                    // exists for every row read after OK.
                    foreach (ContextAtribut contextAtribut in lstAtrib)
                    {
                        lvItem = new ListViewItem(contextAtribut.AtributeName);
                        lvItem.Tag = contextAtribut;
                        lvsub = new ListViewItem.ListViewSubItem();
                        lvsub.Text = string.Empty;
                        lvsub.Tag = -1;
                        lvsub.BackColor = Color.Silver;
                        lvsub.ForeColor = Color.Blue;
                        lvItem.SubItems.Add(lvsub);

                        frmShowAtrib.lvAttributes.Items.Add(lvItem);
                    }
                }
                finally
                {
                    frmShowAtrib.lvAttributes.EndUpdate();
                }

                DialogResult res = frmShowAtrib.ShowDialog(owner);
                if (res == DialogResult.OK)
                {
                    selAtribs = new List<KeyValueObject<long, long>>();
                    foreach (ListViewItem lvItem in frmShowAtrib.lvAttributes.CheckedItems)
                    {
                        if (lvItem.SubItems[1].Tag != null)
                        {
                            selAtribs.Add(new KeyValueObject<long, long>((lvItem.Tag as ContextAtribut).AID,
                                Convert.ToInt64(lvItem.SubItems[1].Tag)));
                        }
                    }
                }

                return res;
            }
        }

        /// <summary>
        /// Works like SelectAttributesToNavigate, but preloads each row from lstAtribTV, which is
        /// read by the same index as lstAtrib and so needs at least as many entries. A -1 leaves
        /// the row unchecked and empty. Any other number is a TruthValueOID that checks the row and
        /// shows its ValueString. The Uncheck All button is shown here only.
        /// </summary>
        public static DialogResult SelectIntentToNavigate(Form owner,
            List<ContextAtribut> lstAtrib,
            List<int> lstAtribTV,
            List<TruthValue> tValues,
            out List<KeyValueObject<long, long>> selAtribs)
        {
            using (EfmShowAttributes frmShowAtrib = new EfmShowAttributes())
            {
                frmShowAtrib.btnUncheckAll.Visible = true;
                if (tValues != null)
                {
                    frmShowAtrib.cmbLvCombo.DataSource = tValues;
                    frmShowAtrib.cmbLvCombo.DisplayMember = "ValueString";
                    frmShowAtrib.cmbLvCombo.ValueMember = "TruthValueOID";
                }
                else
                {
                    frmShowAtrib.cmbLvCombo.DataSource = null;
                }

                Dictionary<int, string> dicTValue = null;
                bool bFillSubitem = true;
                if (tValues == null || tValues.Count == 0)
                {
                    frmShowAtrib.lvAttributes.Columns.Remove(frmShowAtrib.colTruthValue);
                    frmShowAtrib.colName.Width = frmShowAtrib.lvAttributes.Width - 25;
                    frmShowAtrib.lvAttributes.AutoResizeColumns(ColumnHeaderAutoResizeStyle.None);
                    bFillSubitem = false;
                }
                else
                {
                    // Maps each TruthValueOID to its display text for the preloaded rows. Add
                    // throws on a duplicate OID, and a lstAtribTV value missing from tValues
                    // throws at the lookup below.
                    dicTValue = new Dictionary<int, string>();
                    foreach (TruthValue tv in tValues)
                    {
                        dicTValue.Add(tv.TruthValueOID, tv.ValueString);
                    }
                }

                selAtribs = null;
                frmShowAtrib.lvAttributes.BeginUpdate();
                try
                {
                    ListViewItem lvItem = null;
                    ListViewItem.ListViewSubItem lvsub = null;
                    int ji = 0;

                    // ItemCheck is detached while the rows are filled and reattached in the
                    // finally block, so the handler is back in place even if filling throws.
                    frmShowAtrib.lvAttributes.ItemCheck -= frmShowAtrib.lvAttributes_ItemCheck;
                    foreach (ContextAtribut contextAtribut in lstAtrib)
                    {
                        lvItem = new ListViewItem(contextAtribut.AtributeName);
                        lvItem.Tag = contextAtribut;
                        // Without truth values no value subitem is added, so these rows have a
                        // single subitem. The ItemCheck handler's count test and the OK loop's
                        // bFillSubitem test both depend on that.
                        if (bFillSubitem)
                        {
                            lvsub = new ListViewItem.ListViewSubItem();
                            if (lstAtribTV[ji] != -1)
                            {
                                lvsub.Tag = lstAtribTV[ji];
                                lvsub.Text = dicTValue[lstAtribTV[ji]];
                                lvItem.Checked = true;
                            }
                            else
                            {
                                lvsub.Tag = -1;
                                lvsub.Text = string.Empty;
                            }

                            lvsub.BackColor = Color.Silver;
                            lvsub.ForeColor = Color.Blue;
                            lvItem.SubItems.Add(lvsub);
                        }
                        else
                        {
                            if (lstAtribTV[ji] != -1)
                            {
                                lvItem.Checked = true;
                            }
                        }

                        frmShowAtrib.lvAttributes.Items.Add(lvItem);
                        ++ji;
                    }
                }
                finally
                {
                    frmShowAtrib.lvAttributes.EndUpdate();
                    frmShowAtrib.lvAttributes.ItemCheck += frmShowAtrib.lvAttributes_ItemCheck;
                }

                DialogResult res = frmShowAtrib.ShowDialog(owner);
                if (res == DialogResult.OK)
                {
                    selAtribs = new List<KeyValueObject<long, long>>();
                    foreach (ListViewItem lvItem in frmShowAtrib.lvAttributes.CheckedItems)
                    {
                        if (bFillSubitem)
                        {
                            if (lvItem.SubItems[1].Tag != null)
                            {
                                selAtribs.Add(new KeyValueObject<long, long>((lvItem.Tag as ContextAtribut).AID,
                                    Convert.ToInt64(lvItem.SubItems[1].Tag)));
                            }
                        }
                        else
                        {
                            // Without a value column, every checked attribute is returned with the
                            // fixed value 1.
                            selAtribs.Add(new KeyValueObject<long, long>((lvItem.Tag as ContextAtribut).AID, 1));
                        }
                    }
                }

                return res;

            }
        }

        #region cmbLvCombo

        /// <summary>
        /// Writes each new combo selection straight into the edited row, so the row already holds
        /// the value before Enter is pressed or focus leaves. The write is skipped while
        /// m_Resetting is set, when no row is being edited, or when nothing is selected.
        /// </summary>
        private void cmbLvCombo_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbLvCombo.DataSource == null)
                return;
            if (m_lvItem != null && cmbLvCombo.SelectedValue != null && !m_Resetting)
            {
                m_lvItem.SubItems[1].Tag = cmbLvCombo.SelectedValue;
                m_lvItem.SubItems[1].Text = cmbLvCombo.Text;
            }
        }

        /// <summary>
        /// When focus leaves, the combo's current choice is committed to the row. The combo is then
        /// set to -1 under m_Resetting, so that change is not written back, and hidden until the
        /// next click.
        /// </summary>
        private void cmbLvCombo_Leave(object sender, EventArgs e)
        {
            if (cmbLvCombo.DataSource == null)
                return;
            m_lvItem.SubItems[1].Text = cmbLvCombo.Text;
            m_lvItem.SubItems[1].Tag = cmbLvCombo.SelectedValue;
            m_Resetting = true;
            cmbLvCombo.SelectedValue = -1;
            m_Resetting = false;
            cmbLvCombo.Visible = false;
        }

        /// <summary>
        /// Esc (27) sets the combo to the value stored in the row, using -1 when that Tag is null.
        /// Enter (13) only hides the combo, because the selection is already in the row. Both keys
        /// are swallowed by setting KeyChar to '\0' and Handled to true.
        /// </summary>
        private void cmbLvCombo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cmbLvCombo.DataSource == null)
                return;
            if (e.KeyChar == 27)
            {
                cmbLvCombo.SelectedValue = m_lvItem.SubItems[1].Tag == null ? -1 : (int)m_lvItem.SubItems[1].Tag;
                cmbLvCombo.Visible = false;
                e.KeyChar = '\0';
                e.Handled = true;
            }
            else if (e.KeyChar == 13)
            {
                cmbLvCombo.Visible = false;
                e.KeyChar = '\0';
                e.Handled = true;
            }
        }

        #endregion
        #region lvAttributes
        /// <summary>
        /// Opens the value editor for a click on any column of a row. The cell rectangle starts at
        /// the first subitem's bounds, shifts right by the first column's width and takes the
        /// second column's width. Example: a row at X = 0, columns 144 and 143 wide and a list 322
        /// wide give X = 144 + 2 = 146 and width 143.
        /// </summary>
        private void lvAttributes_MouseUp(object sender, MouseEventArgs e)
        {
            if (cmbLvCombo.DataSource == null)
                return;
            m_lvItem = lvAttributes.GetItemAt(e.X, e.Y);
            if (m_lvItem != null)
            {
                Rectangle r = m_lvItem.SubItems[0].Bounds;
                r.X += lvAttributes.Columns[0].Width;
                r.Width = lvAttributes.Columns[1].Width;
                // The value cell is scrolled fully past the left edge, so no editor is shown.
                if (r.Left + lvAttributes.Columns[1].Width < 0)
                {
                    return;
                }

                // A cell partly scrolled off to the left keeps only its visible width,
                // Columns[1].Width + r.Left. A cell wider than the list is cut to the list width.
                if (r.Left < 0)
                {
                    if (r.Left + lvAttributes.Columns[1].Width > lvAttributes.Width)
                        r.Width = lvAttributes.Width;
                    else
                    {
                        r.Width = lvAttributes.Columns[1].Width + r.Left;
                        r.X += 2;
                    }
                }
                else
                {
                    if (lvAttributes.Columns[1].Width > lvAttributes.Width)
                        r.Width = lvAttributes.Width;
                    else
                    {
                        r.Width = lvAttributes.Columns[1].Width;
                        r.X += 2;
                    }
                }
                // The combo sits beside the list on the form, so list-relative coordinates are
                // shifted by the list's Top and Left.
                r.Y += lvAttributes.Top;
                r.X += lvAttributes.Left;

                cmbLvCombo.Bounds = r;
                // A null Tag, left by unchecking, is passed as -1. An untouched row already holds
                // -1.
                cmbLvCombo.SelectedValue = m_lvItem.SubItems[1].Tag == null ? -1 : (int)m_lvItem.SubItems[1].Tag;
                cmbLvCombo.Visible = true;
                // BringToFront lifts the combo above the list. Focus lets its Leave handler commit
                // the choice when the user moves elsewhere.
                cmbLvCombo.BringToFront();
                cmbLvCombo.Focus();
            }
        }

        /// <summary>
        /// ItemCheck fires before the state changes, so CurrentValue is the old state. Only a
        /// checked-to-unchecked change clears the row's value and resets the combo without writing
        /// back. Rows with no value subitem are skipped.
        /// </summary>
        private void lvAttributes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.CurrentValue == CheckState.Checked && e.NewValue == CheckState.Unchecked)
            {
                if (lvAttributes.Items[e.Index].SubItems.Count > 1)
                {
                    lvAttributes.Items[e.Index].SubItems[1].Tag = null;
                    lvAttributes.Items[e.Index].SubItems[1].Text = string.Empty;
                    m_Resetting = true;
                    cmbLvCombo.SelectedValue = -1;
                    m_Resetting = false;
                }
            }
        }

        /// <summary>
        /// Hides the editor while a column is resized, because its bounds were computed from the
        /// old widths.
        /// </summary>
        private void lvAttributes_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            if (cmbLvCombo.DataSource == null)
                return;
            cmbLvCombo.Visible = false;

        }
        #endregion
        #region owner draw
        /// <summary>
        /// With OwnerDraw on, the headers are still drawn by the system.
        /// </summary>
        private void lvAttributes_DrawColumnHeader(object sender,
                                               DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Paints only the value column: Gainsboro with blue text, or the system highlight colors
        /// on a selected row, so the subitem's own Silver back color is covered. Text alignment
        /// follows the header, and Left keeps the StringFormat default. Without a combo DataSource
        /// every cell is drawn by default.
        /// </summary>
        private void lvAttributes_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if (cmbLvCombo.DataSource == null)
            {
                e.DrawDefault = true;
                return;
            }

            if (e.ColumnIndex == 1)
            {
                using (StringFormat format = new StringFormat())
                {
                    switch (e.Header.TextAlign)
                    {
                        case HorizontalAlignment.Center:
                            format.Alignment = StringAlignment.Center;
                            break;
                        case HorizontalAlignment.Right:
                            format.Alignment = StringAlignment.Far;
                            break;
                    }
                    if ((e.ItemState & ListViewItemStates.Selected) == 0)
                    {
                        e.Graphics.FillRectangle(Brushes.Gainsboro, e.Bounds);
                        e.Graphics.DrawString(e.SubItem.Text, lvAttributes.Font, Brushes.Blue, e.Bounds, format);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                        e.Graphics.DrawString(e.SubItem.Text, lvAttributes.Font, SystemBrushes.HighlightText, e.Bounds, format);
                    }
                }
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        #endregion
        #region sort
        /// <summary>
        /// Only the name column sorts. Clicking it again flips between ascending and descending,
        /// and moving the sorter onto it starts ascending.
        /// </summary>
        private void lvAttributes_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == 0)
            {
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
                lvAttributes.Sort();
            }
        }
        #endregion

        private void btnUncheckAll_Click(object sender, EventArgs e)
        {
            this.UnceckItems();
        }

        /// <summary>
        /// After a Yes answer, unchecks every checked row inside one BeginUpdate block. Each
        /// uncheck raises ItemCheck, which also clears that row's value.
        /// </summary>
        private void UnceckItems()
        {
            DialogResult res = MessageBox.Show(this, "Do you want uncheck all checked items", "Uncheck items",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                lvAttributes.BeginUpdate();
                try
                {
                    foreach (ListViewItem lvItem in lvAttributes.CheckedItems)
                    {
                        lvItem.Checked = false;
                    }
                }
                finally
                {
                    lvAttributes.EndUpdate();
                }
            }
        }
    }
}
