using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using LANRERIA.Navigation.BaseClass;
using LANRERIA.Navigation.Manager;
using LANRERIA.CommonForms;

using NavigationVisualizer.Base;

namespace NavigationVisualizer.Forms
{
    using NavigationManager = LANRERIA.Navigation.Manager.NavigationManager;
    /// <summary>
    /// Form to show favorite concepts
    /// </summary>
    public partial class EfmConceptStore : Form
    {
        /* list of selected concepts */
        public static List<StoredConcept> ConceptStoreList = null;
        /* indication that stored concepts are from fuzzy navigation */
        public static bool FuzzyConcepts = false;
        /* reference on current visual manager */
        public static NavigationVisualManager VisualManager = null;
        /* reference of current navigation manager */
        public static NavigationManager NavigManager = null;
        /* concept sttore form */
        public static EfmConceptStore m_FrmStore = null;

        /* parent navigator form */
        private Form m_Navigator = null;

        /// <summary>
        /// construct
        /// </summary>
        public EfmConceptStore()
        {
            InitializeComponent();
        }

        /// <summary>
        /// show form with stored concepts
        /// </summary>
        public static void ShowConceptStore(Form owner)
        {
            // Only one store window exists at a time; the static reference is cleared in
            // FormClosed, so a closed window is recreated here and an open one is reused.
            if (m_FrmStore == null)
            {
                m_FrmStore = new EfmConceptStore();
                m_FrmStore.Show();
            }

            // A maximized or minimized window keeps its state; only other states are forced back
            // to Normal.
            if (m_FrmStore.WindowState != FormWindowState.Maximized && m_FrmStore.WindowState != FormWindowState.Minimized)
            {
                m_FrmStore.WindowState = FormWindowState.Normal;
            }
            // The owner is replaced on every call, so navigation always returns to the form that
            // opened the store most recently.
            m_FrmStore.m_Navigator = owner;
            // Selection survives between calls on a reused window, so the compare commands are
            // re-evaluated here to match it.
            m_FrmStore.pmiCompareConcepts.Enabled = (m_FrmStore.lvConcepts.SelectedItems.Count > 1);
            m_FrmStore.tbBtnCompare.Enabled = (m_FrmStore.lvConcepts.SelectedItems.Count > 1);
            // The list is rebuilt from the static store on every call, which picks up concepts
            // added while the window was hidden.
            m_FrmStore.UpdateList();
            m_FrmStore.Activate();
        }

        /// <summary>
        /// update list of concepts
        /// </summary>
        public void UpdateList()
        {
            lvConcepts.Items.Clear();
            // Count is never negative, so this branch always runs; ConceptStoreList must be set
            // before the first call or the access throws.
            if (ConceptStoreList.Count >= 0)
            {
                ListViewItem conceptItem = null;

                foreach (StoredConcept concept in ConceptStoreList)
                {
                    conceptItem = new ListViewItem();
                    conceptItem.Text = concept.Description ?? string.Empty;
                    conceptItem.Tag = concept;
                    // All items share one icon chosen by the static FuzzyConcepts flag: index 0
                    // for bivalent concepts, 1 for fuzzy ones.
                    conceptItem.ImageIndex = (FuzzyConcepts == false ? 0 : 1);
                    lvConcepts.Items.Add(conceptItem);
                }
            }
            else
            {
                lvConcepts.Items.Clear();
            }
        }

        /// <summary>
        /// clear store reference when closing form
        /// </summary>
        private void EfmConceptStore_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the static reference lets the next ShowConceptStore call build a fresh
            // window instead of touching a disposed one.
            m_FrmStore = null;
        }

        /// <summary>
        /// chage selected/focused concept
        /// </summary>
        private void lvConcepts_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeFocusedItem();
        }
        
        /// <summary>
        /// show detail of selected concept
        /// </summary>
        private void ChangeFocusedItem()
        {            
            if (lvConcepts.FocusedItem != null)
            {
                StoredConcept concept = lvConcepts.FocusedItem.Tag as StoredConcept;
                if (concept != null)
                {
                    // A non-empty stored description goes on its own line above the concept's own
                    // description.
                    lblDescription.Text = (concept.Description != string.Empty ? concept.Description + "\n" : "") + concept.SConcept.Description;
                  
                    if (concept.Data != null)
                    {
                        // The grid is detached before the binding source changes, then reattached
                        // so it rebuilds its columns for the new data.
                        gridViewMain.DataSource = null;
                        bindingSource.DataSource = concept.Data;
                        gridViewMain.DataSource = bindingSource;
                        bindingSource.ResetBindings(false);
                    }
                }
            }
            else
            {
                // Without a focused item the grid is emptied, but the description label keeps its
                // last text.
                bindingSource.DataSource = null;
            }
        }

        /// <summary>
        /// remove selected concept from favorites
        /// </summary>
        private void tbBtnRemoveConcept_Click(object sender, EventArgs e)
        {
            RemoveConceptFromList();
        }

        /// <summary>
        /// remove concept from favorites
        /// </summary>
        /// <remarks>
        /// remove is processed only after confirmation
        /// </remarks>
        private void RemoveConceptFromList()
        {
            if (lvConcepts.SelectedItems.Count > 0)
            {
                DialogResult result = MessageBox.Show(this, "Do you want remove selected concept from favorites",
                                        "Concept favorites", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Items are removed from both the list view and the static store, so the
                    // favourite is gone for every later ShowConceptStore call.
                    foreach (ListViewItem item in lvConcepts.SelectedItems)
                    {
                        lvConcepts.Items.Remove(item);
                        ConceptStoreList.Remove(item.Tag as StoredConcept);
                    }
                    // The list is rebuilt from the store afterwards, so view and store end up with
                    // the same items.
                    UpdateList();
                    if (lvConcepts.Items.Count > 0)
                    {
                        // After removal the first remaining item is selected and focused so the
                        // detail panes show a valid concept; with an empty list they are left as
                        // they were.
                        lvConcepts.Items[0].Selected = true;
                        lvConcepts.Items[0].Focused = true;
                        ChangeFocusedItem();
                    }
                }
            }
        }

        /// <summary>
        /// enable comparing when more concepts are selected
        /// </summary>
        private void lvConcepts_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Comparing needs at least two selected concepts.
            pmiCompareConcepts.Enabled = (lvConcepts.SelectedItems.Count > 1);
            tbBtnCompare.Enabled = (lvConcepts.SelectedItems.Count > 1);
        }

        /// <summary>
        /// remove concept from favorites
        /// </summary>
        private void pmiRemoveConcepts_Click(object sender, EventArgs e)
        {
            RemoveConceptFromList();
        }

        /// <summary>
        /// try to navigate to concept
        /// </summary>
        private void tbbtnTrytoNavigate_Click(object sender, EventArgs e)
        {
            TryTonavigate();
        }

        /// <summary>
        /// try to navigate to selected concept
        /// </summary>
        private void TryTonavigate()
        {
            if (lvConcepts.FocusedItem != null)
            {
                StoredConcept concept = lvConcepts.FocusedItem.Tag as StoredConcept;

                // Uses the focused item, which can differ from the selected items when several are
                // selected.
                VisualManager.TryToNavigateToConcept(concept.SConcept);
                (m_Navigator as EfmMainNavigation).UpdateOperationsStack();
                (m_Navigator as EfmMainNavigation).RefreshListBoxes();
                // Focus goes back to the navigator so the user sees the result of the navigation.
                m_Navigator.Focus();
            }                        
        }

        /// <summary>
        /// try to navigate to selected concept
        /// </summary>
        private void pmmiGotoConcept_Click(object sender, EventArgs e)
        {
            TryTonavigate();
        }

        /// <summary>
        /// compare selected concepts
        /// </summary>
        private void pmiCompareConcepts_Click(object sender, EventArgs e)
        {
            CompareSelectedConcepts();
        }

        /// <summary>
        /// compare selected concepts
        /// </summary>
        /// <remarks>
        /// prepare data table and show data
        /// </remarks>
        private void CompareSelectedConcepts()
        {
            DataTable dataTable = new DataTable();
            // Rows are keyed by attribute name through this column, which lets Rows.Find locate a
            // row per attribute below.
            DataColumn primaryColumn = dataTable.Columns.Add("Atributes", typeof(string));
            int i = 0;
            foreach (ListViewItem item in lvConcepts.SelectedItems)
            {                
                Concept concept = item.Tag as Concept;
                // Each selected concept gets one column, headed by its description in parentheses
                // or, when that is empty, by a running number such as "(1)", "(2)".
                // A heading already in use gets a number appended so every column name stays unique.
                string columnName = item.Text != string.Empty ? "(" + item.Text + ")" : "(" + (++i).ToString() + ")";
                string baseName = columnName;
                int suffix = 2;
                while (dataTable.Columns.Contains(columnName))
                {
                    columnName = baseName + " " + (suffix++).ToString();
                }
                dataTable.Columns.Add(columnName, typeof(string));
            }
            dataTable.PrimaryKey = new DataColumn[] { primaryColumn };

            // Rows are seeded from the bottom concept's intent, so every attribute of the lattice
            // gets a row; attributes missing from it are skipped below.
            foreach (ConceptAttribute att in NavigManager.BottomConcept.Intents.ConceptAttributes)
            {
                DataRow dataRow = dataTable.NewRow();
                dataRow[0] = att.AttributeName;
                dataTable.Rows.Add(dataRow);
            }
            dataTable.AcceptChanges();

            // Column 0 holds attribute names, so concept columns start at 1, in the same order as
            // the header loop above.
            int col = 1;
            foreach (ListViewItem item in lvConcepts.SelectedItems)
            {                
                foreach (ConceptAttribute att in (item.Tag as StoredConcept).SConcept.Intents.ConceptAttributes)
                {
                    DataRow dataRow = dataTable.Rows.Find(att.AttributeName);
                    if (dataRow != null)
                    {
                        // A crisp attribute is marked "x"; a fuzzy attribute shows its truth
                        // value.
                        dataRow[col] = (att as FuzzyConceptAttribute) == null ? "x" : (att as FuzzyConceptAttribute).TruthValue.ToString();
                    }                   
                }
                col++;
            }

            EfmShowData.ExecuteShowData(this, dataTable, "Compare result of selected concepts", "", true);
        }

        /// <summary>
        /// compare selected concepts
        /// </summary>
        private void tbBtnCompare_Click(object sender, EventArgs e)
        {
            CompareSelectedConcepts();
        }
    }
}

#pragma warning restore 1591
