/*
 * Event handlers for the main form: menu, toolbar and context-menu clicks, most of which hand off
 * to shared routines for stressers, navigation constrains, the residual lattice, the categorized
 * fuzzy context and loading a context from XML. Every handler reads and writes the single project
 * reached through BussinesManager.Instance().CurrentProject, so a change made by one handler is
 * what the next one sees. Results are reported through MainHelper.UpdateStateLog into rtfStatus,
 * and the related toolbar buttons are enabled or disabled to match the new project contents.
 * Changes to stressers and constrains, and switches of the active context outside project loading,
 * call EmptyFavorites after the change is accepted. Several handlers call ShowProjectState once
 * their change is done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using LANRERIA.BussinesLayer;
using LANRERIA.BussinesLayer.Managers;
using LANRERIA.CommonClasses;
using LANRERIA.CommonForms.Forms;
using LANRERIA.ContextClasses;
using LANRERIA.Navigation;
using LANRERIA.ResidualLatticeNS;
using LANRERIA.ResidualLatticeNS.Operations;
using NavigationVisualizer.Forms;
using ResidualLatticeEditor.Forms;
using LatticeNavigator.Forms.Dialogs;
using LatticeNavigator.Helper;
using Strings = LatticeNavigator.Properties.Resources;


namespace LatticeNavigator.Forms
{
	/// <summary>
	/// Main form
	/// </summary>
	public partial class fmMain : Form
	{
        #region events

        /// <summary>
        /// One context menu is shared by several buttons, and this handler picks its items from
        /// SourceControl, the control the menu was opened on. The sender is cast to
        /// ContextMenuStrip on each test, so the handler expects to be wired only to a
        /// ContextMenuStrip.
        /// </summary>
        private void cmSaveToDB_Opening(object sender, CancelEventArgs e)
        {
            // Every optional item is hidden first so that an item shown for the previous source
            // control does not stay visible; the branches below then turn on only the items for
            // the current one.
            pmmiChangeDataSource.Visible = false;
            pmmiOpendsWizzard.Visible = false;
            micmRemoveAssignedStressers.Visible = false;
            pmRemoveResidualLattice.Visible = false;
            pmUlozitJako.Visible = false;
            pmmiDisableConstrains.Visible = false;
            pmmiRemoveConstrains.Visible = false;
            cmmiClearLog.Visible = false;
            pmmiCreateCategorizedContext.Visible = false;
            pmmiOpenContext.Visible = false;
            pmmiDeactivateCategorized.Visible = false;
            pmmiScalingSourceData.Visible = false;
            pmmiRetransform.Visible = false;

            // The chain compares SourceControl with each known control in turn and the first match
            // decides the items. For example, opening the menu on btnScaling leaves only
            // pmmiScalingSourceData visible.
            if ((sender as ContextMenuStrip).SourceControl.Equals(btnResidualLattice))
            {
                pmRemoveResidualLattice.Visible = true;
            }
            else
                if ((sender as ContextMenuStrip).SourceControl.Equals(btnScaling))
                {
                    pmmiScalingSourceData.Visible = true;
                }
                else
                    if (((sender as ContextMenuStrip).SourceControl.Equals(btnContext)) || 
                        ((sender as ContextMenuStrip).SourceControl.Equals(picDataToContext))) 
                    {
                        // btnContext and picDataToContext both get the "save as" item; after that
                        // btnContext adds category creation and picDataToContext adds
                        // retransformation.
                        pmUlozitJako.Visible = true;
                        if ((sender as ContextMenuStrip).SourceControl.Equals(btnContext))
                        {
                            pmmiCreateCategorizedContext.Visible = true;
                        }
                        else 
                        {
                            pmmiRetransform.Visible = true;
                        }


                    }
                    else
                        if ((sender as ContextMenuStrip).SourceControl.Equals(btnDataSource))
                        {
                            pmmiChangeDataSource.Visible = true;
                            pmmiOpendsWizzard.Visible = true;
                        }
                        else
                            if ((sender as ContextMenuStrip).SourceControl.Equals(btnShowCategorizedContext))
                            {
                                pmmiCreateCategorizedContext.Visible = true;
                                // Deactivation and "save as" are offered only while the category
                                // manager reports an active definition. Creating a categorized
                                // context is offered in every case.
                                pmmiDeactivateCategorized.Visible = BussinesManager.Instance().CurrentProject.CategoryManager.IsActiveDefinition;
                                pmUlozitJako.Visible = BussinesManager.Instance().CurrentProject.CategoryManager.IsActiveDefinition;
                            }
                            else
                                if ((sender as ContextMenuStrip).SourceControl.Equals(rtfStatus))
                                {
                                    cmmiClearLog.Visible = true;
                                }
                                else
                                    if ((sender as ContextMenuStrip).SourceControl.Equals(btnSelectStressers))
                                    {
                                        micmRemoveAssignedStressers.Visible = true;
                                    }
                                    else
                                    {
                                        if ((sender as ContextMenuStrip).SourceControl.Equals(btnConstrains))
                                        {
                                            // btnConstrains gets both the disable and the remove
                                            // items, which are handled by
                                            // pmmiDisableConstrains_Click and
                                            // pmmiRemoveConstrains_Click.
                                            pmmiDisableConstrains.Visible = true;
                                            pmmiRemoveConstrains.Visible = true;
                                        }
                                        else
                                            if ((sender as ContextMenuStrip).SourceControl.Equals(btnNavigation))
                                            {
                                            }
                                            else
                                            {
                                                // Any other source control cancels the opening, so
                                                // the menu does not appear at all.
                                                e.Cancel = true;
                                            }
                                    }
        }

        private void navigationConstrainsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenConstrains(this);
        }

        /// <summary>
        /// This handler and pmmiChangeDataSource_Click both call ChangeDataSourceLocation.
        /// </summary>
        private void cangeDatasourceOfProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeDataSourceLocation();
        }

        private void miSaveTransformedData_Click(object sender, EventArgs e)
        {
            SaveTransformedDataTo();
        }

        private void navigationSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // cols stays null when the project has no data provider or no imported data, and
            // EfmParamNavigator.ShowVisualizerParams receives that null. Otherwise it receives the
            // imported table's columns, copied into a list in column order.
            List<DataColumn> cols = null;
            ProjectClass project = BussinesManager.Instance().CurrentProject;
            if (project.DataProvider != null && project.DataProvider.ImportedData != null)
            {
                cols = new List<DataColumn>();
                foreach (DataColumn col in project.DataProvider.ImportedData.Columns)
                {
                    cols.Add(col);
                }
            }
            DialogResult result = EfmParamNavigator.ShowVisualizerParams(this, cols);
        }

        /// <summary>
        /// Show help for form
        /// </summary>
        private void tbbtnHelpContext_Click(object sender, EventArgs e)
        {
            // The toolbar button and the menu item below open the same help file, taken from
            // helpProvider.HelpNamespace.
            Help.ShowHelp(this, helpProvider.HelpNamespace);
        }

        private void helpContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, helpProvider.HelpNamespace);
        }

        private void miApplicationSettings_Click(object sender, EventArgs e)
        {
            EfmApplicationSettings.ShowSettings(this);

        }

        private void pmmiOpendsWizzard_Click(object sender, EventArgs e)
        {
            DataSourceMetod();

        }

        private void pmmiChangeDataSource_Click(object sender, EventArgs e)
        {
            ChangeDataSourceLocation();
        }

        private void fmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Parameters are written to the configuration after the form has closed, whichever way
            // it was closed.
            SaveParamsToConfig();

        }

        private void miAssignResidualLattice_Click(object sender, EventArgs e)
        {
            ShowAssignedResidualLattice();

        }

        private void pmRemoveResidualLattice_Click(object sender, EventArgs e)
        {
            // The handler does nothing when the project has no active residual lattice.
            if (BussinesManager.Instance().CurrentProject.ActiveResidualLattice == null)
                return;
            // hasContext is true on every path through the two checks below, so the confirmation
            // is always asked once an active lattice exists.
            bool hasContext = true;


            if (BussinesManager.Instance().CurrentProject.ContextNormal == null)
            {
                hasContext = true;
            }

            if (BussinesManager.Instance().CurrentProject.ContextExtractor == null)
            {
                hasContext = true;
            }


            if (hasContext)
            {
                DialogResult result = MessageBox.Show(this, "Do you want remove residual lattice from the project\nWhith residual lattice will be removed assigned stressers too", "Residual lattice", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    MainHelper.UpdateStateLog(rtfStatus, "Residual lattice was removed from the project", MessageStateEnum.Done);
                    if (BussinesManager.Instance().CurrentProject.StresserNormalX != null || BussinesManager.Instance().CurrentProject.StresserNormalY != null)
                    {
                        MainHelper.UpdateStateLog(rtfStatus, "Assigned stressers was removed from the project", MessageStateEnum.Done);
                    }
                    // The normal stressers and the normal residual lattice are cleared together.
                    // Both buttons are then disabled, because neither a lattice nor stressers are
                    // left to work with.
                    BussinesManager.Instance().CurrentProject.StresserNormalX = null;
                    BussinesManager.Instance().CurrentProject.StresserNormalY = null;
                    BussinesManager.Instance().CurrentProject.ResidualNormal = null;
                    btnResidualLattice.Enabled = false;
                    btnSelectStressers.Enabled = false;
                    ShowProjectState();
                }
            }

        }

        private void btnSelectStressers_Click(object sender, EventArgs e)
        {
            AssignStressers(this);

        }

        private void miAssignStresser_Click(object sender, EventArgs e)
        {
            AssignStressers(this);

        }

        private void micmRemoveAssignedStressers_Click(object sender, EventArgs e)
        {
            // Like lattice removal, this does nothing without an active residual lattice. It
            // clears the StresserX/StresserY pair, not the normal pair cleared by lattice removal.
            if (BussinesManager.Instance().CurrentProject.ActiveResidualLattice == null)
                return;

            DialogResult result = MessageBox.Show(this, "Do you want clear assigned stressers from project", "Project", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                MainHelper.UpdateStateLog(rtfStatus, "Assigned stressers was removed from the project", MessageStateEnum.Done);
                BussinesManager.Instance().CurrentProject.StresserX = null;
                BussinesManager.Instance().CurrentProject.StresserY = null;
                btnSelectStressers.Enabled = false;
            }
        }

        /// <summary>
        /// Assign stresser
        /// </summary>
        private void tbbtnAssignStresser_Click(object sender, EventArgs e)
        {
            AssignStressers(this);

        }

        /// <summary>
        /// Copies the project's current StresserX and StresserY into the two out parameters.
        /// </summary>
        private void GetActiveStressers(out Stresser stresserX, out Stresser stresserY)
        {
            stresserX = BussinesManager.Instance().CurrentProject.StresserX;
            stresserY = BussinesManager.Instance().CurrentProject.StresserY;
        }

        /// <summary>
        /// Assigne stressers from project
        /// </summary>
        /// <param name="owner">owner form for dialog</param>
        private DialogResult AssignStressers(Form owner)
        {

            Stresser stresserX = BussinesManager.Instance().CurrentProject.StresserX;
            Stresser stresserY = BussinesManager.Instance().CurrentProject.StresserY;
            List<Stresser> stressers = null;

            if (BussinesManager.Instance().CurrentProject.ActiveResidualLattice != null)
            {
                stressers = BussinesManager.Instance().CurrentProject.ActiveResidualLattice.Stressers;
            }

            // Without an active residual lattice, or when its Stressers list is null, no dialog
            // opens and Cancel is returned.
            if (stressers == null)
                return DialogResult.Cancel;


            // The dialog gets local copies by ref, so the project keeps its old pair until OK is
            // confirmed. Cancel leaves the project, the favorites and the log unchanged.
            DialogResult result = EfmAssignStressers.AssignStressers(owner, BussinesManager.Instance().CurrentProject.ActiveResidualLattice, ref stresserX, ref stresserY);
            if (result == DialogResult.OK)
            {
                // Favorites are emptied before the new pair is stored.
                BussinesManager.Instance().EmptyFavorites();

                BussinesManager.Instance().CurrentProject.StresserX = stresserX;
                BussinesManager.Instance().CurrentProject.StresserY = stresserY;
                string stresserType = string.Empty;

                MainHelper.UpdateStateLog(rtfStatus, "Stressers changes", MessageStateEnum.Done);

                // Both stressers being null after OK counts as removal: the button is disabled and
                // OK is returned without the per-axis lines.
                if (stresserX == null && stresserY == null)
                {
                    MainHelper.UpdateStateLog(rtfStatus, "Stressers was remowed from the project", MessageStateEnum.Normal);
                    this.btnSelectStressers.Enabled = false;
                    return result;
                }
                // The type suffix is chosen from Which: Stresser_I gives " - Identity", Stresser_G
                // gives " - Globalization", and any other value gives " - User defined". For
                // example, an objects stresser named S1 of type Stresser_G is logged as "Objects
                // stresser (S1 - Globalization) was assigned to the project".
                if (stresserX != null)
                {
                    if (stresserX.Which == StresserTypeEnum.Stresser_I)
                    {
                        stresserType = " - Identity";
                    }
                    else
                    {
                        if (stresserX.Which == StresserTypeEnum.Stresser_G)
                        {
                            stresserType = " - Globalization";
                        }
                        else
                        {
                            stresserType = " - User defined";
                        }
                    }
                    MainHelper.UpdateStateLog(rtfStatus, string.Format("Objects stresser ({0}) was assigned to the project", stresserX.Name + stresserType), MessageStateEnum.Normal);

                    // The button is enabled as soon as either stresser is set. With X null and Y
                    // set, the Y branch enables it.
                    this.btnSelectStressers.Enabled = true;
                }
                else
                {
                    MainHelper.UpdateStateLog(rtfStatus, "Objects stresser is not assigned to the project", MessageStateEnum.Normal);

                }

                if (stresserY != null)
                {
                    // stresserType is assigned again in every branch here, so the suffix picked
                    // for X is never reused for Y.
                    if (stresserY.Which == StresserTypeEnum.Stresser_I)
                    {
                        stresserType = " - Identity";
                    }
                    else
                    {
                        if (stresserY.Which == StresserTypeEnum.Stresser_G)
                        {
                            stresserType = " - Globalization";
                        }
                        else
                        {
                            stresserType = " - User defined";
                        }
                    }
                    MainHelper.UpdateStateLog(rtfStatus, string.Format("Attributes stresser ({0}) was assigned to the project", stresserY.Name + stresserType), MessageStateEnum.Normal);
                    this.btnSelectStressers.Enabled = true;
                }
                else
                {
                    MainHelper.UpdateStateLog(rtfStatus, "Attributes stresser is not assigned to the project", MessageStateEnum.Normal);

                }
            }
            return result;
        }
 
        /// <summary>
        /// Open navigation constrains
        /// </summary>
        /// <param name="owner">Owner for this form</param>
        private DialogResult OpenConstrains(Form owner)
        {
            // The dialog edits a clone of the constrain list and the last used folder, so Cancel
            // leaves both the project list and SharedParams.ConstrainsPath unchanged.
            string startup = SharedParams.ConstrainsPath;
            List<LANRERIA.Navigation.BaseClass.LConstrains> constrains = BussinesManager.Instance().CurrentProject.ConstrainManager.ItemsClone();

            DialogResult result = EfmSelectConstrains.ShowConstrainsDialog(owner, ref startup, SharedParams.ConstrainsExt, constrains);
            if (result == DialogResult.OK)
            {
                // On OK, favorites are emptied, the edited list replaces the manager's list, and
                // the folder chosen in the dialog becomes the new starting folder.
                BussinesManager.Instance().EmptyFavorites();

                BussinesManager.Instance().CurrentProject.ConstrainManager.ConstrainsList = constrains;
                SharedParams.ConstrainsPath = startup;
                // btnConstrains is enabled only when at least one constrain is assigned. An empty
                // list disables it and writes no log lines.
                if (BussinesManager.Instance().CurrentProject.ConstrainManager.ConstrainsList.Count > 0)
                {
                    this.btnConstrains.Enabled = true;
                    MainHelper.UpdateStateLog(rtfStatus, "Assign constrains to project", MessageStateEnum.Done);
                    // Two counts are logged: the total number of assigned constrains, and the
                    // ActiveConstrains value reported by the manager.
                    MainHelper.UpdateStateLog(rtfStatus, string.Format("Assigned {0} constrains to the project", constrains.Count), MessageStateEnum.Normal);
                    MainHelper.UpdateStateLog(rtfStatus, string.Format("Active {0} constrains", BussinesManager.Instance().CurrentProject.ConstrainManager.ActiveConstrains), MessageStateEnum.Normal);
                }
                else
                {
                    this.btnConstrains.Enabled = false;
                }
            }

            return result;

        }

        private void pmmiDisableConstrains_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "Do you want disable active constrains from project", "Constrains", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // Disabling keeps the list and calls DeactiveConstrains on the manager. Removal,
                // in the next handler, clears the list itself.
                BussinesManager.Instance().CurrentProject.ConstrainManager.DeactiveConstrains();
                MainHelper.UpdateStateLog(rtfStatus, "Constrains", MessageStateEnum.Done);
                MainHelper.UpdateStateLog(rtfStatus, "Constrains was deactivated in the project", MessageStateEnum.Normal);
                ShowProjectState();
            }
        }

        private void pmmiRemoveConstrains_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "Do you want delete assigned constrains from project", "Constrains", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // The manager's list is cleared in place. btnConstrains is not changed here.
                BussinesManager.Instance().CurrentProject.ConstrainManager.ConstrainsList.Clear();
                MainHelper.UpdateStateLog(rtfStatus, "Constrains", MessageStateEnum.Done);
                MainHelper.UpdateStateLog(rtfStatus, "Constrains was removed from project", MessageStateEnum.Normal);
                ShowProjectState();
            }
        }

        private void cmmiClearLog_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "Do you want process state log", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // Only the visible log text is cleared, and only after the user confirms.
                rtfStatus.Clear();
            }
        }

        private void miOpenContext_Click(object sender, EventArgs e)
        {
            // The menu item, the toolbar button and the context menu item all call
            // OpenContextFromFile.
            OpenContextFromFile();
        }

        private void tbbtnOpenContext_Click(object sender, EventArgs e)
        {
            OpenContextFromFile();
        }

        private void pmmiOpenContext_Click(object sender, EventArgs e)
        {
            OpenContextFromFile();
        }

        /// <summary>
        /// Replaces the current project with one built from a context XML file. The user is asked
        /// first because the existing project is discarded.
        /// </summary>
        private void OpenContextFromFile()
        {
            DialogResult result = MessageBox.Show(this, "Do you want open context form xml file.\nThe current project will be inicialized.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                Context context = null;
                ResidualLattice res = null;

                // The file dialog starts in the executable's folder, and its file name is reset so
                // a name from a previous use is not offered again.
                openFileDialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                openFileDialog.FileName = "";
                openFileDialog.Title = "Open Context in XML file";
                openFileDialog.DefaultExt = "*.xml";
                openFileDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The whole file is read into one string, and that same text is parsed twice:
                    // first as a residual lattice and then as a context.
                    StreamReader reader = new StreamReader(openFileDialog.FileName);
                    string xml = reader.ReadToEnd();
                    reader.Close();
                    reader.Dispose();
                    try
                    {
                        // A lattice parse failure is reported but tolerated: res becomes null and
                        // loading continues without a lattice.
                        res = ResidualLattice.CreateFromXML(xml);
                    }
                    catch
                    {
                        MessageBox.Show(this, "Error creating residuallattice from xml file", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        res = null;
                    }
                    try
                    {
                        // The context is built with res, which may be null. A failure here is
                        // reported and the method returns before the current project is touched,
                        // so a bad file leaves the old project in place.
                        context = Context.CreateFromXML(xml, res);
                    }
                    catch
                    {
                        MessageBox.Show(this, "Error creating context from xml file", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }


                    this.rbContextFull.Checked = true;
                    // Only after both parses is a fresh ProjectClass installed, stamped with the
                    // current time and named "New project". The log is also cleared and the state
                    // set to Empty.
                    BussinesManager.Instance().CurrentProject = new ProjectClass();
                    BussinesManager.Instance().CurrentProject.Created = DateTime.Now;
                    SharedParams.ProjectFileName = "New project";
                    rtfStatus.Clear();
                    MainHelper.UpdateStateLog(rtfStatus, "New project was succesfully created", MessageStateEnum.Done);
                    m_ProjectState = ProjectStateEnum.Empty;
                    // ShowProjectState runs here for the emptied project and again at the end,
                    // after the lattice and context are assigned.
                    ShowProjectState();

                    UpdateStatusBar();
                    SetupButtonsForContext();

                    // The lattice and btnResidualLattice are set only when lattice parsing
                    // succeeded. The context is always stored as ContextNormal and btnContext is
                    // enabled.
                    if (res != null)
                    {
                        BussinesManager.Instance().CurrentProject.ResidualNormal = res;
                        btnResidualLattice.Enabled = true;
                    }

                    BussinesManager.Instance().CurrentProject.ContextNormal = context;
                    this.btnContext.Enabled = true;

                    WriteProjectInfoAfterLoad();
                    ShowProjectState();

                }
            }

        }

        private void pmmiCreateCategorizedContext_Click(object sender, EventArgs e)
        {
            CreateCategorizedContext();
        }

        /// <summary>
        /// Lets the user define categories over the normal context, then builds the categorized
        /// context and its lattice. The context menu, the toolbar, the main menu and button1 all
        /// call this method.
        /// </summary>
        private void CreateCategorizedContext()
        {
            // The existing manager's source context is pointed at ContextNormal before it is
            // cloned, so the clone starts from the current normal context.
            BussinesManager.Instance().CurrentProject.CategoryManager.SourceContext = BussinesManager.Instance().CurrentProject.ContextNormal;
            CategorizedContextManager cm = null;
            if (BussinesManager.Instance().CurrentProject.CategoryManager != null)
            {
                cm = BussinesManager.Instance().CurrentProject.CategoryManager.Clone();
            }
            else
            {
                cm = new CategorizedContextManager();
                cm.SourceContext = BussinesManager.Instance().CurrentProject.ContextNormal;
                cm.SrcContextLattice = BussinesManager.Instance().CurrentProject.ResidualNormal;

            }

            DialogResult result = EfmCategorizedContext.ShowCategoryDefinition(this, ref cm);
            if (result == DialogResult.OK)
            {
                // On OK the edited manager replaces the project's manager before the context is
                // built from it.
                BussinesManager.Instance().CurrentProject.CategoryManager = cm;
                Cursor oldCursor = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                EfmWaitWindow dlgWait = new EfmWaitWindow();
                try
                {
                    dlgWait.Show(this);
                    dlgWait.BringToFront();
                    dlgWait.TopMost = true;
                    dlgWait.Refresh();
                    // DoEvents lets the wait window paint before CreateContext runs on the same
                    // thread.
                    Application.DoEvents();
                    // The data map is cleared before CreateContext fills it, so entries from an
                    // earlier categorization do not remain. The manager's Lattice and
                    // ActiveContext then become the project's categorized lattice and context.
                    BussinesManager.Instance().CurrentProject.CategorizedContextDataMap.Clear();
                    BussinesManager.Instance().CurrentProject.CategoryManager.CreateContext(BussinesManager.Instance().CurrentProject.CategorizedContextDataMap);
                    BussinesManager.Instance().CurrentProject.ResidualCategorized = BussinesManager.Instance().CurrentProject.CategoryManager.Lattice;
                    BussinesManager.Instance().CurrentProject.ContextCategorized = BussinesManager.Instance().CurrentProject.CategoryManager.ActiveContext;
                }
                finally
                {
                    // The finally block restores the cursor and closes the wait window even when
                    // context creation throws.
                    this.Cursor = oldCursor;
                    dlgWait.Close();
                    dlgWait.Dispose();
                }

                // The summary is logged only when an active context was produced. It gives the
                // definition name, the truth value count and the object count, then one line per
                // created category object.
                if (BussinesManager.Instance().CurrentProject.CategoryManager.ActiveContext != null)
                {
                    CategorizedContextManager cat = BussinesManager.Instance().CurrentProject.CategoryManager;

                    MainHelper.UpdateStateLog(rtfStatus, "Categorized fuzzy context", MessageStateEnum.Done);
                    MainHelper.UpdateStateLog(rtfStatus, string.Format("Category definition name {0}", cat.SelectedDef.CategoryName), MessageStateEnum.Normal);
                    MainHelper.UpdateStateLog(rtfStatus, string.Format("Category truth values count {0}", cat.Lattice.AssignedTruthValues.ValuesCount), MessageStateEnum.Normal);
                    MainHelper.UpdateStateLog(rtfStatus, string.Format("Created value categories count {0}", cat.ActiveContext.CObjects.Count), MessageStateEnum.Normal);

                    foreach (ContextObject obj in cat.ActiveContext.CObjects)
                    {
                        MainHelper.UpdateStateLog(rtfStatus, string.Format("Created category: {0}", obj.Name), MessageStateEnum.Normal);
                    }
                }
            }
            // ShowProjectState runs on every path, including a cancelled dialog.
            ShowProjectState();
        }

        /// <summary>
        /// Shared handler for the two context radio buttons. Work is done only when the sender is
        /// the button that is now checked, so the button that has just become unchecked changes
        /// nothing in either branch.
        /// </summary>
        private void ContextSmerChanged(object sender, EventArgs e)
        {
            if (rbContextFull.Checked)
            {
                if (sender.Equals(rbContextFull))
                {
                    picBoxSmer.Image = global::LatticeNavigator.Properties.Resources.VyberPokracRovne;
                    // The full context uses the "straight" arrow image at (469, 181) and hides
                    // picBoxSmerDole. The categorized branch moves the arrow to (460, 181),
                    // switches it to the "down" image and shows picBoxSmerDole.
                    this.picBoxSmer.Location = new System.Drawing.Point(469, 181);
                    this.picBoxSmerDole.Visible = false;
                    // ActiveCategorizedContext is written before the project's ActiveContext is
                    // read into m_Context.
                    BussinesManager.Instance().CurrentProject.ActiveCategorizedContext = false;
                    m_Context = BussinesManager.Instance().CurrentProject.ActiveContext;

                    MainHelper.UpdateStateLog(rtfStatus, "Active context is scaled context", MessageStateEnum.Done);
                    ShowProjectState();
                }
            }
            else
            {
                if (sender.Equals(rbContextCategory))
                {
                    this.picBoxSmer.Location = new System.Drawing.Point(460, 181);
                    picBoxSmer.Image = global::LatticeNavigator.Properties.Resources.VyberPokracDole;
                    this.picBoxSmerDole.Visible = true;
                    BussinesManager.Instance().CurrentProject.ActiveCategorizedContext = true;
                    m_Context = BussinesManager.Instance().CurrentProject.ActiveContext;

                    MainHelper.UpdateStateLog(rtfStatus, "Active context is categorized fuzzy context", MessageStateEnum.Done);
                    ShowProjectState();
                }
            }
            // Favorites are emptied on every call outside project loading, including the call
            // raised by the button that became unchecked.
            if (!m_ProjectLoading)
            {
                BussinesManager.Instance().EmptyFavorites();
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Without an active category definition the button starts the definition flow. With
            // one, it shows the active categorized context as a table.
            if (!BussinesManager.Instance().CurrentProject.CategoryManager.IsActiveDefinition)
            {
                CreateCategorizedContext();
            }
            else
            {
                System.Data.DataTable table = BussinesManager.Instance().CurrentProject.CategoryManager.ActiveContext.GetTableContext();
                EfmProjectData.ExecuteShowData(this, table, "Active categorized fuzzy context", this.Text);
            }
        }

        private void tbBtnDefineCategories_Click(object sender, EventArgs e)
        {
            CreateCategorizedContext();
        }

        private void miDefineCategories_Click(object sender, EventArgs e)
        {
            CreateCategorizedContext();

        }

        private void pmmiDeactivateCategorized_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "Do you want disable categorized context.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // After the category is deactivated, the full context is checked and the
                // categorized radio button is disabled, so the categorized context cannot be
                // picked until categories are defined again.
                BussinesManager.Instance().CurrentProject.CategoryManager.DeactivateSelectedCategory();
                this.rbContextFull.Checked = true;
                this.rbContextCategory.Enabled = false;
                ShowProjectState();
            }
        }

        /// <summary>
        /// The toolbar button and miSaveTransformedData both call SaveTransformedDataTo.
        /// </summary>
        private void tbBtnSaveTransfData_Click(object sender, EventArgs e)
        {
            SaveTransformedDataTo();
        }

        private void tbBtnSaveContextSchema_Click(object sender, EventArgs e)
        {
            SaveContextUpol();
        }

        private void pmmiScalingSourceData_Click(object sender, EventArgs e)
        {
            // The scaling context menu item calls AssignScalesMetod.
            AssignScalesMetod();
        }

        private void pmmiRetransform_Click(object sender, EventArgs e)
        {
            // After confirmation, the source data is imported again under a wait cursor while a
            // wait window is shown.
            DialogResult result = MessageBox.Show(this, "Do you recreate transformed data", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // Here the cursor is changed through Cursor.Current, whereas
                // CreateCategorizedContext changes the form's Cursor property.
                Cursor oldCursor = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                EfmWaitWindow dlgW = null;
                try
                {
                    dlgW = new EfmWaitWindow();
                    dlgW.BringToFront();
                    dlgW.TopMost = true;
                    dlgW.Refresh();
                    Application.DoEvents();
                    dlgW.Show(this);
                    ImportDataFromSource();
                }
                finally
                {
                    // The finally block closes the wait window and restores the cursor even if
                    // ImportDataFromSource throws.
                    dlgW.Close();
                    System.Windows.Forms.Cursor.Current = oldCursor;
                }
            }
        }

        private void miConstraintsEditor_Click(object sender, EventArgs e)
        {
            // The constraints editor menu item calls CallExternalEditor.
            CallExternalEditor();
        }



        #endregion events
    }
}
