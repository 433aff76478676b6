/*
 * Builds the main window for moving around a concept lattice: a drawing canvas painted by
 * NavigationVisualManager, a list of neighbour concepts, and the extent and intent lists of the
 * concept that NavigationManager holds as SelectedConcept. Each way of moving, whether adding,
 * removing or choosing objects or attributes, changing a truth value, or picking a path, turns the
 * user's choice into comma-separated ID strings closed by -1. It passes them to NavigateToConceptO
 * or NavigateToConceptA and then hands the returned concept to GotoConcept, which redraws the
 * canvas and refills the lists. The context menu stores the control it was opened on in
 * m_pmSource, and the menu click handlers read it. A hint timer, bookmarks, favorites and
 * undo/redo buttons sit on top of the same two managers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NavigationVisualizer.Base;
using LANRERIA.Navigation.BaseClass;
using System.Data;
using LANRERIA.ContextClasses;
using LANRERIA.TruthValues;
using System.Text;
using System.Drawing;
using LANRERIA.CommonClasses;
using LANRERIA.CommonClasses.Forms;
using LANRERIA.Navigation.Manager;

namespace NavigationVisualizer.Forms
{
    using NavigationManager = LANRERIA.Navigation.Manager.NavigationManager;

    /// <summary>
    /// Okno slouzi k prohlizeni konceptove mrizky modulu NAVIGATOR programu LANRERIA EXPLORER.
    /// Navigace muze probihat pomoci definice extentu nebo intentu, nebo zmenou truth value.
    /// Je mozne nastavit bookmarky, ktere meni pohled na mrizku na jiz zadane oblasti.
    /// </summary>
    public partial class EfmMainNavigation : Form {

        /// <summary>
        /// Called with this form when the context button is pressed; if no caller has assigned it,
        /// the button does nothing.
        /// </summary>
        public CallFunctionDelegate KontextShow_Call = null;
        public CallFunctionDelegate DataShow_Call = null;
        /// <summary>
        /// Returns a DialogResult; only OK makes ChangeConstrainsOnProject rebuild the lattice.
        /// Stresser_Call below follows the same rule in tbbtnStressers_Click.
        /// </summary>
        public CallFunctionDlgDelegate Constrains_Call = null;
        public CallFunctionDlgDelegate Stresser_Call = null;
        public List<TruthValue> m_ListTruthValue = null;
        /// <summary>
        /// A single sorter instance is assigned to both lvExtents and lvIntents in
        /// EfmMainNavigation_Shown, so both lists share SortColumn and Order. For example, after
        /// sorting column 0 of the extents ascending, a click on column 0 of the intents flips the
        /// order to descending rather than starting ascending again.
        /// </summary>
        private LANRERIA.CommonForms.ListViewColumnSorter m_ColumnSorter;
        /// <summary>
        /// Draws the lattice on drawingCanvas and answers hit tests, highlighting, selection,
        /// bookmarks and moves on the canvas. It is created in the manager constructor, so it stays
        /// null when only the parameterless constructor runs.
        /// </summary>
        private NavigationVisualizer.Base.NavigationVisualManager m_VisualManager = null;
        /// <summary>
        /// Holds the current position (SelectedConcept, Ancestors, Succestors, TopConcept,
        /// BottomConcept), the undo/redo history and the navigation calls that resolve ID strings
        /// to concepts.
        /// </summary>
        private NavigationManager m_LANRERIAManager = null;
        /// <summary>
        /// Decides whether truth value columns are added to the lists, whether the
        /// change-truth-value menu item is offered and whether column 1 of the lists is
        /// owner-drawn.
        /// </summary>
        private bool m_Fuzzy = false;
        private Stack<Concept> m_NavigationStack;
        /// <summary>
        /// Set in SetupPmMenu each time the context menu opens; the menu item handlers compare it
        /// with the canvas and the lists to know where the click came from.
        /// </summary>
        private object m_pmSource = null;
        /// <summary>
        /// True from the moment a hover starts the hint timer until a mouse move, a changed
        /// position or a shown hint clears it. While it is true, further MouseHover events do not
        /// restart the timer.
        /// </summary>
        private bool m_BlockHover = false;
        /// <summary>
        /// Client position of the mouse on the canvas when the hover began; timerHint_WaitForChange
        /// shows a hint only if the mouse is still at exactly this point.
        /// </summary>
        private int m_LastHoverX = 0;
        private int m_LastHoverY = 0;
        private bool m_RemoveTopStack = false;


        /// <summary>
        /// Builds the controls and hooks the hint timer's Tick event; the timer itself only starts
        /// from drawingCanvas_MouseHover.
        /// </summary>
        public EfmMainNavigation() {
            InitializeComponent();

            timerHint.Tick += new EventHandler(timerHint_WaitForChange);
        }



        /// <summary>
        /// Chains to the parameterless constructor first, so InitializeComponent has created
        /// drawingCanvas before the visual manager is bound to it.
        /// </summary>
        public EfmMainNavigation(NavigationManager manager)
            : this()
        {
            // Both the truth value group of the active context and the active residual lattice
            // must be non-null; if either is null the window works in the plain, non-fuzzy mode.
            m_Fuzzy = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveContext.TruthValuesGroup != null && LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveResidualLattice != null;
            m_LANRERIAManager = manager;
            // The visual manager receives the same NavigationManager instance, so both work on one
            // shared position in the lattice.
            m_VisualManager = new NavigationVisualizer.Base.NavigationVisualManager(m_LANRERIAManager, this.drawingCanvas);
        }


        /// <summary>
        /// Runs after the window is first displayed and prepares the lists, the history buttons and
        /// the first position; the order matters because FillGridsByConcept at the end reads the
        /// columns inserted here.
        /// </summary>
        private void EfmMainNavigation_Shown(object sender, EventArgs e) {

            // Sorting is attached here, so columns clicked before this point have no sorter to
            // change.
            m_ColumnSorter = new LANRERIA.CommonForms.ListViewColumnSorter();
            this.lvExtents.ListViewItemSorter = m_ColumnSorter;
            this.lvIntents.ListViewItemSorter = m_ColumnSorter;

            // Sets the undo/redo buttons from the history as it stands before the first move; they
            // are set again after the navigation below.
            SetupUndoRedoBtn();
            m_NavigationStack = new Stack<Concept>(10);
            // The truth value column goes in at index 1 of both lists, so in fuzzy mode the extent
            // columns read Object id, Truth Value, User object identification. FillGridsByConcept
            // adds sub-items in that same order.
            if (m_Fuzzy) {
                ColumnHeader chtv = new ColumnHeader();
                chtv.Text = "Truth Value";
                chtv.Width = 35;
                lvExtents.Columns.Insert(1, chtv);

                chtv = new ColumnHeader();
                chtv.Text = "Truth Value";
                chtv.Width = 35;
                lvIntents.Columns.Insert(1, chtv);
            }

            // Navigates again to the concept the manager already holds as selected, so Ancestors
            // and Succestors are filled for it before the canvas and lists read them.
            m_LANRERIAManager.NavigateToConcept(m_LANRERIAManager.SelectedConcept);
            SetupUndoRedoBtn();
            m_VisualManager.ChangePosition();
            this.FillGridsByConcept();
        }


      
        /// <summary>
        /// Refills all three lists from the manager's current position. Neighbours come first, then
        /// the extent, capped by a setting, then the intent, and finally the status bar. Each list
        /// is cleared inside BeginUpdate and EndUpdate, with EndUpdate in a finally block so a
        /// failing concept does not leave the list frozen.
        /// </summary>
        private void FillGridsByConcept() {

            //Parametr pro zobrazeni rozdilu v listboxech, algoritmus pouze dovysvetluje rozdil
            ListViewItem item = null;
            String diff = String.Empty;
            // Passed to the GetDiff... text methods as the maximum number of items each difference
            // text should list.
            int maxItems = Properties.Settings.Default.ShowItemsCount;

            //fill Ancestors and successors
            this.lvAncestors.BeginUpdate();
            try {
                // Ancestors and successors share one list and are told apart only by their group,
                // which ShowPossibleWays reads later.
                lvAncestors.Items.Clear();
                //pridani predchudcu
                foreach (Concept predchu in m_LANRERIAManager.Ancestors) {
                    // The first column is the attribute difference between this ancestor and the
                    // selected concept, the second the object difference; the same texts are
                    // repeated in the tooltip with the labels Removed attributes and Added
                    // objects.
                    item = new ListViewItem(predchu.GetDiffAttributesText(m_LANRERIAManager.SelectedConcept, true, maxItems));
                    item.Tag = predchu;
                    item.ToolTipText = "Differences\n" + "Removed attributes: ( " + item.Text + " )\n";
                    item.Group = lvAncestors.Groups["lvgAncestors"];
                    diff = predchu.GetDiffObjectsText(m_LANRERIAManager.SelectedConcept, true, maxItems);
                    item.SubItems.Add(diff);
                    item.ToolTipText += "Added objects: ( " + diff + " )\n" + predchu.Description;

                    // Fuzzy neighbours also carry CrisplyInfo, which is appended to the tooltip;
                    // plain concepts skip this.
                    if (predchu is FuzzyConcept) {
                        item.ToolTipText += "\n" + (predchu as FuzzyConcept).CrisplyInfo;
                    }

                    // Percentages are guarded against a zero divisor. For example, an ancestor
                    // with 12 objects when the top concept has 48 shows "Objects 25.00%" under a
                    // culture with two default decimals. Attribute shares use the bottom concept's
                    // count as the total in the same way.
                    if (m_LANRERIAManager.TopConcept.ObjectsCount != 0)
                        item.ToolTipText += string.Format("\nObjects {0:F}%", (predchu.ObjectsCount / (double)m_LANRERIAManager.TopConcept.ObjectsCount) * 100);

                    if (m_LANRERIAManager.BottomConcept.AttributesCount != 0)
                        item.ToolTipText += string.Format("\nAttributes {0:F}%", (predchu.AttributesCount / (double)(m_LANRERIAManager.BottomConcept.AttributesCount)) * 100);
                    
                    lvAncestors.Items.Add(item);
                }

                //pridani nasledovniku
                foreach (Concept nasled in m_LANRERIAManager.Succestors) {
                    // Successors use the same layout with the opposite flag, false, and the
                    // opposite labels: Added attributes and Removed objects.
                    item = new ListViewItem(nasled.GetDiffAttributesText(m_LANRERIAManager.SelectedConcept, false, maxItems));
                    item.Tag = nasled;
                    item.ToolTipText = "Differences\n"+"Added attributes: ( " + item.Text + " )\n";
                    // The group is looked up by the names set in InitializeComponent,
                    // "lvgAncestors" and "lvgSuccesstors"; a renamed group would leave these items
                    // without a group.
                    item.Group = lvAncestors.Groups["lvgSuccesstors"];
                    diff = nasled.GetDiffObjectsText(m_LANRERIAManager.SelectedConcept, false, maxItems);
                    item.SubItems.Add(diff);
                    item.ToolTipText += "Removed objects: ( " + diff + " )\n" + nasled.Description;
                    if (nasled is FuzzyConcept) {
                        item.ToolTipText += "\n" + (nasled as FuzzyConcept).CrisplyInfo;
                    }
                    if (m_LANRERIAManager.TopConcept.ObjectsCount != 0)
                        item.ToolTipText += string.Format("\nObjects {0:F}%", (nasled.ObjectsCount / (double)m_LANRERIAManager.TopConcept.ObjectsCount) * 100);

                    if (m_LANRERIAManager.BottomConcept.AttributesCount != 0)
                        item.ToolTipText += string.Format("\nAttributes {0:F}%", (nasled.AttributesCount / (double)(m_LANRERIAManager.BottomConcept.AttributesCount)) * 100);

                    lvAncestors.Items.Add(item);
                }
            }
            finally { lvAncestors.EndUpdate(); }


            // fill lists of objects and attributes
            lvExtents.BeginUpdate();
            try {
                // The object-name column setting is copied into the manager before
                // GetUserObjectName is called below, so a change made in the settings dialog
                // applies to the next fill.
                m_LANRERIAManager.ObjectColName = Properties.Settings.Default.ObjectNameCol;
                string userObjID = String.Empty;
                lvExtents.Items.Clear();
                //kontrola na maximalni zobrazitelny pocet
                int zbyva = Properties.Settings.Default.MaxShowedObjects;
                // When the extent has more objects than the setting allows, the header says how
                // many are shown. For example, 500 objects with a limit of 200 give "Object ID
                // (first 200)", and the loop below stops after 200 rows.
                if (m_LANRERIAManager.SelectedConcept.Extents.ConceptObjects.Count > zbyva) {
                    lvExtents.Columns[0].Text = string.Format("Object ID (first {0})", zbyva);
                }
                else {
                    lvExtents.Columns[0].Text = "Object ID";
                }
                // This collection is lvExtents' own, so Add puts rows straight into the list
                // while updates are suspended (under Mono a new collection for the list is not bound to it).
                ListView.ListViewItemCollection ds = lvExtents.Items;
                //kontrola na maximalni zobrazitelny pocet
                foreach (ConceptObject cnO in m_LANRERIAManager.SelectedConcept.Extents.ConceptObjects) {
                    // zbyva counts down once per added row, so a limit of 0 or less adds no rows
                    // at all.
                    if (zbyva <= 0)
                        break;
                    userObjID = m_LANRERIAManager.GetUserObjectName(cnO.ObjectID);
                    // The first column holds the object text without its truth value, which goes
                    // into its own sub-item when the object is fuzzy.
                    item = new ListViewItem(cnO.ToStringNoFV());
                    // Sub-items are added in column order: the truth value only for fuzzy objects,
                    // then the user object name.
                    if (cnO is FuzzyConceptObject)
                        item.SubItems.Add((cnO as FuzzyConceptObject).TruthValue.ToString());
                    item.SubItems.Add(userObjID);
                    item.Tag = cnO;
                    ds.Add(item);
                    zbyva -= 1;
                }

            }
            finally { lvExtents.EndUpdate(); }


            // The intent is not capped like the extent; every attribute of the selected concept
            // gets a row, tagged with its ConceptAttribute for the remove and truth value actions.
            lvIntents.BeginUpdate();
            try {
                lvIntents.Items.Clear();
                foreach (ConceptAttribute cnA in m_LANRERIAManager.SelectedConcept.Intents.ConceptAttributes) {
                    item = new ListViewItem(cnA.ToStringNoFV());
                    if (cnA is FuzzyConceptAttribute)
                        item.SubItems.Add((cnA as FuzzyConceptAttribute).TruthValue.ToString());
                    item.Tag = cnA;
                    lvIntents.Items.Add(item);
                }
            }
            finally { lvIntents.EndUpdate(); }
            // Refreshes the status bar text last, after all lists reflect the new position.
            UpdateStatusBar();
        }






        /// <summary>
        /// The visual manager paints the whole lattice on each paint event; the rectangle passed is
        /// the canvas's Left, Top, Width and Height.
        /// </summary>
        private void drawingCanvas_Paint(object sender, PaintEventArgs e) {
            m_VisualManager.DrawAll(e.Graphics, new Rectangle(
                this.drawingCanvas.Left, this.drawingCanvas.Top,
                this.drawingCanvas.Width, this.drawingCanvas.Height));
        }

        /// <summary>
        /// Highlighting follows the mouse, and the canvas is repainted only when TryHighlightObject
        /// reports a change, which keeps plain mouse moves from forcing a redraw.
        /// </summary>
        private void drawingCanvas_MouseMove(object sender, MouseEventArgs e) {

            //pokud je vzhledem k pozici mysi zmena tak refreshni platno
            if (m_VisualManager.TryHighlightObject(this.drawingCanvas.GetRealPosition(e.Location)))
                this.drawingCanvas.Invalidate();

            // Any movement cancels a pending hint: the timer stops and the next MouseHover may
            // start it again.
            if (m_BlockHover)
            {
                m_BlockHover = false;
                timerHint.Stop();
            }

        }

        /// <summary>
        /// A click selects whatever lies under the converted position; the selection is later read
        /// through LastSelected by the detail button.
        /// </summary>
        private void drawingCanvas_MouseClick(object sender, MouseEventArgs e) {

            if (m_VisualManager.TrySelectObject(this.drawingCanvas.GetRealPosition(e.Location)))
                this.drawingCanvas.Invalidate();
        }

        private void drawingCanvas_Resize(object sender, EventArgs e) {
            // Mono's auto-scaling resizes the canvas inside InitializeComponent, before the visual manager exists.
            if (m_VisualManager != null)
                m_VisualManager.AutoArrange();
        }


        /// <summary>
        /// Each click changes Zoom by 0.01, so ten clicks take it from 1.00 to 1.10; zoom out below
        /// subtracts the same step.
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e) {
            this.drawingCanvas.Zoom += 0.01F;
            drawingCanvas.Invalidate();
        }

        private void btnZoomOut_Click(object sender, EventArgs e) {
            this.drawingCanvas.Zoom -= 0.01F;
            this.drawingCanvas.Invalidate();
        }

        /// <summary>
        /// Resets the zoom to 1 before AutoArrange lays the drawing out for the current canvas
        /// size.
        /// </summary>
        private void tbbtnLayout_Click(object sender, EventArgs e) {
            this.drawingCanvas.Zoom = 1F;
            m_VisualManager.AutoArrange();


        }

        /// <summary>
        /// The focused row's Tag, set by FillGridsByConcept to an ancestor or successor Concept, is
        /// handed to the visual manager so the matching neighbour is marked on the canvas.
        /// </summary>
        private void lvAncestors_SelectedIndexChanged(object sender, EventArgs e) {

            if (lvAncestors.FocusedItem != null) {
                object concept = lvAncestors.FocusedItem.Tag;
                m_VisualManager.SelectNeighbour(concept);
            }
        }

        /// <summary>
        /// Shows object detail based on what is selected on the canvas. A connection or a
        /// DrawableConcept shows the detail of the manager's selected concept, a direct neighbour
        /// shows that neighbour's own concept, and with nothing selected the selected concept is
        /// shown as well.
        /// </summary>
        private void tbBtnConceptDetaiObjects_Click(object sender, EventArgs e) {


            if (m_VisualManager.LastSelected != null) {


                if (m_VisualManager.LastSelected is DrawableConnection) {
                    this.ShowFullObjectDetail();
                }
                else if (m_VisualManager.LastSelected is DrawableConcept) {
                    this.ShowFullObjectDetail();
                }
                else if (m_VisualManager.LastSelected is DrawableDirectNeighbour) {
                    // The neighbour's StoredObject is cast with as, so a non-Concept value gives
                    // null and no window opens; a null table from DetailOfObjects also skips the
                    // window.
                    DataTable dt = null;

                    Concept cnc = null;
                    cnc = (m_VisualManager.LastSelected as DrawableDirectNeighbour).StoredObject as Concept;

                    if (cnc != null) {
                        dt = m_LANRERIAManager.DetailOfObjects(cnc);
                    }

                    if (dt != null) {
                        EfmObjectDetail.ShowConceptObjects(this, dt);
                    }
                }


            }
            else {
                ShowFullObjectDetail();
            }

        }

        /// <summary>
        /// metoda zobrazuje detail celeho contextu
        /// </summary>
        private void ShowFullObjectDetail() {
            // Uses the manager's currently selected concept, not a clicked item; every fallback
            // path in this window that shows object detail ends here.
            DataTable dt = m_LANRERIAManager.DetailOfObjects(m_LANRERIAManager.SelectedConcept);
            EfmObjectDetail.ShowConceptObjects(this, dt);
        }

        /// <summary>
        /// SourceControl is the control the menu was opened on; SetupPmMenu stores it and picks the
        /// visible items for it.
        /// </summary>
        private void cmMain_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            SetupPmMenu((sender as ContextMenuStrip).SourceControl, e);
        }

        /// <summary>
        /// Every item is hidden first and then only the items for the source control are shown. The
        /// Enabled flags are not reset here; each branch sets the ones it relies on. If the menu
        /// opens on the canvas without hitting anything, it opens with every item hidden, and for
        /// any control not handled below the opening is cancelled.
        /// </summary>
        private void SetupPmMenu(object sender, System.ComponentModel.CancelEventArgs e) {

            m_pmSource = sender;
            pmiShowDetail.Visible = false;
            pmiShowTableObjects.Visible = false;
            pmiAttributeAdd.Visible = false;
            pmiAttributeRemove.Visible = false;
            pmiObjectAdd.Visible = false;
            pmiObjectRemove.Visible = false;
            pmiNavigatePath.Visible = false;
            pmiNavigateToConcept.Visible = false;
            pmmiChangeTruthValue.Visible = false;
            pmmiSelectObjectsToNavigate.Visible = false;
            pmmiSelectAttributesToNavigate.Visible = false;
            pmiAddConceptToFavorites.Visible = false;
            pmiUserConceptProperties.Visible = false;

            // The intent list offers add, remove and choose-intent items; change truth value
            // appears only in fuzzy mode. The extent list below mirrors this for objects and also
            // offers the full object table.
            if (sender.Equals(lvIntents)) {
                pmiAttributeAdd.Visible = true;
                pmiAttributeRemove.Visible = true;
                pmmiSelectAttributesToNavigate.Visible = true;
                if (m_Fuzzy)
                    pmmiChangeTruthValue.Visible = true;
            }
            else if (sender.Equals(lvExtents)) {
                pmiObjectAdd.Visible = true;
                pmiObjectRemove.Visible = true;
                pmiShowTableObjects.Visible = true;
                pmiShowTableObjects.Enabled = true;
                pmmiSelectObjectsToNavigate.Visible = true;
                if (m_Fuzzy)
                    pmmiChangeTruthValue.Visible = true;
            }
            else if (sender.Equals(lvAncestors)) {
                // Neighbour rows can be inspected, used as a path start or navigated to directly.
                // Enabled is forced back to true because the canvas branch may have left it false.
                pmiShowDetail.Visible = true;
                pmiNavigatePath.Visible = true;
                pmiNavigateToConcept.Enabled = true;
                pmiNavigateToConcept.Visible = true;
                pmiShowTableObjects.Enabled = true;
                pmiShowTableObjects.Visible = true;
            }
            else if (sender.Equals(drawingCanvas)) {

                string hint = string.Empty;
                object hitd;

                // The hit test uses the canvas's XPos and YPos rather than the menu's position;
                // the same point is tested again by whichever menu handler the user clicks.
                if (m_VisualManager.HitTest(this.drawingCanvas.XPos, this.drawingCanvas.YPos, out hint, out hitd)) {

                    pmiShowDetail.Visible = true;
                    pmiShowTableObjects.Visible = true;
                    pmiNavigateToConcept.Visible = true;
                    pmiAddConceptToFavorites.Visible = true;
                    pmiUserConceptProperties.Visible = true;

                    // A connection cannot show an object table or be added to favorites, but it
                    // can start a path selection; for other hits the user-properties item is
                    // enabled only when the project has extended info entries.
                    if (hitd is DrawableConnection) {
                        pmiShowTableObjects.Enabled = false;
                        pmiNavigatePath.Visible = true;
                        pmiAddConceptToFavorites.Visible = false;
                    }
                    else {
                        pmiShowTableObjects.Enabled = true;
                        pmiUserConceptProperties.Enabled = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ExtendedInfoList.Count > 0;
                    }
                    // A DrawableConcept hit leaves Navigate to concept visible but disabled; any
                    // other hit enables it.
                    if (hitd is DrawableConcept) {
                        pmiNavigateToConcept.Enabled = false;
                    }
                    else {
                        pmiNavigateToConcept.Enabled = true;
                    }
                }
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Returns the canvas's top-left corner in screen coordinates by adding the Location of the
        /// canvas and of each parent up to, but not including, the form, then converting that
        /// form-client point with PointToScreen. For example, the canvas at (0,0) in a panel at
        /// (0,0) inside splitContainerUp at (0,25) gives (0,25) in form client coordinates.
        /// </summary>
        private Point GetPositionOfControl()
        {
            Point get = this.drawingCanvas.Location;
            int x = get.X;
            get = this.drawingCanvas.Location;
            int y = get.Y;

            Form frm = this.drawingCanvas.ParentForm;

            Control cnt = this.drawingCanvas.Parent;
            // The loop stops at the form itself, whose Location is in screen space and must not be
            // added.
            while (cnt != frm)
            {
                x += cnt.Location.X;
                y += cnt.Location.Y;

                cnt = cnt.Parent;
            }
            Point ptRes = frm.PointToScreen(new Point(x, y));
            return ptRes;
        }

        /// <summary>
        /// Runs once per hover after the timer interval, which InitializeComponent sets to 2000 ms,
        /// and stops the timer first so it does not tick again. A hint is shown only if the mouse
        /// is still exactly where the hover began and the hit test finds something with a non-empty
        /// hint.
        /// </summary>
        void timerHint_WaitForChange(object sender, EventArgs e)
        {
            timerHint.Stop();
            // pt is the mouse in canvas client coordinates and is compared with the stored hover
            // point; pt1 becomes the same point in screen coordinates, used to place the hint
            // window.
            Point pt = drawingCanvas.PointToClient(Control.MousePosition);
            Point pt1 = GetPositionOfControl();

            pt1.X += pt.X;
            pt1.Y += pt.Y;

            // If the position matches but nothing is hit, m_BlockHover stays true, so a new hover
            // cannot restart the timer until a mouse move clears the flag.
            if (m_LastHoverX == pt.X && m_LastHoverY == pt.Y)
            {
                object selObject = null;
                string hint = string.Empty;

                Point pd = drawingCanvas.DocumentPoint(pt);

                // The client point is converted with DocumentPoint before the hit test, so
                // scrolling and zoom are taken into account.
                bool res = m_VisualManager.HitTest(pd.X ,pd.Y, out hint, out selObject);
                if (res)
                {
                    if (hint != string.Empty)
                        LANRERIA.CommonClasses.Forms.fmHintWindowForm.ShowHint(this, pt1, hint);
                    m_BlockHover = false;
                }
            }
            else
            {
                m_BlockHover=false;
            }
        }

        /// <summary>
        /// Hints are skipped entirely when the ShowHint setting is off. Otherwise the first hover
        /// records the position and starts the timer, while later hovers are ignored until the flag
        /// is cleared.
        /// </summary>
        private void drawingCanvas_MouseHover(object sender, EventArgs e)
        {
            if (!Properties.Settings.Default.ShowHint)
                return;

            if (m_BlockHover)
            {
            }
            else
            {
                m_BlockHover = true;
                Point pt = drawingCanvas.PointToClient(Control.MousePosition);

                m_LastHoverX = pt.X;
                m_LastHoverY = pt.Y;
                timerHint.Start();
            }
        }

        private void ToolTipMain_ToolTipClosed(object sender)
        {
        }

        /// <summary>
        /// Lets the user pick objects to add to the current extent and navigates to the concept
        /// generated by the enlarged set. The candidate objects and their data table are collected
        /// under a wait cursor that is restored in a finally block. On OK the current extent and
        /// the chosen objects are joined into one ID string and, for a fuzzy concept, a parallel
        /// string of truth value IDs.
        /// </summary>
        private void AddObjectsToNavigate()
        {
            Cursor fn = this.Cursor;
            List<ContextObject> lstObjs = null;
            DataTable dtObj = null;
            try {
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                // A null list means there are no objects to offer, and the method ends with a
                // message instead of opening the dialog.
                m_VisualManager.GetObjectsDiff(m_LANRERIAManager.SelectedConcept, out lstObjs);
                Application.DoEvents();
                dtObj = m_VisualManager.GetDataTableObjectsForConcept(m_LANRERIAManager.SelectedConcept);
                Application.DoEvents();
            }
            finally {
                this.Cursor = fn;
            }

            
            if (lstObjs == null)
            {
                MessageBox.Show(this, "Is not possible add any object", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            List<KeyValueObject<long, long>> lstIDs = null;

            // The truth values are offered in the dialog, and the Value of each returned pair is
            // used as the truth value ID in the fuzzy string.
            List<TruthValue> ListTVAccept = m_LANRERIAManager.GetListTruthValues();
            DialogResult dr = EfmPridat.ShowVyberObjektu(this, lstObjs, dtObj, ListTVAccept, out lstIDs);

            // A null result list ends the method before the DialogResult is checked, so a
            // cancelled dialog with no list does not reach the Refresh in the else branch.
            if (lstIDs == null)
                return;

            if (dr == DialogResult.OK)
            {
                fn = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                try
                {
                    StringBuilder gsb = new StringBuilder();
                    StringBuilder gtv = new StringBuilder();
                    // For a fuzzy concept every existing object is cast to FuzzyConceptObject, so
                    // both strings stay in step, one truth value ID per object ID.
                    bool isFuzzy = m_LANRERIAManager.SelectedConcept is FuzzyConcept;
                    foreach (ConceptObject item in m_LANRERIAManager.SelectedConcept.Extents.ConceptObjects)
                    {
                        gsb.Append(String.Format("{0},", item.ObjectID));
                        if (isFuzzy)
                            gtv.Append(String.Format("{0},", (item as FuzzyConceptObject).TruthValueID));
                    }
                    foreach (KeyValueObject<Int64, Int64> item in lstIDs)
                    {
                        gsb.Append(String.Format("{0},", item.Key));
                        if (isFuzzy)
                            gtv.Append(String.Format("{0},", item.Value));
                    }
                    // Each ID is written with a trailing comma and the list is closed by -1. For
                    // example, current objects 4 and 9 with truth value IDs 2 and 2 plus a chosen
                    // pair (11, 3) give "4,9,11,-1" and "2,2,3,-1"; for a plain concept the second
                    // string stays empty.
                    gsb.Append("-1");
                    if (isFuzzy)
                        gtv.Append("-1");

                    // A null result leaves the position unchanged; an exception thrown here or in
                    // GotoConcept is caught below, shown, and also ends the method before the
                    // success message.
                    Concept cnc = m_LANRERIAManager.NavigateToConceptO(gsb.ToString(), gtv.ToString());
                    if (cnc == null)
                    {
                        MessageBox.Show(this, "There is no concept to navigate by objects. Position is not changed",
                            "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    GotoConcept(cnc);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(this, "Error in navigation by objects\n" +
                        exc.Message, "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    this.Cursor = fn;
                }
                MessageBox.Show(this, "Navigation sucessfull", "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                this.Refresh();
        }

        /// <summary>
        /// Mirrors AddObjectsToNavigate for attributes: candidate attributes come from the visual
        /// manager, the dialog returns chosen (attribute ID, truth value ID) pairs, and the current
        /// intent plus the chosen IDs are sent to NavigateToConceptA. Unlike the object version, a
        /// cancelled dialog simply ends without a Refresh.
        /// </summary>
        private void AddAttributesToNavigate()
        {
            List<ContextAtribut> lstAtrs = null;
            List<KeyValueObject<long, long>> lstIDs = null;
            m_VisualManager.GetAttributesDiff(m_LANRERIAManager.SelectedConcept, out lstAtrs);

            if (lstAtrs == null)
            {
                MessageBox.Show(this, "Is not possible add any attribute", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            List<TruthValue> lstTV = m_LANRERIAManager.GetListTruthValues();
            // A null list ends the method whatever the dialog result; only OK with a list
            // navigates.
            DialogResult dr = EfmShowAttributes.SelectAttributesToNavigate(this, lstAtrs, lstTV, out lstIDs);

            if (lstIDs == null)
                return;

            if (dr == DialogResult.OK)
            {
                Cursor fcn = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    bool isFuzzy = m_LANRERIAManager.SelectedConcept is FuzzyConcept;
                    Application.DoEvents();
                    StringBuilder gsb = new StringBuilder();
                    StringBuilder gtv = new StringBuilder();
                    // For example, an intent 1, 2 with the chosen attribute 7 gives "1,2,7,-1"; in
                    // fuzzy mode the truth values of the current attributes come first, in the
                    // same order, then those from the dialog.
                    foreach (ConceptAttribute item in m_LANRERIAManager.SelectedConcept.Intents.ConceptAttributes)
                    {
                        gsb.Append(String.Format("{0},",item.AttributeID));
                        if (isFuzzy)
                            gtv.Append(String.Format("{0},", (item as FuzzyConceptAttribute).TruthValueID));
                    }
                    Application.DoEvents();
                    foreach (KeyValueObject<Int64, Int64> item in lstIDs)
                    {
                        gsb.Append(String.Format("{0},",item.Key));
                        if (isFuzzy)
                            gtv.Append(String.Format("{0},",item.Value));
                    }
                    gsb.Append("-1");
                    if (isFuzzy)
                        gtv.Append("-1");

                    Application.DoEvents();
                    // If no concept is found, the message is shown and the finally block still
                    // restores the cursor before the method returns.
                    Concept cnc = m_LANRERIAManager.NavigateToConceptA(gsb.ToString(), gtv.ToString());

                    if (cnc == null)
                    {
                        MessageBox.Show(this, "There is no concept to navigate by attributes. Position is not changed",
                            "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    Application.DoEvents();
                    GotoConcept(cnc);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(this, "Error in navigation by attributes\n" +
                        exc.Message, "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    this.Cursor = fcn;
                }
                MessageBox.Show(this, "Navigation sucessfull", "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Finds the neighbour concept to start a path from and whether it is a predecessor, then
        /// calls the fuzzy or the plain variant. From the neighbour list, the row's group decides
        /// the direction; from the canvas, only a connection gives a concept, and
        /// IsConceptDirectSucessor decides the direction.
        /// </summary>
        private void ShowPossibleWays()
        {
            Concept selectedConcept = null;
            bool bPredchudce = false;
            object hid = null;

            string hint = String.Empty;

            // m_pmSource is the control the context menu was last opened on, set by SetupPmMenu.
            if (m_pmSource.Equals(this.lvAncestors))
            {
                if (lvAncestors.FocusedItem != null)
                {
                    selectedConcept = lvAncestors.FocusedItem.Tag as Concept;

                    // A focused row whose Tag is not a Concept throws here; the thrown text is
                    // left unchanged.
                    if (selectedConcept == null)
                        throw new Exception("Nelze pretypovat na koncept");
                    else if (lvAncestors.FocusedItem.Group.Equals(lvAncestors.Groups["lvgAncestors"]))
                        bPredchudce = true;
                    else
                        bPredchudce = false;
                }
            }
            else if (m_pmSource.Equals(this.drawingCanvas))
            {
                // Hits other than a connection leave selectedConcept null, so clicking a concept
                // or neighbour node offers no path.
                if (m_VisualManager.HitTest(this.drawingCanvas.XPos, this.drawingCanvas.YPos, out hint, out hid))
                {
                    if (hid is DrawableConnection)
                        selectedConcept = (Concept)(hid as DrawableConnection).DNeighbour.StoredObject;

                    if (selectedConcept != null)
                    {
                        // A direct successor gives predchudce false, any other neighbour true,
                        // which sends the variants into their GetAll...Generalizations branch.
                        if (m_LANRERIAManager.IsConceptDirectSucessor(selectedConcept))
                        {
                            bPredchudce = false;
                        }
                        else
                        {
                            bPredchudce = true;
                        }
                    }
                }
            }

            // If no neighbour was found, selectedConcept is null and there is no path to offer.
            if (selectedConcept == null)
                return;
            // The concept's runtime type, not m_Fuzzy, picks the variant.
            if (selectedConcept is FuzzyConcept)
                PossibleWaysFuzzy(selectedConcept, bPredchudce);
            else
                PossibleWaysBivalent(selectedConcept, bPredchudce);

            Application.DoEvents();
        }


        /// <summary>
        /// Offers the possible steps away from a fuzzy neighbour and navigates to the one chosen.
        /// For a predecessor it asks GetAllFuzzyPossibleGeneralizationsByAtr, and for a successor
        /// GetAllFuzzyPossibleSpecializationsByAtr. The dialog returns gateway pairs and isTop,
        /// which decides whether the new position is searched by attributes (NavigateToConceptA) or
        /// by objects (NavigateToConceptO). Each manager call runs under a wait cursor restored in
        /// a finally block, and a null result shows a message and returns without moving.
        /// </summary>
        private void PossibleWaysFuzzy(Concept cnc, bool predchudce)
        {
            bool isTop = false;

            List<FuzzyConceptAttribute> lstAttributes = null;
            List<FuzzyConceptObject> lstObjects = null;

            if (predchudce)
            {
                Cursor fcn = this.Cursor;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    Application.DoEvents();
                    // Fills both candidate lists for the dialog; they are passed as they come
                    // back, and the dialog receives predchudce so it knows the direction.
                    m_LANRERIAManager.GetAllFuzzyPossibleGeneralizationsByAtr(cnc, out lstAttributes, out lstObjects);

                    Application.DoEvents();
                }
                finally
                {
                    this.Cursor = fcn;
                }

                List<KeyValueObject<long, long>> lstGateway = null;

                // Nothing happens unless the dialog returns OK with a non-null gateway list.
                DialogResult dr = EfmOtherPosition.SelectPossibleWayF(this, lstAttributes, lstObjects, predchudce, out lstGateway, out isTop);
                Application.DoEvents();
                if (dr == DialogResult.OK)
                {
                    Application.DoEvents();
                    if (lstGateway != null)
                    {
                        Concept newCnc = null;
                        // With isTop false the predecessor is searched by attributes: the
                        // neighbour's intent minus every gateway key. For example, intent 1, 2, 5
                        // with gateway key 2 gives "1,5,-1", and an empty truth value string is
                        // passed.
                        if (!isTop)
                        {
                            StringBuilder gsb = new StringBuilder();
                            foreach (ConceptAttribute item in cnc.Intents.ConceptAttributes)
                            {
                                // Exists compares only Key, so a gateway pair's Value plays no
                                // part in this removal.
                                if (!lstGateway.Exists(oj => (oj.Key == item.AttributeID)))
                                    gsb.Append(String.Format("{0},", item.AttributeID));
                            }
                            gsb.Append("-1");
                            fcn = this.Cursor;
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                Application.DoEvents();
                                newCnc = m_LANRERIAManager.NavigateToConceptA(gsb.ToString(), String.Empty);
                                Application.DoEvents();
                            }
                            finally
                            {
                                this.Cursor = fcn;
                            }
                            if (newCnc == null)
                            {
                                MessageBox.Show(this, "There is no fuzzy concept to navigate by attributes. Position is not changed",
                                    "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Application.DoEvents();
                                return;
                            }
                        }
                        else
                        {
                            // With isTop true the neighbour's object list and its companion string
                            // glob are merged with the gateway pairs by JoinFuzzySets, and the
                            // resulting IDs and truth values are navigated to by objects.
                            newCnc = null;
                            String glob = String.Empty;
                            // The true flag and the glob out value are passed straight on to
                            // JoinFuzzySets together with the object ID string.
                            String goid = ((FuzzyConcept)cnc).GetObjectsIDList(out glob, true);

                            StringBuilder gsb = new StringBuilder();
                            StringBuilder gsbV = new StringBuilder();
                            foreach (KeyValueObject<long, long> item in lstGateway)
                            {
                                gsb.Append(String.Format("{0},", item.Key));
                                gsbV.Append(String.Format("{0},", item.Value));
                            }
                            gsb.Append("-1");
                            gsbV.Append("-1");

                            fcn = this.Cursor;
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                Application.DoEvents();
                                String cids = String.Empty;
                                String cFV = String.Empty;
                                // The gateway keys and values go in as two parallel strings, each
                                // closed by -1; for example, pairs (11,3) and (12,4) give
                                // "11,12,-1" and "3,4,-1".
                                m_LANRERIAManager.JoinFuzzySets(goid, glob, gsb.ToString(), gsbV.ToString(), out cids, out cFV);
                                Application.DoEvents();
                                newCnc = m_LANRERIAManager.NavigateToConceptO(cids, cFV);
                                Application.DoEvents();
                            }
                            finally
                            {
                                this.Cursor = fcn;
                            }
                            if (newCnc == null)
                            {
                                MessageBox.Show(this, "There is no concept fuzzy to navigate by objects. Position is not changed",
                                    "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Application.DoEvents();
                                return;
                            }
                        }
                        if (newCnc != null)
                        {
                            Application.DoEvents();
                            GotoConcept(newCnc);
                            Application.DoEvents();
                            MessageBox.Show(this, "Navigation succesfull finished", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Application.DoEvents();
                        }
                        else
                        {
                            MessageBox.Show(this, "Navigation to position failed.\nThe navigate to position is not possible.\nChange selected attributes and try again",
                                Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Application.DoEvents();
                        }
                    }
                }
            }
            else
            {
                Cursor fcn = this.Cursor;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    Application.DoEvents();
                    // The successor branch reverses the roles: with isTop false the neighbour's
                    // attributes are merged with the gateway by JoinFuzzySets and searched by
                    // attributes, and with isTop true gateway objects are removed from its extent
                    // and searched by objects.
                    m_LANRERIAManager.GetAllFuzzyPossibleSpecializationsByAtr(cnc, out lstAttributes, out lstObjects);
                    Application.DoEvents();
                }
                finally
                {
                    this.Cursor = fcn;
                }

                List<KeyValueObject<long, long>> lstGateway = null;

                DialogResult dr = EfmOtherPosition.SelectPossibleWayF(this, lstAttributes, lstObjects, predchudce, out lstGateway, out isTop);
                Application.DoEvents();
                if (dr == DialogResult.OK)
                {
                    Application.DoEvents();
                    if (lstGateway != null)
                    {
                        Concept newCnc = null;
                        if (!isTop)
                        {
                            string glob = string.Empty;
                            // GetAttributeIDList with true gives the attribute IDs and, through
                            // glob, their companion string for JoinFuzzySets.
                            string goid = ((FuzzyConcept)cnc).GetAttributeIDList(out glob, true);

                            StringBuilder gsb = new StringBuilder();
                            StringBuilder gsbV = new StringBuilder();
                            foreach (KeyValueObject<long, long> item in lstGateway)
                            {
                                gsb.Append(String.Format("{0},", item.Key));
                                gsbV.Append(String.Format("{0},", item.Value));
                            }
                            gsb.Append("-1");
                            gsbV.Append("-1");
                            fcn = this.Cursor;
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                Application.DoEvents();
                                String cids = String.Empty;
                                String cFV = String.Empty;
                                m_LANRERIAManager.JoinFuzzySets(goid, glob, gsb.ToString(), gsbV.ToString(), out cids, out cFV);
                                Application.DoEvents();
                                newCnc = m_LANRERIAManager.NavigateToConceptA(cids, cFV);
                                Application.DoEvents();
                            }
                            finally
                            {
                                this.Cursor = fcn;
                            }
                            if (newCnc == null)
                            {
                                MessageBox.Show(this, "There is no concept to navigate by fuzzy attributes. Position is not changed",
                                    "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Application.DoEvents();
                                return;
                            }
                        }
                        else
                        {
                            newCnc = null;
                            StringBuilder gsb = new StringBuilder();
                            foreach (ConceptObject item in cnc.Extents.ConceptObjects)
                            {
                                // For example, extent 4, 9, 11 with gateway key 9 gives "4,11,-1",
                                // navigated by objects with no truth values.
                                if (!lstGateway.Exists(oj => (oj.Key == item.ObjectID)))
                                    gsb.Append(String.Format("{0},", item.ObjectID));
                            }
                            gsb.Append("-1");
                            fcn = this.Cursor;
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                Application.DoEvents();
                                newCnc = m_LANRERIAManager.NavigateToConceptO(gsb.ToString(), String.Empty);
                                Application.DoEvents();
                            }
                            finally
                            {
                                this.Cursor = fcn;
                            }
                            if (newCnc == null)
                            {
                                MessageBox.Show(this, "There is no concept to navigate by objects. Position is not changed",
                                    "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Application.DoEvents();
                                return;
                            }
                        }
                        if (newCnc != null)
                        {
                            Application.DoEvents();
                            GotoConcept(newCnc);
                            MessageBox.Show(this, "Navigation succesfull finished", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Application.DoEvents();
                        }
                        else
                        {
                            MessageBox.Show(this, "Navigation to position failed.\nThe navigate to position is not possible.\nChange selected objects and try again",
                                Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Application.DoEvents();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same four cases as PossibleWaysFuzzy for plain concepts, with no truth values: a
        /// predecessor uses GetAllPossibleGeneralizationsByAtr, a successor
        /// GetAllPossibleSpecializationsByAtr, and isTop chooses between search by attributes and
        /// search by objects. Adding IDs here means appending the gateway keys to the neighbour's
        /// own ID list string instead of calling JoinFuzzySets.
        /// </summary>
        private void PossibleWaysBivalent(Concept cnc, bool predchudce)
        {
            bool isTop = false;

            List<ConceptAttribute> lstAttributes = null;
            List<ConceptObject> lstObjects = null;

            if (predchudce)
            {
                Cursor fcn = this.Cursor;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    Application.DoEvents();
                    // Both out lists are given to SelectPossibleWay; the plain dialog differs from
                    // the fuzzy one only in its list types.
                    m_LANRERIAManager.GetAllPossibleGeneralizationsByAtr(cnc, out lstAttributes, out lstObjects);

                    Application.DoEvents();
                }
                finally
                {
                    this.Cursor = fcn;
                }

                List<KeyValueObject<long, long>> lstGateway = null;

                DialogResult dr = EfmOtherPosition.SelectPossibleWay(this, lstAttributes, lstObjects, predchudce, out lstGateway, out isTop);
                Application.DoEvents();
                if (dr == DialogResult.OK)
                {
                    Application.DoEvents();
                    if (lstGateway != null)
                    {
                        Concept newCnc = null;
                        // The neighbour's intent minus the gateway attributes is sent to
                        // NavigateToConceptA; for example, intent 3, 6, 8 with key 6 gives
                        // "3,8,-1".
                        if (!isTop)
                        {
                            StringBuilder gsb = new StringBuilder();
                            foreach (ConceptAttribute item in cnc.Intents.ConceptAttributes)
                            {
                                if (!lstGateway.Exists(oj => (oj.Key == item.AttributeID)))
                                    gsb.Append(String.Format("{0},", item.AttributeID));
                            }
                            gsb.Append("-1");
                            fcn = this.Cursor;
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                Application.DoEvents();
                                newCnc = m_LANRERIAManager.NavigateToConceptA(gsb.ToString(), String.Empty);
                                Application.DoEvents();
                            }
                            finally
                            {
                                this.Cursor = fcn;
                            }
                            if (newCnc == null)
                            {
                                MessageBox.Show(this, "There is no concept to navigate by attributes. Position is not changed",
                                    "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Application.DoEvents();
                                return;
                            }
                        }
                        else
                        {
                            newCnc = null;
                            // The gateway keys are appended directly after the string
                            // GetObjectsIDList returns, and only the gateway part is closed by -1.
                            string oids = cnc.GetObjectsIDList();

                            StringBuilder gsb = new StringBuilder();
                            foreach (KeyValueObject<long, long> item in lstGateway)
                            {
                                gsb.Append(String.Format("{0},", item.Key));
                            }
                            gsb.Append("-1");
                            fcn = this.Cursor;
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                Application.DoEvents();
                                // An empty truth value string is passed because the concept is not
                                // fuzzy.
                                newCnc = m_LANRERIAManager.NavigateToConceptO(oids + gsb.ToString(), String.Empty);
                                Application.DoEvents();
                            }
                            finally
                            {
                                this.Cursor = fcn;
                            }
                            if (newCnc == null)
                            {
                                MessageBox.Show(this, "There is no concept to navigate by objects. Position is not changed",
                                    "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Application.DoEvents();
                                return;
                            }
                        }
                        if (newCnc != null)
                        {
                            Application.DoEvents();
                            GotoConcept(newCnc);
                            Application.DoEvents();
                            MessageBox.Show(this, "Navigation succesfull finished", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Application.DoEvents();
                        }
                        else
                        {
                            MessageBox.Show(this, "Navigation to position failed.\nThe navigate to position is not possible.\nChange selected attributes and try again",
                                Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Application.DoEvents();
                        }
                    }
                }
            }
            else
            {
                Cursor fcn = this.Cursor;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    Application.DoEvents();
                    // For a successor, isTop false adds the gateway attributes to the neighbour's
                    // attribute list, and isTop true removes gateway objects from its extent.
                    m_LANRERIAManager.GetAllPossibleSpecializationsByAtr(cnc, out lstAttributes, out lstObjects);
                    Application.DoEvents();
                }
                finally
                {
                    this.Cursor = fcn;
                }

                List<KeyValueObject<long, long>> lstGateway = null;

                DialogResult dr = EfmOtherPosition.SelectPossibleWay(this, lstAttributes, lstObjects, predchudce, out lstGateway, out isTop);
                Application.DoEvents();
                if (dr == DialogResult.OK)
                {
                    Application.DoEvents();
                    if (lstGateway != null)
                    {
                        Concept newCnc = null;
                        if (!isTop)
                        {
                            // The gateway keys are appended directly after the string
                            // GetAtributesIDList returns before the search by attributes.
                            string oids = cnc.GetAtributesIDList();

                            StringBuilder gsb = new StringBuilder();
                            foreach (KeyValueObject<long, long> item in lstGateway)
                            {
                                gsb.Append(String.Format("{0},", item.Key));
                            }
                            gsb.Append("-1");
                            fcn = this.Cursor;
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                Application.DoEvents();
                                newCnc = m_LANRERIAManager.NavigateToConceptA(oids + gsb.ToString(), String.Empty);
                                Application.DoEvents();
                            }
                            finally
                            {
                                this.Cursor = fcn;
                            }
                            if (newCnc == null)
                            {
                                MessageBox.Show(this, "There is no concept to navigate by attributes. Position is not changed",
                                    "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Application.DoEvents();
                                return;
                            }
                        }
                        else
                        {
                            newCnc = null;
                            StringBuilder gsb = new StringBuilder();
                            foreach (ConceptObject item in cnc.Extents.ConceptObjects)
                            {
                                // Only objects whose ID is not a gateway key stay in the list, as
                                // in the fuzzy successor branch.
                                if (!lstGateway.Exists(oj => (oj.Key == item.ObjectID)))
                                    gsb.Append(String.Format("{0},", item.ObjectID));
                            }
                            gsb.Append("-1");
                            fcn = this.Cursor;
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                Application.DoEvents();
                                newCnc = m_LANRERIAManager.NavigateToConceptO(gsb.ToString(), String.Empty);
                                Application.DoEvents();
                            }
                            finally
                            {
                                this.Cursor = fcn;
                            }
                            if (newCnc == null)
                            {
                                MessageBox.Show(this, "There is no concept to navigate by objects. Position is not changed",
                                    "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Application.DoEvents();
                                return;
                            }
                        }
                        if (newCnc != null)
                        {
                            Application.DoEvents();
                            GotoConcept(newCnc);
                            MessageBox.Show(this, "Navigation succesfull finished", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Application.DoEvents();
                        }
                        else
                        {
                            MessageBox.Show(this, "Navigation to position failed.\nThe navigate to position is not possible.\nChange selected objects and try again",
                                Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Application.DoEvents();
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Removes the selected rows of the extent or intent list from the current concept and
        /// navigates to the concept generated by what remains. sender picks the list: lvExtents
        /// means objects, anything else means attributes. The user confirms first with the number
        /// of selected rows. Unlike the add and choose paths, this one stores the current concept
        /// in URManager before moving, unless an undo or redo is running.
        /// </summary>
        private void NavigateByDelete(System.Object sender)
        {
            int count = 1;
            String szCountOf = String.Empty;
            if (sender.Equals(lvExtents))
            {
                szCountOf = "objects";
                count = lvExtents.SelectedItems.Count;
            }
            else
            {
                szCountOf = "attributes";
                count = lvIntents.SelectedItems.Count;
            }
            // count is the number of selected rows in the chosen list; with nothing selected it is
            // 0, and a Yes still rebuilds the full, unchanged set.
            DialogResult dr = MessageBox.Show(this, String.Format("Do you like remove selected {0} items and try navigate to new position", count),
                Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {


                StringBuilder gsb = new StringBuilder();
                StringBuilder gtv = new StringBuilder();
                // Holds the selected IDs as keys; a duplicate ID among the selected rows makes Add
                // throw, and the catch below reports it as a navigation error.
                Dictionary<Int32, Object> items = new Dictionary<int, object>();

                if (sender.Equals(lvIntents))
                {
                    Cursor fcn = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        Application.DoEvents();
                        foreach (ListViewItem item in lvIntents.SelectedItems)
                        {
                            ConceptAttribute cnA = item.Tag as ConceptAttribute;
                            if (cnA != null)
                            {
                                // Rows whose Tag is not a ConceptAttribute are skipped, so they
                                // are never removed.
                                items.Add(cnA.AttributeID, null);
                            }
                        }
                        Application.DoEvents();
                        // For a fuzzy concept each kept attribute carries its own truth value ID.
                        // For example, intent 1, 2, 5 with truth value IDs 3, 3, 4 and attribute 2
                        // selected gives "1,5,-1" and "3,4,-1"; a plain concept sends an empty
                        // truth value string.
                        if (m_LANRERIAManager.SelectedConcept is FuzzyConcept)
                        {
                            foreach (FuzzyConceptAttribute item in m_LANRERIAManager.SelectedConcept.Intents.ConceptAttributes)
                            {
                                if (!items.ContainsKey(item.AttributeID))
                                {
                                    gsb.Append(String.Format("{0},", item.AttributeID));
                                    gtv.Append(String.Format("{0},", item.TruthValueID));
                                }
                            }
                            gtv.Append("-1");
                        }
                        else
                        {
                            foreach (ConceptAttribute item in m_LANRERIAManager.SelectedConcept.Intents.ConceptAttributes)
                            {
                                if (!items.ContainsKey(item.AttributeID))
                                {
                                    gsb.Append(String.Format("{0},", item.AttributeID));
                                }
                            }
                        }
                        gsb.Append("-1");
                        Application.DoEvents();
                        Concept cnc = m_LANRERIAManager.NavigateToConceptA(gsb.ToString(), gtv.ToString());
                        if (cnc == null)
                        {
                            MessageBox.Show(this, "There is no concept to navigate by attributes. Position is not changed",
                                "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        Application.DoEvents();
                        // The current concept is stored before GotoConcept changes
                        // SelectedConcept, so undo can return to it; during undo or redo this step
                        // is skipped.
                        if (!m_LANRERIAManager.UndoRedoAction)
                            m_LANRERIAManager.URManager.Store(m_LANRERIAManager.SelectedConcept);
                        GotoConcept(cnc);
                        UpdateOperationsStack();
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(this, "Error in navigation by attributes\n" +
                            exc.Message, "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    finally
                    {
                        this.Cursor = fcn;
                    }
                }
                else
                {
                    Cursor fcn = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    bool isFuzzy = m_LANRERIAManager.SelectedConcept is FuzzyConcept;
                    try
                    {
                        Application.DoEvents();
                        foreach (ListViewItem item in lvExtents.SelectedItems)
                        {
                            ConceptObject cnO = item.Tag as ConceptObject;
                            if (cnO != null)
                            {
                                items.Add(cnO.ObjectID, null);
                            }
                        }
                        Application.DoEvents();
                        // Same filtering for objects; isFuzzy decides whether truth value IDs are
                        // collected, and each object is cast to FuzzyConceptObject to read them.
                        foreach (ConceptObject item in m_LANRERIAManager.SelectedConcept.Extents.ConceptObjects)
                        {
                            if (!items.ContainsKey(item.ObjectID))
                            {
                                gsb.Append(String.Format("{0},", item.ObjectID));
                                if (isFuzzy)
                                    gtv.Append(String.Format("{0},", (item as FuzzyConceptObject).TruthValueID));
                            }
                        }
                        if (isFuzzy)
                            gtv.Append("-1");

                        gsb.Append("-1");
                        Application.DoEvents();
                        Concept cnc = m_LANRERIAManager.NavigateToConceptO(gsb.ToString(), gtv.ToString());
                        if (cnc == null)
                        {
                            MessageBox.Show(this, "There is no concept to navigate by objects. Position is not changed",
                                "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        Application.DoEvents();
                        if (!m_LANRERIAManager.UndoRedoAction)
                            m_LANRERIAManager.URManager.Store(m_LANRERIAManager.SelectedConcept);
                        GotoConcept(cnc);
                        UpdateOperationsStack();
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(this, "Error in navigation by objects\n" +
                            exc.Message, "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    finally
                    {
                        this.Cursor = fcn;
                    }
                }
                MessageBox.Show(this, "Navigation sucessfull", "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Moves the shared position, redraws the canvas for it, refreshes the undo/redo buttons
        /// and refills the lists, in that order, because the visual manager and the lists both read
        /// the manager's new SelectedConcept. A null concept does nothing.
        /// </summary>
        private void GotoConcept(Concept cnc)
        {
            if (cnc != null)
            {
                Application.DoEvents();
                m_LANRERIAManager.NavigateToConcept(cnc);
                Application.DoEvents();
                m_VisualManager.ChangePosition();
                UpdateOperationsStack();
                Application.DoEvents();
                RefreshListBoxes();
            }
        }

        /// <summary>
        /// The remove items pass the list explicitly, so NavigateByDelete works on that list even
        /// though the menu itself also records its source.
        /// </summary>
        private void pmiObjectRemove_Click(object sender, EventArgs e)
        {
            NavigateByDelete(lvExtents);
        }

        private void pmiAttributeRemove_Click(object sender, EventArgs e)
        {
            NavigateByDelete(lvIntents);
        }

        private void pmiObjectAdd_Click(object sender, EventArgs e)
        {
            AddObjectsToNavigate();
        }

        private void pmiAttributeAdd_Click(object sender, EventArgs e)
        {
            AddAttributesToNavigate();
        }

        /// <summary>
        /// Navigates straight to the concept under the menu: a direct neighbour, the neighbour at
        /// the end of a connection, or the focused row of the neighbour list. A DrawableConcept hit
        /// gives no target, which matches the item being disabled for it in SetupPmMenu.
        /// </summary>
        private void pmiNavigateToConcept_Click(object sender, EventArgs e)
        {
            Concept newCnc = null;

            if (m_pmSource.Equals(this.drawingCanvas))
            {
                String hint;
                object hid;
                if (m_VisualManager.HitTest(this.drawingCanvas.XPos, this.drawingCanvas.YPos, out hint, out hid))
                {
                    // A connection leads to its DNeighbour's stored concept; the cast throws if
                    // StoredObject is not a Concept.
                    if (hid is DrawableDirectNeighbour)
                        newCnc = (Concept)(hid as DrawableDirectNeighbour).StoredObject;
                    else if (hid is DrawableConnection)
                        newCnc = (Concept)(hid as DrawableConnection).DNeighbour.StoredObject;
                }
            }
            else if (m_pmSource.Equals(lvAncestors))
            {
                // Without a focused row there is no target.
                if (lvAncestors.FocusedItem != null)
                    newCnc = (lvAncestors.FocusedItem.Tag as Concept);
            }

            // The same sequence as GotoConcept, run here under a wait cursor restored in finally.
            if (newCnc != null)
            {
                Application.DoEvents();
                Cursor fcn = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    Application.DoEvents();
                    Application.DoEvents();
                    m_LANRERIAManager.NavigateToConcept(newCnc);
                    Application.DoEvents();
                    m_VisualManager.ChangePosition();
                    UpdateOperationsStack();
                    Application.DoEvents();
                    RefreshListBoxes();
                }
                finally
                {
                    this.Cursor = fcn;
                }
            }
        }

        /// <summary>
        /// Shows the object table of the concept under the menu: from a canvas neighbour or concept
        /// node, from the focused neighbour row, or, for the extent list and any other source, the
        /// selected concept through ShowFullObjectDetail.
        /// </summary>
        private void pmiShowTableObjects_Click(object sender, EventArgs e)
        {
            if (m_pmSource.Equals(this.drawingCanvas))
            {
                DataTable dt = null;
                Concept cVybrany = null;

                string hint;
                object hitd;

                if (m_VisualManager.HitTest(this.drawingCanvas.XPos, this.drawingCanvas.YPos, out hint, out hitd))
                {

                    // Connections give no concept here; SetupPmMenu disables the item for them.
                    if (hitd is DrawableDirectNeighbour)
                        cVybrany = (Concept)(hitd as DrawableDirectNeighbour).StoredObject;
                    else if (hitd is DrawableConcept)
                        cVybrany = (Concept)(hitd as DrawableConcept).StoredObject;

                    if (cVybrany != null)
                    {
                        Application.DoEvents();
                        dt = m_LANRERIAManager.DetailOfObjects(cVybrany);
                        Application.DoEvents();
                        EfmObjectDetail.ShowConceptObjects(this, dt);
                    }

                }
            }
            else if (m_pmSource.Equals(this.lvAncestors))
            {
                DataTable dt = null;
                Concept cVybrany = null;
                if (lvAncestors.FocusedItem == null)
                    return;
                cVybrany = (Concept)lvAncestors.FocusedItem.Tag;

                if (cVybrany != null)
                {
                    Application.DoEvents();
                    dt = m_LANRERIAManager.DetailOfObjects(cVybrany);
                    Application.DoEvents();
                    EfmObjectDetail.ShowConceptObjects(this, dt);
                }

            }
            else
            {
                // Reached from the extent list, where SetupPmMenu shows this item.
                ShowFullObjectDetail();
            }
        }

        private void pmiShowAtoms_Click(object sender, EventArgs e)
        {
            ShowPossibleWays();
        }

        /// <summary>
        /// Internal entry point that lets other code in the assembly refill the lists after it
        /// moves the position.
        /// </summary>
        internal void RefreshListBoxes() {
            this.FillGridsByConcept();
        }







        /// <summary>
        /// The visual manager decides from the canvas's XPos and YPos whether the double click
        /// moves the position; only a successful move refreshes the buttons and the lists.
        /// </summary>
        private void drawingCanvas_MouseDoubleClick(object sender, MouseEventArgs e) {
            Cursor fc = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try {
                if (m_VisualManager.TryToChanePosition(new Point(drawingCanvas.XPos, drawingCanvas.YPos))) {

                    this.UpdateOperationsStack();
                    SetupUndoRedoBtn();
                    RefreshListBoxes();
                }
            }
            finally {
                this.Cursor = fc;
            }
        }

        /// <summary>
        /// One handler serves the Set bookmark button and all ten bookmark buttons. The Set button
        /// assigns; any other button navigates to the concept stored at the index held in its Tag,
        /// which AssignBookMark sets.
        /// </summary>
        private void BookMark_Click(object sender, EventArgs e) {
            if (sender.Equals(tbbtnCreateBookmark)) {
                AssignBookMark();
            }
            else {
                // Tag stays null until the bookmark is assigned, and those buttons also start
                // disabled, so unassigned bookmarks do nothing.
                if ((sender as ToolStripButton).Tag != null) {
                    int id = (int)(sender as ToolStripButton).Tag;
                    if (m_VisualManager.Bookmarks[id] != null) {
                        Cursor fcn = this.Cursor;
                        this.Cursor = Cursors.WaitCursor;
                        try {
                            Application.DoEvents();
                            m_VisualManager.TryToNavigateToConcept(m_VisualManager.Bookmarks[id]);
                            UpdateOperationsStack();
                            Application.DoEvents();
                            RefreshListBoxes();
                        }
                        finally {
                            this.Cursor = fcn;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks for a slot index and stores the selected concept there, asking before overwriting a
        /// used slot. Index n goes to button n+1: for example, slot 4 enables tbBookMark5, sets its
        /// Tag to 4 and puts "Bookmark 5" and the concept's description in its tooltip.
        /// </summary>
        private void AssignBookMark() {
            int bmid = EfmAssignBookmark.ShowBookmarkAssign(this);

            // A negative result from the dialog assigns nothing.
            if (bmid >= 0) {
                if (m_VisualManager.Bookmarks[bmid] != null) {
                    if (MessageBox.Show(this, "The selected bookmark is defined. Do You like overwrite it? ", "Assign bookmark", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }

                // The concept object itself is stored, so the bookmark keeps pointing to it after
                // the position moves on.
                m_VisualManager.Bookmarks[bmid] = m_LANRERIAManager.SelectedConcept;
                if (bmid == 0) {
                    tbBookMark1.Tag = bmid;
                    tbBookMark1.Enabled = true;
                    tbBookMark1.ToolTipText = "Bookmark 1\n" + m_LANRERIAManager.SelectedConcept.Description;
                }
                else if (bmid == 1) {
                    tbBookMark2.Tag = bmid;
                    tbBookMark2.Enabled = true;
                    tbBookMark2.ToolTipText = "Bookmark 2\n" + m_LANRERIAManager.SelectedConcept.Description;
                }
                else if (bmid == 2) {
                    tbBookMark3.Tag = bmid;
                    tbBookMark3.Enabled = true;
                    tbBookMark3.ToolTipText = "Bookmark 3\n" + m_LANRERIAManager.SelectedConcept.Description;
                }
                else if (bmid == 3) {
                    tbBookMark4.Tag = bmid;
                    tbBookMark4.Enabled = true;
                    tbBookMark4.ToolTipText = "Bookmark 4\n" + m_LANRERIAManager.SelectedConcept.Description;
                }
                else if (bmid == 4) {
                    tbBookMark5.Tag = bmid;
                    tbBookMark5.Enabled = true;
                    tbBookMark5.ToolTipText = "Bookmark 5\n" + m_LANRERIAManager.SelectedConcept.Description;
                }
                else if (bmid == 5) {
                    tbBookMark6.Tag = bmid;
                    tbBookMark6.Enabled = true;
                    tbBookMark6.ToolTipText = "Bookmark 6\n" + m_LANRERIAManager.SelectedConcept.Description;
                }
                else if (bmid == 6) {
                    tbBookMark7.Tag = bmid;
                    tbBookMark7.Enabled = true;
                    tbBookMark7.ToolTipText = "Bookmark 7\n" + m_LANRERIAManager.SelectedConcept.Description;
                }
                else if (bmid == 7) {
                    tbBookMark8.Tag = bmid;
                    tbBookMark8.Enabled = true;
                    tbBookMark8.ToolTipText = "Bookmark 8\n" + m_LANRERIAManager.SelectedConcept.Description;
                }
                else if (bmid == 8) {
                    tbBookMark9.Tag = bmid;
                    tbBookMark9.Enabled = true;
                    tbBookMark9.ToolTipText = "Bookmark 9\n" + m_LANRERIAManager.SelectedConcept.Description;
                }
                else if (bmid == 9) {
                    tbBookMark10.Tag = bmid;
                    tbBookMark10.Enabled = true;
                    tbBookMark10.ToolTipText = "Bookmark 10\n" + m_LANRERIAManager.SelectedConcept.Description;
                }
            }
        }

        /// <summary>
        /// Shared by the top and bottom buttons; sender picks the direction, and the lists are
        /// refilled afterwards for either one.
        /// </summary>
        private void GotoToTopBottom(object sender, EventArgs e) {
            Cursor fnc = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try {
                Application.DoEvents();
                if (sender.Equals(tbbtnTopElement)) {
                    m_VisualManager.NavigateToTopElement();
                }
                else if (sender.Equals(tbbtnBottomElement)) {
                    m_VisualManager.NavigateToBottomElement();
                }
                Application.DoEvents();
                RefreshListBoxes();
            }
            finally {
                this.Cursor = fnc;
            }
        }

        /// <summary>
        /// The dialog may change settings, so the object-name column is copied into the manager
        /// again and the lists are refilled right away.
        /// </summary>
        private void tbBtnSetupViewer_Click(object sender, EventArgs e) {
            ShowVisualizerParams();
            m_LANRERIAManager.ObjectColName = Properties.Settings.Default.ObjectNameCol;
            FillGridsByConcept();
        }

        /// <summary>
        /// The dialog receives the columns of the object detail table to choose from; its result is
        /// not used here.
        /// </summary>
        private void ShowVisualizerParams()
        {
            List<System.Data.DataColumn> lstColumns = m_LANRERIAManager.GetColumnsOfObjectDetail();
            DialogResult dr = EfmParamNavigator.ShowVisualizerParams(this, lstColumns);
        }

        /// <summary>
        /// A double click on a neighbour row moves straight to that neighbour and refreshes the
        /// canvas, both history button passes and the lists, under a wait cursor.
        /// </summary>
        private void lvAncestors_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Concept newCnc = null;
            if (sender.Equals(lvAncestors))
            {
                newCnc = lvAncestors.FocusedItem.Tag as Concept;
            }
            if (newCnc != null)
            {
                Cursor fcn = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    Application.DoEvents();
                    m_LANRERIAManager.NavigateToConcept(newCnc);
                    Application.DoEvents();
                    m_VisualManager.ChangePosition();
                    SetupUndoRedoBtn();
                    UpdateOperationsStack();
                    Application.DoEvents();
                    RefreshListBoxes();
                    Application.DoEvents();
                }
                finally
                {
                    this.Cursor = fcn;
                }
            }
        }

        /// <summary>
        /// Finds the concept under the menu, the same way as the navigate item but also accepting a
        /// DrawableConcept, and opens its detail window with its attributes and object table. The
        /// bottom concept's attribute count and the top concept's object count are passed as
        /// totals.
        /// </summary>
        private void pmiShowDetail_Click(object sender, EventArgs e)
        {
            Concept selectedConcept = null;
            if (m_pmSource.Equals(this.drawingCanvas))
            {
                string hint;
                object hitd;

                if (m_VisualManager.HitTest(this.drawingCanvas.XPos, this.drawingCanvas.YPos, out hint, out hitd))
                {
                    if (hitd is DrawableDirectNeighbour)
                        selectedConcept = (Concept)(hitd as DrawableDirectNeighbour).StoredObject;
                    else if (hitd is DrawableConcept)
                        selectedConcept = (Concept)(hitd as DrawableConcept).StoredObject;
                    else if (hitd is DrawableConnection)
                        selectedConcept = (Concept)(hitd as DrawableConnection).DNeighbour.StoredObject;
                }
            }
            else if (m_pmSource.Equals(lvAncestors))
            {
                if (lvAncestors.FocusedItem != null)
                    selectedConcept = lvAncestors.FocusedItem.Tag as Concept;
            }

            if (selectedConcept != null)
            {
                DataTable dt = null;
                List<ConceptAttribute> atr;
                Cursor fcn = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    Application.DoEvents();
                    // The overload with true is used both here and in btnShowProperty_Click for
                    // the concept detail window.
                    dt = m_LANRERIAManager.DetailOfObjects(selectedConcept, true);
                    atr = selectedConcept.Intents.ConceptAttributes;
                }
                finally
                {
                    this.Cursor = fcn;
                    Application.DoEvents();
                }
                EfmConceptDetail.ShowConceptDetail(this, atr, dt, m_LANRERIAManager.BottomConcept.AttributesCount, m_LANRERIAManager.TopConcept.ObjectsCount);
            }
        }

        /// <summary>
        /// Clicking the sorted column again flips the order; clicking another column sorts it
        /// ascending. For example, two clicks on column 0 give ascending then descending.
        /// </summary>
        private void lvExtents_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == m_ColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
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
                // Set the column number that is to be sorted; default to ascending.
                m_ColumnSorter.SortColumn = e.Column;
                m_ColumnSorter.Order = SortOrder.Ascending;
            }
            // Perform the sort with these new sort options.
            lvExtents.Sort();
        }

        /// <summary>
        /// Same toggling for the intents; since the sorter is shared, the column and order left by
        /// the extents list carry over.
        /// </summary>
        private void lvIntents_ColumnClick(object sender, ColumnClickEventArgs e)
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
            // Perform the sort with these new sort options.
            lvIntents.Sort();
        }

        /// <summary>
        /// Opens the same detail window as pmiShowDetail_Click, but always for the manager's
        /// selected concept.
        /// </summary>
        private void btnShowProperty_Click(object sender, EventArgs e)
        {

            Concept c = m_LANRERIAManager.SelectedConcept;

            if (c != null)
            {
                DataTable dt = null;
                Cursor fcn = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    Application.DoEvents();
                    dt = m_LANRERIAManager.DetailOfObjects(c, true);
                    Application.DoEvents();
                }
                finally
                {
                    this.Cursor = fcn;

                }
                List<ConceptAttribute> atr = c.Intents.ConceptAttributes;
                Application.DoEvents();
                EfmConceptDetail.ShowConceptDetail(this, atr, dt, m_LANRERIAManager.BottomConcept.AttributesCount, m_LANRERIAManager.TopConcept.ObjectsCount);
            }

        }

        /// <summary>
        /// Owner drawing is turned on for both lists in InitializeComponent, so the headers must be
        /// told to draw themselves in the default way.
        /// </summary>
        private void lvExtents_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void lvIntents_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Custom drawing of list cells, shared by the extent and intent lists. Outside fuzzy mode
        /// every cell is drawn in the default way. In fuzzy mode column 1, the inserted Truth Value
        /// column, is filled gray with blue text, or in the system highlight colors when the row is
        /// focused.
        /// </summary>
        private void DrawSubItemEI(object sender, DrawListViewSubItemEventArgs e)
        {

            if (!m_Fuzzy)
            {
                e.DrawDefault = true;
                return;
            }

            if (e.ColumnIndex == 1)
            {
                StringFormat sf = new StringFormat();
                try
                {
                    // StringFormat starts left-aligned, so a left-aligned header keeps that, and
                    // only right or center alignment changes it.
                    switch (e.Header.TextAlign)
                    {
                        case HorizontalAlignment.Right:
                            {
                                sf.Alignment = StringAlignment.Far;
                            }
                            break;
                        case HorizontalAlignment.Center:
                            {
                                sf.Alignment = StringAlignment.Center;
                            }
                            break;
                    }

                    // Only the focused state switches to highlight colors; a row that is selected
                    // but not focused is drawn gray.
                    if ((e.ItemState & ListViewItemStates.Focused) == 0)
                    {
                        e.Graphics.FillRectangle(Brushes.Gainsboro, e.Bounds);
                        e.Graphics.DrawString(e.SubItem.Text, lvExtents.Font, Brushes.Blue, e.Bounds, sf);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                        e.Graphics.DrawString(e.SubItem.Text, lvExtents.Font, SystemBrushes.HighlightText, e.Bounds, sf);
                    }
                }
                finally
                {
                    // The StringFormat is disposed in finally because one is created for every
                    // drawn cell.
                    if (sf != null) ((IDisposable)(sf)).Dispose();
                }
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        private void btnShowContext_Click(object sender, EventArgs e)
        {
            ShowFullContext();
        }

        /// <summary>
        /// The window shows nothing itself; the caller-supplied delegate receives this form.
        /// </summary>
        private void ShowFullContext()
        {
            if (KontextShow_Call != null)
                KontextShow_Call(this);
        }

        private void btnShowContextData_Click(object sender, EventArgs e)
        {
            ShowAllSourceData();
        }

        /// <summary>
        /// Same pattern for the data source view through DataShow_Call.
        /// </summary>
        private void ShowAllSourceData()
        {
            if (DataShow_Call != null)
                DataShow_Call(this);
        }

        private void tbbtnConstrain_Click(object sender, EventArgs e)
        {
            ChangeConstrainsOnProject();
        }

        /// <summary>
        /// After the caller's constraint dialog returns OK, the lattice is updated and reset with
        /// InitToPBottomConcept. The user's answer decides whether navigation returns to the
        /// concept selected before the update or goes to TopConcept; either way the canvas, history
        /// buttons and lists are refreshed.
        /// </summary>
        private void ChangeConstrainsOnProject()
        {
            if (Constrains_Call != null)
            {
                DialogResult dr = Constrains_Call(this);
                if (dr == DialogResult.OK)
                {
                    DialogResult dr1 = MessageBox.Show(this, "Constrains was changed. The lattice will be inicialized.\nDo you want preserve current position in lattice",
                        "Constrains changed", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    Cursor fcn = this.Cursor;
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        if (dr1 == DialogResult.Yes)
                        {
                            // The current concept is read before UpdateConstraintsInLattice and
                            // InitToPBottomConcept run, and that same object is navigated to
                            // afterwards.
                            Concept cnc = m_LANRERIAManager.SelectedConcept;

                            m_LANRERIAManager.UpdateConstraintsInLattice();
                            Application.DoEvents();
                            m_LANRERIAManager.InitToPBottomConcept();
                            Application.DoEvents();
                            m_LANRERIAManager.NavigateToConcept(cnc);
                            Application.DoEvents();
                            m_VisualManager.ChangePosition();
                            SetupUndoRedoBtn();
                            UpdateOperationsStack();
                            Application.DoEvents();
                            RefreshListBoxes();
                            Application.DoEvents();
                        }
                        else
                        {
                            // Declining moves to the manager's TopConcept after the reset.
                            m_LANRERIAManager.UpdateConstraintsInLattice();
                            Application.DoEvents();
                            m_LANRERIAManager.InitToPBottomConcept();
                            Application.DoEvents();
                            m_LANRERIAManager.NavigateToConcept(m_LANRERIAManager.TopConcept);
                            SetupUndoRedoBtn();
                            UpdateOperationsStack();
                            Application.DoEvents();
                            m_VisualManager.ChangePosition();
                            Application.DoEvents();
                            RefreshListBoxes();
                            Application.DoEvents();
                        }
                    }
                    finally
                    {
                        this.Cursor = fcn;
                    }

                }
            }
        }

        /// <summary>
        /// Same sequence as ChangeConstrainsOnProject, with UpdateStressersInLattice as the update
        /// step.
        /// </summary>
        private void tbbtnStressers_Click(object sender, EventArgs e)
        {
            if (Stresser_Call != null)
            {
                DialogResult dr = Stresser_Call(this);
                if (dr == DialogResult.OK)
                {
                    DialogResult dr1 = MessageBox.Show(this, "Stressers was changed. The lattice will be initialized.\nDo you want preserve current position in lattice",
                        "Constrains changed", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    Cursor fcn = this.Cursor;
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        if (dr1 == DialogResult.Yes)
                        {
                            Concept cnc = m_LANRERIAManager.SelectedConcept;
                            Application.DoEvents();
                            m_LANRERIAManager.UpdateStressersInLattice();
                            Application.DoEvents();
                            m_LANRERIAManager.InitToPBottomConcept();
                            Application.DoEvents();
                            m_LANRERIAManager.NavigateToConcept(cnc);
                            SetupUndoRedoBtn();
                            UpdateOperationsStack();
                            Application.DoEvents();
                            m_VisualManager.ChangePosition();
                            Application.DoEvents();
                            RefreshListBoxes();
                            Application.DoEvents();
                        }
                        else
                        {
                            Application.DoEvents();
                            m_LANRERIAManager.UpdateStressersInLattice();
                            Application.DoEvents();
                            m_LANRERIAManager.InitToPBottomConcept();
                            Application.DoEvents();
                            m_LANRERIAManager.NavigateToConcept(m_LANRERIAManager.TopConcept);
                            Application.DoEvents();
                            m_VisualManager.ChangePosition();
                            SetupUndoRedoBtn();
                            UpdateOperationsStack();
                            Application.DoEvents();
                            RefreshListBoxes();
                            Application.DoEvents();
                        }
                    }
                    finally
                    {
                        this.Cursor = fcn;
                    }

                }
            }
        }

        /// <summary>
        /// Shows the selected concept's object and attribute counts against the top concept's
        /// objects and the bottom concept's attributes. For example, 12 of 48 objects and 3 of 10
        /// attributes give "objects 12 of 48 (25.00%), attributes 3 of 10 (30.00%)" under a culture
        /// with two default decimals. With no manager or no top or bottom concept the text is
        /// cleared.
        /// </summary>
        private void UpdateStatusBar()
        {
            if (m_LANRERIAManager != null && m_LANRERIAManager.TopConcept != null && m_LANRERIAManager.BottomConcept != null)
            {
                this.sbLabel.Text = String.Format("Actual concept: objects {0} of {1} ({2:F}%), attributes {3} of {4} ({5:F}%) ",
                    m_LANRERIAManager.SelectedConcept.ObjectsCount, m_LANRERIAManager.TopConcept.ObjectsCount,
                    (m_LANRERIAManager.SelectedConcept.ObjectsCount / (double)m_LANRERIAManager.TopConcept.ObjectsCount) * 100,
                    m_LANRERIAManager.SelectedConcept.AttributesCount, m_LANRERIAManager.BottomConcept.AttributesCount,
                    (m_LANRERIAManager.SelectedConcept.AttributesCount / (double)m_LANRERIAManager.BottomConcept.AttributesCount) * 100);
            }
            else
            {
                this.sbLabel.Text = String.Empty;
            }

        }

        private void tbbtnSaveLattice_Click(object sender, EventArgs e)
        {
            SaveLatticeToFile();
        }

        /// <summary>
        /// Asks first, then proposes "Concept_Lattice" in the folder of the executable, and saves
        /// while a wait window is shown. The bool result from SaveConceptLattice picks the error or
        /// success message.
        /// </summary>
        private void SaveLatticeToFile()
        {

            if (DialogResult.Yes != MessageBox.Show(this, "Do you want save concept lattice", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            saveFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            saveFileDialog.FileName = "Concept_Lattice";

            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                Cursor fcs = this.Cursor;
                Cursor = Cursors.WaitCursor;
                bool res = false;
                // The wait window is closed and disposed in finally, so it goes away even if the
                // save throws.
                LANRERIA.CommonForms.Forms.EfmWaitWindow ws = new LANRERIA.CommonForms.Forms.EfmWaitWindow();
                try
                {
                    Application.DoEvents();
                    ws.Show();
                    ws.BringToFront();
                    ws.TopMost = true;
                    ws.Refresh();
                    Application.DoEvents();
                    res = m_LANRERIAManager.SaveConceptLattice(saveFileDialog.FileName);
                    Application.DoEvents();
                }
                finally
                {
                    ws.Close();
                    ws.Dispose();
                    Application.DoEvents();
                    Cursor = fcs;
                }

                if (!res)
                {
                    MessageBox.Show(this, "Error during save concept lattice", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(this, "Concept lattice was sucessfully saved to:\n" + saveFileDialog.FileName, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void pmmiChangeTruthValue_Click(object sender, EventArgs e)
        {
            UpdateTruthValueFuzzy();
        }

        /// <summary>
        /// Changes the truth value of the focused row and navigates to the concept generated by the
        /// modified set. Every other row keeps its own value. Without a focused item whose Tag is
        /// a fuzzy object or attribute, nothing happens.
        /// </summary>
        private void UpdateTruthValueFuzzy()
        {
            // The extent branch runs only for that list; any other source takes the intent branch.
            if (m_pmSource.Equals(this.lvExtents))
            {
                object selectedValueID = null;
                // The focused row, not the selection, picks the object whose value changes.
                FuzzyConceptObject fuco = lvExtents.FocusedItem == null ? null : lvExtents.FocusedItem.Tag as FuzzyConceptObject;
                if (fuco == null)
                    return;

                // The combo lists the truth values of the active lattice, displayed by ValueString
                // and keyed by TruthValueOID, with the object's current truth value ID
                // preselected.
                DialogResult dr = CommonForms.Forms.EfmTruthValue.ShowComboValueSelect(this,
                    "Select truth value", "Change truth value", m_LANRERIAManager.ActiveRLattice.AssignedTruthValues.TruthValues.ToArray(), "ValueString", "TruthValueOID",
                    fuco.TruthValueID, out selectedValueID);
                if (dr == DialogResult.OK)
                {
                    if (selectedValueID == null)
                        return;

                    Cursor fcn = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        StringBuilder gsb = new StringBuilder();
                        StringBuilder gtv = new StringBuilder();

                    
                        // The extent is rebuilt in its own order with only the focused object's
                        // value replaced. For example, objects 4 and 9 with values 2 and 2, with 9
                        // changed to 5, give "4,9,-1" and "2,5,-1".
                        foreach (FuzzyConceptObject item in m_LANRERIAManager.SelectedConcept.Extents.ConceptObjects)
                        {
                            gsb.Append(String.Format("{0},", item.ObjectID));
                            // Equals decides which entry is the focused object; every other object
                            // keeps its stored TruthValueID.
                            if (!item.Equals(fuco))
                                gtv.Append(String.Format("{0},", item.TruthValueID));
                            else
                                gtv.Append(String.Format("{0},", Convert.ToInt32(selectedValueID)));
                        }
                        
                            gsb.Append("-1");
                            gtv.Append("-1");
                            Concept cnc = m_LANRERIAManager.NavigateToConceptO(gsb.ToString(), gtv.ToString());
                        
                        

                        if (cnc == null)
                        {
                            MessageBox.Show(this, "There is no concept to navigate by objects. Position is not changed",
                                "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        GotoConcept(cnc);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(this, "Error in navigation by objects\n" +
                            exc.Message, "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    finally
                    {
                        this.Cursor = fcn;
                    }
                    MessageBox.Show(this, "Navigation sucessfull", "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // The same rebuild for attributes: the focused attribute gets the chosen value and
                // the set is searched with NavigateToConceptA.
                object selectedValueID = null;
                FuzzyConceptAttribute fuca = lvIntents.FocusedItem == null ? null : lvIntents.FocusedItem.Tag as FuzzyConceptAttribute;
                if (fuca == null)
                    return;

                DialogResult dr = CommonForms.Forms.EfmTruthValue.ShowComboValueSelect(this,
                    "Select truth value", "Change truth value", m_LANRERIAManager.ActiveRLattice.AssignedTruthValues.TruthValues.ToArray(), "ValueString", "TruthValueOID",
                    fuca.TruthValueID, out selectedValueID);
                if (dr == DialogResult.OK)
                {
                    if (selectedValueID == null)
                        return;

                    Cursor fcn = this.Cursor;
                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        Application.DoEvents();

                        StringBuilder gsb = new StringBuilder();
                        StringBuilder gtv = new StringBuilder();

                        foreach (FuzzyConceptAttribute item in m_LANRERIAManager.SelectedConcept.Intents.ConceptAttributes)
                        {
                            gsb.Append(String.Format("{0},", item.AttributeID));
                            if (!item.Equals(fuca))
                                gtv.Append(String.Format("{0},", item.TruthValueID));
                            else
                                gtv.Append(String.Format("{0},", Convert.ToInt32(selectedValueID)));
                        }

                        gsb.Append("-1");
                        gtv.Append("-1");
                        Application.DoEvents();
                        Concept cnc = m_LANRERIAManager.NavigateToConceptA(gsb.ToString(), gtv.ToString());



                        if (cnc == null)
                        {
                            MessageBox.Show(this, "There is no concept to navigate by attributes. Position is not changed",
                                "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        Application.DoEvents();
                        GotoConcept(cnc);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(this, "Error in navigation by attributes\n" +
                            exc.Message, "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    finally
                    {
                        this.Cursor = fcn;
                    }
                    MessageBox.Show(this, "Navigation sucessfull", "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

        }

        private void pmmiSelectAttributesToNavigate_Click(object sender, EventArgs e)
        {
            ChoiceIntentToNavigate();
        }

        /// <summary>
        /// Lets the user define a whole new intent rather than a difference: the dialog gets every
        /// attribute with decoration values from the visual manager, and its returned pairs alone
        /// make up the ID strings. Only OK with a non-null list navigates.
        /// </summary>
        private void ChoiceIntentToNavigate()
        {

            List<ContextAtribut> lstAtr;
            List<KeyValueObject<Int64, Int64>> intents = null;
            List<Int32> lstDecor = null;

            // lstDecor comes back alongside the attributes and is passed unchanged to the dialog.
            m_VisualManager.GetAllAttributes(m_LANRERIAManager.SelectedConcept, out lstAtr, out lstDecor);
            
            List<TruthValue> lstTV = m_LANRERIAManager.GetListTruthValues();
            DialogResult dr = EfmShowAttributes.SelectIntentToNavigate(this, lstAtr, lstDecor, lstTV, out intents);

            if (intents == null)
                return;

            if (dr == DialogResult.OK)
            {
                Cursor fcn = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    bool isFuzzy = m_LANRERIAManager.SelectedConcept is FuzzyConcept;
                    Application.DoEvents();
                    StringBuilder gsb = new StringBuilder();
                    StringBuilder gtv = new StringBuilder();
                    Application.DoEvents();
                    // For example, chosen pairs (2,1) and (7,3) give "2,7,-1" and, for a fuzzy
                    // concept, "1,3,-1"; otherwise the truth value string stays empty.
                    foreach (KeyValueObject<Int64, Int64> item in intents)
                    {
                        gsb.Append(string.Format("{0},", item.Key));
                        if (isFuzzy)
                            gtv.Append(string.Format("{0},", item.Value));
                    }
                    gsb.Append("-1");
                    if (isFuzzy)
                        gtv.Append("-1");
                    Application.DoEvents();
                    Concept cnc = m_LANRERIAManager.NavigateToConceptA(gsb.ToString(), gtv.ToString());

                    if (cnc == null)
                    {
                        MessageBox.Show(this, "There is no concept to navigate by defined intent. Position is not changed",
                            "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    Application.DoEvents();
                    GotoConcept(cnc);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(this, "Error in navigation by defined intent\n" +
                        exc.Message, "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    this.Cursor = fcn;
                }
                MessageBox.Show(this, "Navigation sucessfull", "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void pmmiSelectObjectsToNavigate_Click(object sender, EventArgs e)
        {
            ChoiceExtentToNavigate();
        }

        /// <summary>
        /// The object counterpart of ChoiceIntentToNavigate: all objects with decorations are
        /// loaded under a wait cursor, the dialog returns the complete new extent, and that extent
        /// is navigated to by objects.
        /// </summary>
        private void ChoiceExtentToNavigate()
        {
            Cursor fcn = this.Cursor;
            List<ContextObject> lstObj;
            List<int> lstDecor = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                m_VisualManager.GetAllObjects(m_LANRERIAManager.SelectedConcept, out lstObj, out lstDecor);

                Application.DoEvents();
            }
            finally
            {
                this.Cursor = fcn;
            }

            List<KeyValueObject<Int64, Int64>> extent = null;

            List<TruthValue> lstTV = m_LANRERIAManager.GetListTruthValues();
            // A null extent ends the method before the result is checked; OK with a list
            // navigates, and any other result with a list only repaints the window.
            DialogResult dr = EfmPridat.SelectExtentToNavigate(this, lstObj, lstDecor, lstTV, out extent);

            if (extent == null)
                return;

            if (dr == DialogResult.OK)
            {
                fcn = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                try
                {
                    StringBuilder gsb = new StringBuilder();
                    StringBuilder gtv = new StringBuilder();
                    bool isFuzzy = m_LANRERIAManager.SelectedConcept is FuzzyConcept;
                    foreach (KeyValueObject<Int64, Int64> item in extent)
                    {
                        gsb.Append(String.Format("{0},", item.Key));
                        if (isFuzzy)
                            gtv.Append(String.Format("{0},", item.Value));
                    }
                    gsb.Append("-1");
                    if (isFuzzy)
                        gtv.Append("-1");

                    Concept cnc = m_LANRERIAManager.NavigateToConceptO(gsb.ToString(), gtv.ToString());
                    if (cnc == null)
                    {
                        MessageBox.Show(this, "There is no concept to navigate by defined extent. Position is not changed",
                            "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    GotoConcept(cnc);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(this, "Error in navigation by defined extent\n" +
                        exc.Message, "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    this.Cursor = fcn;
                }
                MessageBox.Show(this, "Navigation sucessfull", "Navigation", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                this.Refresh();
        }

        /// <summary>
        /// EfmConceptStore is configured through static members, so all four must be set before
        /// ShowConceptStore opens the window.
        /// </summary>
        private void ShowStorageWindows()
        {
            EfmConceptStore.FuzzyConcepts = m_Fuzzy;
            EfmConceptStore.ConceptStoreList = m_LANRERIAManager.ConceptStoreList;
            EfmConceptStore.VisualManager = m_VisualManager;
            EfmConceptStore.NavigManager = m_LANRERIAManager;
            EfmConceptStore.ShowConceptStore(this);
        }

        private void tbbntShowConceptStorage_Click(object sender, EventArgs e)
        {
            ShowStorageWindows();
        }
 
        /// <summary>
        /// Adds the selected concept and refreshes the favorites window if one is open and not
        /// disposed; the refresh runs even when the user declines to add.
        /// </summary>
        private void tbbtnAddConcepttoStorage_Click(object sender, EventArgs e)
        {
            Concept cncAdk = m_LANRERIAManager.SelectedConcept;
            AddConceptToStorage(cncAdk);

            if (EfmConceptStore.m_FrmStore != null)
                if (!EfmConceptStore.m_FrmStore.IsDisposed)
                    EfmConceptStore.m_FrmStore.UpdateList();

        }

        /// <summary>
        /// After the user confirms, a text dialog collects a description, which is stored with the
        /// concept; its DialogResult is not checked.
        /// </summary>
        private void AddConceptToStorage(Concept cnc)
        {
            DialogResult dr = MessageBox.Show(this, "Do you want add selected concept to favorties", "Navigation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                string descr = string.Empty;
                dr = LANRERIA.CommonForms.EfmShowText.EditShowText(this, "Description of concept", ref descr);
                m_LANRERIAManager.AddCurrentToStorage(cnc, descr);
            }
        }

        private void pmiAddConceptToFavorites_Click(object sender, EventArgs e)
        {
            AddToFavoritesByMouseClick();
        }

        /// <summary>
        /// Finds the concept under the menu for favorites: canvas neighbour or concept nodes and
        /// focused neighbour rows qualify, while a connection leaves it null and nothing is added.
        /// </summary>
        private void AddToFavoritesByMouseClick()
        {
            Concept newCnc = null;

            if (m_pmSource.Equals(this.drawingCanvas))
            {
                string hint;
                object hitd;

                if (m_VisualManager.HitTest(this.drawingCanvas.XPos, this.drawingCanvas.YPos, out hint, out hitd))
                {

                    if (hitd is DrawableDirectNeighbour)
                        newCnc = (Concept)(hitd as DrawableDirectNeighbour).StoredObject;
                    else if (hitd is DrawableConcept)
                        newCnc = (Concept)(hitd as DrawableConcept).StoredObject;
                    else if (hitd is DrawableConnection)
                        newCnc = null;

                }
            }
            else if (m_pmSource.Equals(lvAncestors))
            {
                if (lvAncestors.FocusedItem != null)
                    newCnc = (lvAncestors.FocusedItem.Tag as Concept);
            }

            if (newCnc != null)
                AddConceptToStorage(newCnc);
        }

        /// <summary>
        /// The favorites window belongs to EfmConceptStore, not to this form, so it is closed here
        /// when the navigation window closes.
        /// </summary>
        private void EfmMainNavigation_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (EfmConceptStore.m_FrmStore != null)
                if (!EfmConceptStore.m_FrmStore.IsDisposed)
                    EfmConceptStore.m_FrmStore.Close();
          
        }

        private void tbBtnUndo_Click(object sender, EventArgs e)
        {
            NavigateUndo();
        }

        private void tbBtnRedo_Click(object sender, EventArgs e)
        {
            NavigateRedo();
        }

        /// <summary>
        /// URManager.Undo receives the current concept and returns the one to go back to.
        /// UndoRedoAction is raised during the move and lowered in finally, so code that checks it,
        /// such as NavigateByDelete, does not record history during the step.
        /// </summary>
        private void NavigateUndo()
        {
            Concept cnc = m_LANRERIAManager.URManager.Undo(m_LANRERIAManager.SelectedConcept);
            m_LANRERIAManager.UndoRedoAction = true;
            try
            {
                m_VisualManager.TryToNavigateToConcept(cnc);
                RefreshListBoxes();
            }
            finally
            {
                m_LANRERIAManager.UndoRedoAction = false;
            }
            SetupUndoRedoBtn();
        }

        /// <summary>
        /// Same pattern as NavigateUndo using URManager.Redo.
        /// </summary>
        private void NavigateRedo()
        {
            Concept cnc = m_LANRERIAManager.URManager.Redo(m_LANRERIAManager.SelectedConcept);
            m_LANRERIAManager.UndoRedoAction = true;
            try
            {
                m_VisualManager.TryToNavigateToConcept(cnc);
                RefreshListBoxes();
            }
            finally
            {
                m_LANRERIAManager.UndoRedoAction = false;
            }
            SetupUndoRedoBtn();
        }

        /// <summary>
        /// Public name for refreshing the history buttons; it only calls SetupUndoRedoBtn.
        /// </summary>
        public void UpdateOperationsStack()
        {
            SetupUndoRedoBtn();
        }

        /// <summary>
        /// The buttons read CanUndo and CanRedo directly, so they must be refreshed after every
        /// move that can change the history.
        /// </summary>
        private void SetupUndoRedoBtn()
        {
            tbBtnUndo.Enabled = m_LANRERIAManager.URManager.CanUndo;
            tbBtnRedo.Enabled = m_LANRERIAManager.URManager.CanRedo;
        }

        private void pmiUserConceptProperties_Click(object sender, EventArgs e)
        {
            ShowExtendedInfo();
        }

        private void tbbtnExtendedInfo_Click(object sender, EventArgs e)
        {
            ShowExtendedInfo();
        }

        /// <summary>
        /// Picks the data table for the extended-properties window: the active context data source
        /// if set, else the data provider's imported data, else the context as a table keyed on its
        /// first column. The categorized data map is passed only when there is no active context
        /// data source.
        /// </summary>
        private void ShowExtendedInfo()
        {
            DataTable mySource;
            if (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveContextDataSource != null)
            {
                mySource = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveContextDataSource;
            }
            else if (LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider != null)
            {
                mySource = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData;
            }
            else
            {
                mySource = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveContext.GetTableContext();
                // EfmExtendedProperties finds the rows of the extent by object ID (column 0)
                mySource.PrimaryKey = new DataColumn[] { mySource.Columns[0] };
            }
            // sb is the categorized context data map when the active context data source is null,
            // and null otherwise.
            DataTable sb = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveContextDataSource == null ? LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.CategorizedContextDataMap : null;
            EfmExtendedProperties.ShowExtendedProperties(this, m_LANRERIAManager.SelectedConcept, mySource, sb, LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ExtendedInfoList);
        }
    }
}
