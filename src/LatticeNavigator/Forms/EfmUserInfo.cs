/*
 * Edits a list of extended concept entries, each an aggregate function over a data column, in a
 * modal dialog. ShowDefinitionOfUserInfo fills the column combo with "Name [Type]" strings, copies
 * the caller's entries into m_Items and shows the form; the caller's list is replaced only when
 * the result is OK. Each list view row holds its entry in Tag. Selecting a row loads the detail
 * fields through ShowDetail, and edits in those fields flow back into the entry through
 * Detail_Changed, which refreshes the row through UpdateItem. The m_Filling flag silences both
 * change handlers while code sets controls itself, and OK validates every entry before the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LANRERIA.Navigation.BaseClass;

namespace LatticeNavigator.Forms
{
    /// <summary>
    /// Defines the user's extended concept properties: an aggregate function over a data column,
    /// computed for the objects of a concept during navigation.
    /// </summary>
    public partial class EfmUserInfo : Form
    {
        /// <summary>
        /// Aggregate function with the text shown for it.
        /// </summary>
        private class FunctionItem
        {
            public GlobalFunctionEnum Function;
            public string Text;

            public FunctionItem(GlobalFunctionEnum function, string text)
            {
                Function = function;
                Text = text;
            }

            /// <summary>
            /// The combo shows an item through ToString, so this decides the text listed for each
            /// function.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }

        private List<ConceptExtendedInfo> m_Target = null;
        /// <summary>
        /// Working copies; every list view row's Tag is the same object as an element here, so
        /// editing a row's entry edits this list, and removal must touch both.
        /// </summary>
        private readonly List<ConceptExtendedInfo> m_Items = new List<ConceptExtendedInfo>();
        /// <summary>
        /// True while code writes controls, so Detail_Changed and lvInfo_ItemChecked return early
        /// instead of writing half-loaded fields back into an entry.
        /// </summary>
        private bool m_Filling = false;

        /// <summary>
        /// Creates the form.
        /// </summary>
        public EfmUserInfo()
        {
            InitializeComponent();
            // FunctionText and ShowDetail search these items, so a function not added here shows
            // its enum name in the list and leaves the combo unselected.
            cmbFunction.Items.Add(new FunctionItem(GlobalFunctionEnum.FnCount, "Count"));
            cmbFunction.Items.Add(new FunctionItem(GlobalFunctionEnum.FnSum, "Sum"));
            cmbFunction.Items.Add(new FunctionItem(GlobalFunctionEnum.FnAVG, "Average"));
            cmbFunction.Items.Add(new FunctionItem(GlobalFunctionEnum.FnMin, "Minimum"));
            cmbFunction.Items.Add(new FunctionItem(GlobalFunctionEnum.FnMax, "Maximum"));
        }

        /// <summary>
        /// Edits copies of the entries of infos over the given columns ("Name [Type]"); on OK the
        /// list infos is replaced by the edited entries.
        /// </summary>
        public static DialogResult ShowDefinitionOfUserInfo(Form owner, List<ConceptExtendedInfo> infos, List<string> columns)
        {
            using (EfmUserInfo f = new EfmUserInfo())
            {
                f.m_Target = infos;
                if (columns != null)
                {
                    foreach (string col in columns)
                        f.cmbColumn.Items.Add(col);
                }
                if (infos != null)
                {
                    // Copies are edited, so Cancel leaves the caller's objects untouched; on OK
                    // the caller's list receives these copies, not its original objects.
                    foreach (ConceptExtendedInfo info in infos)
                        f.m_Items.Add(Copy(info));
                }
                f.FillList();
                DialogResult dr = f.ShowDialog(owner);
                // With a null list the dialog still runs, but its edits are discarded.
                if (dr == DialogResult.OK && infos != null)
                {
                    // Clear and AddRange change the list in place, so every holder of that list
                    // reference sees the result.
                    infos.Clear();
                    infos.AddRange(f.m_Items);
                }
                return dr;
            }
        }

        /// <summary>
        /// Copies exactly the members the dialog reads and writes.
        /// </summary>
        private static ConceptExtendedInfo Copy(ConceptExtendedInfo info)
        {
            ConceptExtendedInfo c = new ConceptExtendedInfo();
            c.Name = info.Name;
            c.Description = info.Description;
            c.ExpressionString = info.ExpressionString;
            c.ForAllFunction = info.ForAllFunction;
            c.Extent = info.Extent;
            c.Active = info.Active;
            return c;
        }

        /// <summary>
        /// Column name of an item "Name [Type]".
        /// </summary>
        private static string ColumnName(string item)
        {
            int ix = item.LastIndexOf(" [");
            // For "Price [Decimal]" ix is 5 and the result is "Price"; "Total [net] [Double]"
            // splits at the last " [" and gives "Total [net]". A string without the suffix, or
            // starting with " [", is returned unchanged.
            return ix > 0 && item.EndsWith("]") ? item.Substring(0, ix) : item;
        }

        /// <summary>
        /// Type name of an item "Name [Type]", or an empty string.
        /// </summary>
        private static string ColumnType(string item)
        {
            int ix = item.LastIndexOf(" [");
            // For "Price [Decimal]" (length 15, ix 5) this takes Substring(7, 7), giving
            // "Decimal".
            return ix > 0 && item.EndsWith("]") ? item.Substring(ix + 2, item.Length - ix - 3) : string.Empty;
        }

        /// <summary>
        /// The navigation reads the column from the expression without its first and last
        /// character, so the column name is written in brackets.
        /// </summary>
        private static string ExpressionColumn(ConceptExtendedInfo info)
        {
            string ex = info.ExpressionString;
            if (string.IsNullOrEmpty(ex) || ex.Length < 2)
                return string.Empty;
            // Strips the first and last character whatever they are, so "[Qty]" gives "Qty" and a
            // two-character string gives an empty name.
            return ex.Substring(1, ex.Length - 2);
        }

        private string FunctionText(GlobalFunctionEnum fn)
        {
            foreach (FunctionItem fi in cmbFunction.Items)
            {
                if (fi.Function == fn)
                    return fi.Text;
            }
            // Fallback for a function with no combo item.
            return fn.ToString();
        }

        private void FillList()
        {
            lvInfo.BeginUpdate();
            try
            {
                lvInfo.Items.Clear();
                foreach (ConceptExtendedInfo info in m_Items)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Tag = info;
                    // UpdateItem writes SubItems[1] and [2], so both must exist before it is
                    // called.
                    lvi.SubItems.Add(string.Empty);
                    lvi.SubItems.Add(string.Empty);
                    UpdateItem(lvi);
                    lvInfo.Items.Add(lvi);
                }
            }
            finally
            {
                lvInfo.EndUpdate();
            }
            // Selecting the first row raises SelectedIndexChanged, which loads the detail; with no
            // rows ShowDetail(null) is called directly to clear and disable it.
            if (lvInfo.Items.Count > 0)
                lvInfo.Items[0].Selected = true;
            else
                ShowDetail(null);
        }

        private void UpdateItem(ListViewItem lvi)
        {
            ConceptExtendedInfo info = (ConceptExtendedInfo)lvi.Tag;
            // The previous flag is restored, not reset to false, so a caller that set it keeps it;
            // setting Checked raises ItemChecked, which must not write back.
            bool old = m_Filling;
            m_Filling = true;
            lvi.Text = info.Name ?? string.Empty;
            lvi.Checked = info.Active;
            lvi.SubItems[1].Text = FunctionText(info.ForAllFunction);
            lvi.SubItems[2].Text = ExpressionColumn(info);
            m_Filling = old;
        }

        /// <summary>
        /// MultiSelect is off, so at most one row is selected.
        /// </summary>
        private ConceptExtendedInfo Selected
        {
            get
            {
                if (lvInfo.SelectedItems.Count == 0)
                    return null;
                return lvInfo.SelectedItems[0].Tag as ConceptExtendedInfo;
            }
        }

        private void ShowDetail(ConceptExtendedInfo info)
        {
            // Reset to false in finally even when returning early for a null entry.
            m_Filling = true;
            try
            {
                grbDetail.Enabled = info != null;
                btnRemove.Enabled = info != null;
                if (info == null)
                {
                    edName.Text = string.Empty;
                    edDescription.Text = string.Empty;
                    cmbColumn.SelectedIndex = -1;
                    cmbFunction.SelectedIndex = -1;
                    chkExtent.Checked = false;
                    chkActive.Checked = false;
                    return;
                }
                edName.Text = info.Name ?? string.Empty;
                edDescription.Text = info.Description ?? string.Empty;
                string col = ExpressionColumn(info);
                int found = -1;
                // Matches on the name part only, since the expression holds no type.
                for (int i = 0; i < cmbColumn.Items.Count; i++)
                {
                    if (ColumnName((string)cmbColumn.Items[i]) == col)
                    {
                        found = i;
                        break;
                    }
                }
                // A column missing from the combo is appended as a plain name so it stays visible
                // and selected; for "[Qty]" with only "Price [Decimal]" listed, "Qty" is added. An
                // empty column leaves no selection.
                if (found < 0 && col.Length > 0)
                    found = cmbColumn.Items.Add(col);
                cmbColumn.SelectedIndex = found;
                // Cleared first so a function without a combo item ends unselected instead of
                // keeping the previous entry's choice.
                cmbFunction.SelectedIndex = -1;
                foreach (FunctionItem fi in cmbFunction.Items)
                {
                    if (fi.Function == info.ForAllFunction)
                        cmbFunction.SelectedItem = fi;
                }
                chkExtent.Checked = info.Extent;
                chkActive.Checked = info.Active;
            }
            finally
            {
                m_Filling = false;
            }
        }

        /// <summary>
        /// Writes the detail fields into the selected entry.
        /// </summary>
        private void Detail_Changed(object sender, EventArgs e)
        {
            if (m_Filling)
                return;
            ConceptExtendedInfo info = Selected;
            if (info == null)
                return;
            // The name is trimmed, the description is kept as typed.
            info.Name = edName.Text.Trim();
            info.Description = edDescription.Text;
            // With no column or function selected, the entry keeps its previous value instead of
            // being cleared.
            if (cmbColumn.SelectedItem != null)
                info.ExpressionString = "[" + ColumnName((string)cmbColumn.SelectedItem) + "]";
            FunctionItem fi = cmbFunction.SelectedItem as FunctionItem;
            if (fi != null)
                info.ForAllFunction = fi.Function;
            info.Extent = chkExtent.Checked;
            info.Active = chkActive.Checked;
            // Selected was non-null, so a selected row exists.
            UpdateItem(lvInfo.SelectedItems[0]);
        }

        private void lvInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDetail(Selected);
        }

        /// <summary>
        /// Toggling a row's check box changes Active directly; the detail check box is then set
        /// with m_Filling raised so Detail_Changed does not rewrite every field.
        /// </summary>
        private void lvInfo_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (m_Filling)
                return;
            ConceptExtendedInfo info = e.Item.Tag as ConceptExtendedInfo;
            if (info == null)
                return;
            info.Active = e.Item.Checked;
            if (info == Selected)
            {
                m_Filling = true;
                chkActive.Checked = info.Active;
                m_Filling = false;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ConceptExtendedInfo info = new ConceptExtendedInfo();
            // Starts after the count and steps past taken names, compared case-insensitively: with
            // "Property 1" and "property 3" present, n goes 3, then 4, giving "Property 4".
            int n = m_Items.Count + 1;
            while (FindByName("Property " + n, null) != null)
                n++;
            info.Name = "Property " + n;
            info.Description = string.Empty;
            info.ForAllFunction = GlobalFunctionEnum.FnCount;
            info.Active = true;
            // With no columns the expression is left as the new object has it, and OK then asks
            // for a column.
            if (cmbColumn.Items.Count > 0)
                info.ExpressionString = "[" + ColumnName((string)cmbColumn.Items[0]) + "]";
            m_Items.Add(info);

            ListViewItem lvi = new ListViewItem();
            lvi.Tag = info;
            lvi.SubItems.Add(string.Empty);
            lvi.SubItems.Add(string.Empty);
            UpdateItem(lvi);
            lvInfo.Items.Add(lvi);
            // Selecting raises SelectedIndexChanged, which loads the detail before the name field
            // gets focus.
            lvi.Selected = true;
            lvi.EnsureVisible();
            edName.Focus();
            edName.SelectAll();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lvInfo.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = lvInfo.SelectedItems[0];
            // The index is taken before removal, so the row now at that position is selected, or
            // the last row if the removed one was last: removing index 2 of 3 selects index 1.
            int ix = lvi.Index;
            m_Items.Remove((ConceptExtendedInfo)lvi.Tag);
            lvInfo.Items.Remove(lvi);
            if (lvInfo.Items.Count > 0)
                lvInfo.Items[Math.Min(ix, lvInfo.Items.Count - 1)].Selected = true;
            else
                ShowDetail(null);
        }

        /// <summary>
        /// except lets an entry be skipped so its own name does not count as a duplicate; null
        /// checks all entries.
        /// </summary>
        private ConceptExtendedInfo FindByName(string name, ConceptExtendedInfo except)
        {
            foreach (ConceptExtendedInfo info in m_Items)
            {
                if (info != except && string.Equals(info.Name, name, StringComparison.OrdinalIgnoreCase))
                    return info;
            }
            return null;
        }

        private static bool IsNumericType(string type)
        {
            // Type names are compared as written in the column items, case-sensitively.
            switch (type)
            {
                case "Byte":
                case "SByte":
                case "Int16":
                case "UInt16":
                case "Int32":
                case "UInt32":
                case "Int64":
                case "UInt64":
                case "Single":
                case "Double":
                case "Decimal":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks every entry: a unique name, a column, and a numeric column for functions other
        /// than count.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Checks stop at the first failing entry, select its row and warn, leaving the form
            // open; checks run in order: name present, name unique, column present, then column
            // type.
            for (int i = 0; i < lvInfo.Items.Count; i++)
            {
                ConceptExtendedInfo info = (ConceptExtendedInfo)lvInfo.Items[i].Tag;
                string error = null;
                if (string.IsNullOrEmpty(info.Name))
                    error = "Enter the name of the property.";
                else if (FindByName(info.Name, info) != null)
                    error = string.Format("The name '{0}' is used more than once.", info.Name);
                else if (ExpressionColumn(info).Length == 0)
                    error = string.Format("Choose the column of property '{0}'.", info.Name);
                else if (info.ForAllFunction != GlobalFunctionEnum.FnCount)
                {
                    string col = ExpressionColumn(info);
                    foreach (string item in cmbColumn.Items)
                    {
                        string type = ColumnType(item);
                        if (ColumnName(item) == col && type.Length > 0 && !IsNumericType(type))
                            error = string.Format("Function {0} of property '{1}' needs a numeric column; column '{2}' is {3}.", FunctionText(info.ForAllFunction), info.Name, col, type);
                    }
                }
                if (error != null)
                {
                    lvInfo.Items[i].Selected = true;
                    MessageBox.Show(this, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // Reached only when every entry passed, so the caller gets OK only for valid entries.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
