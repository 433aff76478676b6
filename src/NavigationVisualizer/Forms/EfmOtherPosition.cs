/*
 * Shows a modal checklist of candidate objects or attributes and returns the checked ones as
 * ID/truth-value pairs. Two static entry points, one for classical lists and one for fuzzy lists,
 * each create a dialog, fill its single list view according to pathUp, show it over the owner, and
 * turn the checked rows into pairs. Each row's Tag holds its source item, which is how the
 * read-back step recovers IDs after the dialog closes. The column sorter is attached only when the
 * form is shown, and the column-click handler needs it to be there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LANRERIA.CommonClasses;
using LANRERIA.CommonForms;
using LANRERIA.Navigation;
using LANRERIA.Navigation.BaseClass;


namespace NavigationVisualizer.Forms
{
    public partial class EfmOtherPosition : Form
    {
        /// <summary>
        /// Sort state for lvAdded: the column index and direction chosen last. It stays null until
        /// the Shown handler creates it, so code that uses it before the form is shown would throw.
        /// </summary>
        private ListViewColumnSorter m_ColumnSorter;

        /// <summary>
        /// Constructor of EfmOtherPosition class
        /// </summary>
        public EfmOtherPosition()
        {
            // Builds the controls from the designer part; callers fill the list through the static
            // methods, not here.
            InitializeComponent();
        }


        #region Security selection methods for classical data
        /// <summary>
        /// Load data for selecting classical data vor ancestors or successors
        /// </summary>
        public static System.Windows.Forms.DialogResult SelectPossibleWay(System.Windows.Forms.Form owner,
            List<ConceptAttribute> seznamA, List<ConceptObject> seznamO,
            bool pathUp, out List<KeyValueObject<long, long>> vyber, out bool selectedObjects)
        {
            // The out list stays null on every path except OK with at least one checked row, so
            // callers must test for null, not only for an empty list.
            vyber = null;
            System.Windows.Forms.DialogResult rc;

            // The using block disposes the form after ShowDialog returns, and all reading of
            // checked items happens inside it while the controls still exist.
            using (EfmOtherPosition dlg = new EfmOtherPosition())
            {
                // Saved so the finally can put back whatever cursor the owner had before, rather
                // than forcing the default one.
                Cursor storeCursor = owner.Cursor;
                try
                {
                    owner.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    //objects
                    if (pathUp == true)
                    {
                        // BeginUpdate/EndUpdate stop repainting while rows are added one by one;
                        // the finally makes EndUpdate run even if ToString or Description throws.
                        dlg.lvAdded.BeginUpdate();
                        try
                        {
                            dlg.lvAdded.Items.Clear();
                            dlg.colDataHeader.Text = "Added objects on the path to ancestors";
                            dlg.colDataDescription.Text = "Description";
                            ListViewItem item = null;
                            if (seznamO != null)
                            {
                                foreach (ConceptObject obj in seznamO)
                                {
                                    // The first subitem is the object's ToString text under the
                                    // header column, the second its Description; Tag keeps the
                                    // object itself so its IDs can be read back after the dialog
                                    // closes.
                                    item = new ListViewItem(new string[] { obj.ToString(), obj.Description });
                                    item.Tag = obj;
                                    dlg.lvAdded.Items.Add(item);
                                }
                            }
                        }
                        finally
                        {
                            dlg.lvAdded.EndUpdate();
                        }
                        // A null list shows a count of 0 and leaves the list empty rather than
                        // throwing.
                        dlg.lblInfo.Text = string.Format("Possible added objects: {0}", seznamO != null ? seznamO.Count : 0);
                    }
                    //attributes
                    else
                    {
                        dlg.lvAdded.BeginUpdate();
                        try
                        {
                            dlg.lvAdded.Items.Clear();
                            dlg.colDataHeader.Text = "Added attributes on the path to succesors";
                            dlg.colDataDescription.Text = "Description";
                            ListViewItem item = null;
                            if (seznamA != null)
                            {
                                foreach (ConceptAttribute attr in seznamA)
                                {
                                    item = new ListViewItem(new string[] { attr.ToString(), attr.Description });
                                    item.Tag = attr;
                                    dlg.lvAdded.Items.Add(item);
                                }
                            }
                        }
                        finally
                        {
                            dlg.lvAdded.EndUpdate();
                        }
                        dlg.lblInfo.Text = string.Format("Possible added attributes: {0}", seznamA != null ? seznamA.Count : 0);
                    }
                    // The out parameter must be assigned before ShowDialog; false is what the
                    // caller gets when the dialog is not confirmed with OK.
                    selectedObjects = false;
                }
                finally
                {
                    // Restored before ShowDialog, so the wait cursor covers only the filling and
                    // not the time the user spends in the dialog.
                    owner.Cursor = storeCursor;
                }
                // Blocks until the form closes; the OK and Cancel buttons close it through their
                // DialogResult settings.
                rc = dlg.ShowDialog(owner);
                if (rc == System.Windows.Forms.DialogResult.OK)
                {
                    // Repaints the dialog and the owner and handles pending messages so the screen
                    // is redrawn before the read-back loop runs.
                    dlg.Refresh();
                    System.Windows.Forms.Application.DoEvents();
                    owner.Refresh();
                    // Ties the meaning of the pairs to the mode: true means the Keys are
                    // ObjectIDs, false means AttributeIDs.
                    selectedObjects = pathUp;
                    //Add Selection
                    if (dlg.lvAdded.CheckedItems.Count <= 0) return System.Windows.Forms.DialogResult.Cancel;
                    // Created only when at least one row is checked; OK with nothing checked is
                    // returned to the caller as Cancel, with vyber still null but selectedObjects
                    // already set to pathUp.
                    vyber = new List<KeyValueObject<long, long>>();
                    long truth = -1;
                    KeyValueObject<long, long> pv = null;
                    ListView lv = null;
                    //Selection added objects
                    if (selectedObjects == true)
                    {
                        lv = dlg.lvAdded;
                        foreach (ListViewItem item in lv.CheckedItems)
                        {
                            // One pair per checked row, in CheckedItems order. Example: a checked
                            // FuzzyConceptObject with ObjectID 12 and TruthValueID 3 gives (12,
                            // 3); a plain ConceptObject with ObjectID 7 gives (7, -1).
                            pv = new KeyValueObject<long, long>();
                            pv.Key = (item.Tag as ConceptObject).ObjectID;
                            if (item.Tag is FuzzyConceptObject)
                                truth = (item.Tag as FuzzyConceptObject).TruthValueID;
                            else
                                truth = -1;
                            // -1 marks an item that carries no truth value.
                            pv.Value = truth;
                            vyber.Add(pv);
                        }
                    }
                    //Selected added attributes
                    else //selectedObjects == false
                    {
                        lv = dlg.lvAdded;
                        foreach (ListViewItem item in lv.CheckedItems)
                        {
                            pv = new KeyValueObject<long, long>();
                            // Same mapping for attributes: the Key is the AttributeID, the Value
                            // the fuzzy TruthValueID or -1. Example: a FuzzyConceptAttribute with
                            // AttributeID 5 and TruthValueID 2 gives (5, 2).
                            pv.Key = (item.Tag as ConceptAttribute).AttributeID;
                            if (item.Tag is FuzzyConceptAttribute)
                                truth = (item.Tag as FuzzyConceptAttribute).TruthValueID;
                            else
                                truth = -1;
                            pv.Value = truth;
                            vyber.Add(pv);
                        }
                    }
                }
                // Runs for every result, Cancel included, so the owner is repainted before control
                // returns to the caller.
                owner.Refresh();
                System.Windows.Forms.Application.DoEvents();
                return rc;
            }
        }
        #endregion


        #region Security selection methods for fuzzy data
        /// <summary>
        /// Load data for selecting fuzzy data vor ancestors or successors
        /// </summary>
        internal static System.Windows.Forms.DialogResult SelectPossibleWayF(System.Windows.Forms.Form owner,
            List<FuzzyConceptAttribute> seznamA, List<FuzzyConceptObject> seznamO,
            bool pathUp, out List<KeyValueObject<long, long>> vyber, out bool selectedObjects)
        {
            // Same flow as SelectPossibleWay, but both list parameters hold fuzzy items; being
            // internal, it can only be called from this assembly.
            vyber = null;
            System.Windows.Forms.DialogResult rc;

            using (EfmOtherPosition dlg = new EfmOtherPosition())
            {
                Cursor storeCursor = owner.Cursor;
                try
                {
                    owner.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    //objects
                    if (pathUp == true)
                    {
                        dlg.lvAdded.BeginUpdate();
                        try
                        {
                            dlg.lvAdded.Items.Clear();
                            dlg.colDataHeader.Text = "Added objects on the path to ancestors";
                            dlg.colDataDescription.Text = "Description";
                            ListViewItem item = null;
                            if (seznamO != null)
                            {
                                foreach (FuzzyConceptObject obj in seznamO)
                                {
                                    // Rows are built as in the classical variant, with Tag holding
                                    // the fuzzy object so its ObjectID and TruthValueID can be
                                    // read after close.
                                    item = new ListViewItem(new string[] { obj.ToString(), obj.Description });
                                    item.Tag = obj;
                                    dlg.lvAdded.Items.Add(item);
                                }
                            }
                        }
                        finally
                        {
                            dlg.lvAdded.EndUpdate();
                        }
                        dlg.lblInfo.Text = string.Format("Possible added objects: {0}", seznamO != null ? seznamO.Count : 0);
                    }
                    //attributes
                    else
                    {
                        dlg.lvAdded.BeginUpdate();
                        try
                        {
                            dlg.lvAdded.Items.Clear();
                            dlg.colDataHeader.Text = "Added attributes on the path to succesors";
                            dlg.colDataDescription.Text = "Description";
                            ListViewItem item = null;
                            if (seznamA != null)
                            {
                                foreach (FuzzyConceptAttribute attr in seznamA)
                                {
                                    item = new ListViewItem(new string[] { attr.ToString(), attr.Description });
                                    item.Tag = attr;
                                    dlg.lvAdded.Items.Add(item);
                                }
                            }
                        }
                        finally
                        {
                            dlg.lvAdded.EndUpdate();
                        }
                        dlg.lblInfo.Text = string.Format("Possible added attributes: {0}", seznamA != null ? seznamA.Count : 0);
                    }
                    // Same placeholder as in the classical variant: false holds unless the dialog
                    // ends with OK.
                    selectedObjects = false;
                }
                finally
                {
                    owner.Cursor = storeCursor;
                }
                // Blocks until OK or Cancel closes the form; the filling above is finished and the
                // cursor is restored by now.
                rc = dlg.ShowDialog(owner);
                if (rc == System.Windows.Forms.DialogResult.OK)
                {
                    dlg.Refresh();
                    System.Windows.Forms.Application.DoEvents();
                    owner.Refresh();
                    // From here on the result follows pathUp, exactly as in SelectPossibleWay.
                    selectedObjects = pathUp;
                    //Add Selection
                    if (dlg.lvAdded.CheckedItems.Count <= 0) return System.Windows.Forms.DialogResult.Cancel;
                    vyber = new List<KeyValueObject<long, long>>();
                    long truth = -1;
                    KeyValueObject<long, long> pv = null;
                    ListView lv = null;
                    //Selection added objects
                    if (selectedObjects == true)
                    {
                        lv = dlg.lvAdded;
                        foreach (ListViewItem item in lv.CheckedItems)
                        {
                            pv = new KeyValueObject<long, long>();
                            // The Tag is cast to ConceptObject for the ID and then tested for
                            // FuzzyConceptObject to pick the truth value, the same read-back as in
                            // the classical variant.
                            pv.Key = (item.Tag as ConceptObject).ObjectID;
                            if (item.Tag is FuzzyConceptObject)
                                truth = (item.Tag as FuzzyConceptObject).TruthValueID;
                            else
                                truth = -1;
                            pv.Value = truth;
                            vyber.Add(pv);
                        }
                    }
                    //Selected added attributes
                    else //selectedObjects == false
                    {
                        lv = dlg.lvAdded;
                        foreach (ListViewItem item in lv.CheckedItems)
                        {
                            pv = new KeyValueObject<long, long>();
                            // Attribute rows map to AttributeID and, for fuzzy attributes, their
                            // TruthValueID; rows in CheckedItems order become pairs in the same
                            // order.
                            pv.Key = (item.Tag as ConceptAttribute).AttributeID;
                            if (item.Tag is FuzzyConceptAttribute)
                                truth = (item.Tag as FuzzyConceptAttribute).TruthValueID;
                            else
                                truth = -1;
                            pv.Value = truth;
                            vyber.Add(pv);
                        }
                    }
                }
                // Repaints the owner and handles pending messages before the result is returned,
                // whatever it is.
                owner.Refresh();
                System.Windows.Forms.Application.DoEvents();
                return rc;
            }
        }
        #endregion


        #region Events
        /// <summary>
        /// Event was changed column for sorted list view
        /// </summary>
        private void lvDataAttributes_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the current sort column flips the direction; clicking any other column
            // switches to it and starts ascending. Example: with SortColumn 1 ascending, another
            // click on column 1 gives descending, and a click on column 0 then gives column 0
            // ascending.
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

            // Perform the sort with these new sort options.
            this.lvAdded.Sort();
        }


        /// <summary>
        /// Event is show form
        /// </summary>
        private void EfmOtherPosition_Shown(object sender, EventArgs e)
        {
            // Created when the form is shown rather than in the constructor; it must exist before
            // any column click, because the click handler reads m_ColumnSorter without a null
            // check.
            this.m_ColumnSorter = new ListViewColumnSorter();
            // From now on the list view orders its rows with this comparer, using the column and
            // direction set by the click handler.
            this.lvAdded.ListViewItemSorter = m_ColumnSorter;
        }
        #endregion
    }
}
