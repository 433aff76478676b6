/*
 * Saves and opens project files for the main form, writes a summary of the loaded project into the
 * status log, rebuilds the context from the data source and reimports raw data with a progress
 * bar. Menu and toolbar handlers forward to shared methods, and all project work goes through the
 * BussinesManager.Instance() singleton and its CurrentProject. Saving and opening both keep
 * m_OldProjects at no more than 10 entries, set SharedParams.ProjectFileName only after success,
 * and restore the cursor in a finally block. Opening then derives m_ProjectState from what the
 * project holds before the log summary, state display and buttons are refreshed. Recreating the
 * context can reimport data first, reporting progress through UpdateProgressBar, and then rebuilds
 * the context and rewrites the summary.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using LANRERIA.CommonClasses;
using LANRERIA.BussinesLayer.Managers;
using LANRERIA.ContextClasses;
using LANRERIA.DataExtractor.DataProviders;
using LANRERIA.ResidualLatticeNS;
using LANRERIA.ResidualLatticeNS.Operations;
using LANRERIA.TruthValues;
using LatticeNavigator.Forms;
using LatticeNavigator.Helper;

namespace LatticeNavigator.Forms
{
	public partial class fmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Saves project 
		/// </summary>
		private void miFileSave_Click(object sender, System.EventArgs e)
		{
			// The menu item and the toolbar button share this method, so both ask the same
			// confirmation question.
			SaveProjectMetod();
		}

		/// <summary>
		/// Save current project
		/// </summary>
		private void SaveProjectMetod()
		{
			// Answering No skips the dialog and the save entirely, but the status bar is still
			// refreshed at the end.
			if (DialogResult.Yes == MessageBox.Show("Do you want save current project", "Save project", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
			{
				this.saveFileDialog.InitialDirectory = SharedParams.ProjectPath;
				this.saveFileDialog.DefaultExt = "*" + SharedParams.ProjectExt;
				this.saveFileDialog.Title = "Save project";
				this.saveFileDialog.Filter = String.Format("Project files(*{0})|*{0}|XML soubory (*.xml)|*.xml|All files (*.*)|*.*", SharedParams.ProjectExt);
				// The dialog starts in the project folder with a preset name; the filter lists
				// project files first, so that is the default choice.
				this.saveFileDialog.FileName = String.Format("Project");

				if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
				{

					// The form is repainted and pending messages are pumped so that the area under
					// the closed dialog is redrawn before the synchronous save blocks the UI
					// thread.
					this.Refresh();
					System.Windows.Forms.Application.DoEvents();

					// The previous cursor is kept so that the finally block can restore it even if
					// SaveProject throws.
					System.Windows.Forms.Cursor cur = System.Windows.Forms.Cursor.Current;

					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
					try
					{
						// If saving throws, the exception propagates after the cursor is restored,
						// and the log entry, the file name update and the message box are all
						// skipped.
						BussinesManager.Instance().SaveProject(this.saveFileDialog.FileName);
						// Recent list rule: a path already present is not added again, and a full
						// list of 10 drops its last entry before appending. Example: with 10
						// entries, RemoveAt(9) and then Add leave 10 entries, with the new path at
						// index 9.
						if (!this.m_OldProjects.Contains(this.saveFileDialog.FileName))
						{
							if (this.m_OldProjects.Count < 10)
							{
								this.m_OldProjects.Add(this.saveFileDialog.FileName);
							}
							else
							{
								this.m_OldProjects.RemoveAt(this.m_OldProjects.Count - 1);
								this.m_OldProjects.Add(this.saveFileDialog.FileName);
							}
						}

					}
					finally
					{
						System.Windows.Forms.Cursor.Current = cur;
					}

					MainHelper.UpdateStateLog(this.rtfStatus, "Project saved as " + this.saveFileDialog.FileName, MessageStateEnum.Done);
					// The project file name changes only after a save that completed without an
					// exception.
					SharedParams.ProjectFileName = this.saveFileDialog.FileName;

					MessageBox.Show(this, "Project was saved as:\n" + this.saveFileDialog.FileName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			
			// This runs whether or not the user confirmed the save.
			this.UpdateStatusBar();
		}

		private void tbbtnNew_Click(object sender, EventArgs e)
		{
			NewProjectMetod();
		}

		private void tbbtnSaveProject_Click(object sender, System.EventArgs e)
		{
			SaveProjectMetod();
		}

		private void tbbtnSaveContext_Click(object sender, System.EventArgs e)
		{
			SaveContextMetod();
		}

		private void tbbtnDataSource_Click(object sender, System.EventArgs e)
		{
			this.DataSourceMetod();
		}
		private void tbbtnScale_Click(object sender, System.EventArgs e)
		{
			AssignScalesMetod();
		}
		/// <summary>
		/// Passes false, whereas RecreateContext passes true to the same method.
		/// </summary>
		private void tbbtnCreateContext_Click(object sender, System.EventArgs e)
		{
			CreateContextMetod(false);
		}
		/// <summary>
		/// Show open project dialog
		/// </summary>
		private void OpenProjectMetod()
		{
			this.openFileDialog.InitialDirectory = SharedParams.ProjectPath;
			// The name is cleared so that the dialog does not preselect the previously chosen
			// file.
			this.openFileDialog.FileName = "";
			this.openFileDialog.Title = "Open project";
			this.openFileDialog.DefaultExt = "*" + SharedParams.ProjectExt;
			this.openFileDialog.Filter = String.Format("Project files(*{0})|*{0}|XML soubory (*.xml)|*.xml|All files (*.*)|*.*", SharedParams.ProjectExt);
			if (this.openFileDialog.ShowDialog() == DialogResult.OK)
			{				
				//read the files from disk
				OpenProjectFromFilename(this.openFileDialog.FileName);
			}
		}

		/// <summary>
		/// Open project from file name
		/// </summary>
		/// <param name="fileName">Open project which name is in fileName</param>
		private void OpenProjectFromFilename(string fileName)
		{

			// A missing file is reported and the method returns before m_ProjectLoading is
			// touched.
			if (!System.IO.File.Exists(fileName))
			{
				DialogResult r = MessageBox.Show(this, "Selected file not exists:\n" + fileName, "Open project",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}



			// The flag stays true while the radio buttons and project state change below, and the
			// outer finally clears it even if reading the file throws.
			this.m_ProjectLoading = true;
			try
			{

				// The log is cleared so that the summary written later covers only this project.
				this.rtfStatus.Clear();

				this.Refresh();
				System.Windows.Forms.Application.DoEvents();

				System.Windows.Forms.Cursor cur = System.Windows.Forms.Cursor.Current;

				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				try
				{
					// load project
					this.rbContextFull.Checked = true;

					BussinesManager.Instance().ReadProjectFromFile(fileName);

					// The full-context radio button was checked before reading as the default; it
					// switches to the category button only when the loaded project's active
					// context is the categorized one.
					if (BussinesManager.Instance().CurrentProject.ActiveCategorizedContext) this.rbContextCategory.Checked = true;

					// The loaded active context is cached in the form field and may be null.
					this.m_Context = BussinesManager.Instance().CurrentProject.ActiveContext;

					// Same recent-list rule as in saving: no duplicates, and at most 10 entries,
					// with the last one replaced when the list is full.
					if (!this.m_OldProjects.Contains(fileName))
					{
						if (this.m_OldProjects.Count < 10)
						{
							this.m_OldProjects.Add(fileName);
						}
						else
						{
							this.m_OldProjects.RemoveAt(this.m_OldProjects.Count - 1);
							this.m_OldProjects.Add(fileName);
						}
					}

				}
				finally
				{
					System.Windows.Forms.Cursor.Current = cur;
				}

				// These steps run only if ReadProjectFromFile returned normally; an exception
				// skips them and leaves the loading flag reset.
				MainHelper.UpdateStateLog(this.rtfStatus, "Project loaded " + fileName, MessageStateEnum.Done);

				MessageBox.Show(this, "Project was loaded:\n" + fileName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

				//set project file name
				SharedParams.ProjectFileName = fileName;


				// set project state
				this.m_ProjectState = ProjectStateEnum.Empty;
				// The checks run in stage order and each later one overwrites the earlier ones, so
				// the furthest stage with content wins. Example: a provider with import columns
				// and an extractor with context columns, but a context with no attributes, gives
				// Scaling. With none of the three, the state stays Empty.
				if (BussinesManager.Instance().CurrentProject.DataProvider != null)
					if (BussinesManager.Instance().CurrentProject.DataProvider.ImportColumns.Count > 0)
					{
						this.m_ProjectState = ProjectStateEnum.DataSource;
					}

				if (BussinesManager.Instance().CurrentProject.ContextExtractor != null)
					if (BussinesManager.Instance().CurrentProject.ContextExtractor.ContextColumns.Count > 0)
					{
						this.m_ProjectState = ProjectStateEnum.Scaling;
					}

				if (BussinesManager.Instance().CurrentProject.ActiveContext != null)
					if (BussinesManager.Instance().CurrentProject.ActiveContext.CAtributes.Count > 0)
					{
						this.m_ProjectState = ProjectStateEnum.Context;
					}

				//write info to console
				WriteProjectInfoAfterLoad();

				// show project state
				ShowProjectState();

				// show contexts button
				this.SetupButtonsForContext();


				//update statuts bar
				UpdateStatusBar();

			}
			finally
			{
				// Cleared here so that a failed load never leaves the form marked as loading.
				this.m_ProjectLoading = false;
			}
		}


		/// <summary>
		/// Open project
		/// </summary>
		private void miFileOpen_Click(object sender, System.EventArgs e)
		{
			// The open menu item and the open toolbar button both go through the same dialog
			// method.
			OpenProjectMetod();
		}

		private void tbbtnOpenProject_Click(object sender, System.EventArgs e)
		{
			OpenProjectMetod();
		}

		/// <summary>
		/// Show all information about project to the console
		/// </summary>
		private void WriteProjectInfoAfterLoad()
		{
			//data source ***
			if (BussinesManager.Instance().CurrentProject.DataProvider != null)
				if (BussinesManager.Instance().CurrentProject.DataProvider.ImportColumns.Count > 0)
				{
					// Each section is written only when its part of the project exists and has
					// content: a Done-level header followed by Normal-level detail lines.
					MainHelper.UpdateStateLog(this.rtfStatus, "Data source:", MessageStateEnum.Done);

					MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Data provider: {0}", BussinesManager.Instance().CurrentProject.DataProvider.ToString()), MessageStateEnum.Normal);
					MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Data source: {0}", BussinesManager.Instance().CurrentProject.DataProvider.SourceInfo()), MessageStateEnum.Normal);
					MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Data columns count: {0}", BussinesManager.Instance().CurrentProject.DataProvider.ImportedData.Columns.Count), MessageStateEnum.Normal);
					MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Data row count: {0}", BussinesManager.Instance().CurrentProject.DataProvider.ImportedData.Rows.Count), MessageStateEnum.Normal);
				}

			// written residual lattice
			if (BussinesManager.Instance().CurrentProject.ActiveResidualLattice != null)
				if (BussinesManager.Instance().CurrentProject.ActiveResidualLattice.AssignedTruthValues.ValuesCount > 0)
				{
					// A lattice is reported only when it has at least one assigned truth value.
					ResidualLattice rl = BussinesManager.Instance().CurrentProject.ActiveResidualLattice;

					MainHelper.UpdateStateLog(this.rtfStatus, "Residual lattice assigned to the project", MessageStateEnum.Done);
					MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Truth values: {0}", rl.AssignedTruthValues.ToString()), MessageStateEnum.Normal);
					MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Operations: {0}", rl.OperationType.ToString()), MessageStateEnum.Normal);
				}
			
			// scales
			if (BussinesManager.Instance().CurrentProject.ContextExtractor != null)
				if (BussinesManager.Instance().CurrentProject.ContextExtractor.ContextColumns.Count > 0)
				{
					MainHelper.UpdateStateLog(this.rtfStatus, "Scaling created:", MessageStateEnum.Done);

					MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Scaling {0} columns", BussinesManager.Instance().CurrentProject.ContextExtractor.ContextColumns.Count), MessageStateEnum.Normal);
					// The Fuzzy flag picks the label; only fuzzy scaling also logs the truth value
					// range and each value on its own line.
					MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Scaling: {0}", BussinesManager.Instance().CurrentProject.ContextExtractor.Fuzzy ? "Fuzzy" : "Bivalent"), MessageStateEnum.Normal);

					if (BussinesManager.Instance().CurrentProject.ContextExtractor.Fuzzy)
					{
						// Logs the count together with the minimum and maximum truth values of the
						// extractor's group.
						MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Truth values ({0}) <{1} ; {2}>", BussinesManager.Instance().CurrentProject.ContextExtractor.TVGroup.ValuesCount,
							                                              BussinesManager.Instance().CurrentProject.ContextExtractor.TVGroup.GetMinTruthValue(),
							                                              BussinesManager.Instance().CurrentProject.ContextExtractor.TVGroup.GetMaxTruthValue()), MessageStateEnum.Normal);
						foreach (TruthValue tv in BussinesManager.Instance().CurrentProject.ContextExtractor.TVGroup.TruthValues)
						{
							MainHelper.UpdateStateLog(this.rtfStatus, String.Format("{0}", tv.ToString()), MessageStateEnum.Normal);
						}
					}

					// Whatever GetAllNewAtributes returns is written through its string form
					// inside the parentheses.
					MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Scale sttributes ({0})", BussinesManager.Instance().CurrentProject.ContextExtractor.GetAllNewAtributes()), MessageStateEnum.Normal);
				}

			// context
			if (BussinesManager.Instance().CurrentProject.ActiveContext != null)
				if (BussinesManager.Instance().CurrentProject.ActiveContext.CAtributes.Count > 0)
				{
					MainHelper.UpdateStateLog(this.rtfStatus, "Context created", MessageStateEnum.Done);

					// Logs the counts of attributes, objects and relations of the active context.
					MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Context attributes count ({0})", BussinesManager.Instance().CurrentProject.ActiveContext.CAtributes.Count), MessageStateEnum.Normal);
					MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Context object count ({0})", BussinesManager.Instance().CurrentProject.ActiveContext.CObjects.Count), MessageStateEnum.Normal);
					MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Context relation count ({0})", BussinesManager.Instance().CurrentProject.ActiveContext.CRelations.Count), MessageStateEnum.Normal);
				}
			
			// categorized context
			if (BussinesManager.Instance().CurrentProject.ActiveCategorizedContext)
			{
				// Exactly one of these two lines is written, based only on the categorized flag.
				MainHelper.UpdateStateLog(this.rtfStatus, "Active context fuzzy categorized context", MessageStateEnum.Done);
			}
			else
			{
				MainHelper.UpdateStateLog(this.rtfStatus, "Active context is scaled context", MessageStateEnum.Done);
			}


			CategorizedContextManager ccm = BussinesManager.Instance().CurrentProject.CategoryManager;
			// The categorized section needs both a category manager and its lattice; otherwise the
			// "not present" line is written.
			if (ccm != null && ccm.Lattice != null)
			{
				MainHelper.UpdateStateLog(this.rtfStatus, "Categorized fuzzy context", MessageStateEnum.Done);

				// A null selected definition gives an empty name, and a null active context gives
				// a count of 0 and no category lines.
				MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Category definition name {0}", ccm.SelectedDef == null ? String.Empty : ccm.SelectedDef.CategoryName), MessageStateEnum.Normal);
				MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Category truth values count {0}", ccm.Lattice == null ? 0 : ccm.Lattice.AssignedTruthValues.ValuesCount), MessageStateEnum.Normal);
				MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Created value categories count {0}", ccm.ActiveContext == null ? 0 : ccm.ActiveContext.CObjects.Count), MessageStateEnum.Normal);

				if (ccm.ActiveContext != null)
					foreach (ContextObject c in ccm.ActiveContext.CObjects)
					{
						MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Created category: {0}", c.Name), MessageStateEnum.Normal);
					}
			}
			else
			{
				MainHelper.UpdateStateLog(this.rtfStatus, "Categorized fuzzy context is not present in the project", MessageStateEnum.Done);
			}
			//constrains ***
			if (BussinesManager.Instance().CurrentProject.ConstrainManager.ConstrainsList.Count > 0)
			{
				// Logs the total number of constraints and the manager's active-constraint value;
				// an empty list gets a single line instead.
				int cc = BussinesManager.Instance().CurrentProject.ConstrainManager.ConstrainsList.Count;
				MainHelper.UpdateStateLog(this.rtfStatus, "Assigned constrains to project", MessageStateEnum.Done);
				MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Assigned {0} constrains to the project", cc), MessageStateEnum.Normal);
				MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Active {0} constrains", BussinesManager.Instance().CurrentProject.ConstrainManager.ActiveConstrains), MessageStateEnum.Normal);
			}
			else
			{
				MainHelper.UpdateStateLog(this.rtfStatus, "In project is not assigned constrains", MessageStateEnum.Done);
			}

			//stressers ***
			Stresser str = BussinesManager.Instance().CurrentProject.StresserX;
			Stresser str2 = BussinesManager.Instance().CurrentProject.StresserY;
			// The label is shared by both stressers, but each branch reassigns it, so the X
			// stresser's label never reaches the Y line.
			string whichstr = String.Empty;

			MainHelper.UpdateStateLog(this.rtfStatus, "Assigned stressers in the project", MessageStateEnum.Done);

			if (str != null)
			{
				// Stresser_I maps to Identity, Stresser_G maps to Globalization, and any other
				// type is labelled user defined.
				if (str.Which == StresserTypeEnum.Stresser_I)
					whichstr = " - Identity";
				else
					if (str.Which == StresserTypeEnum.Stresser_G)
					whichstr = " - Globalization";
				else
					whichstr = " - User defined";

				MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Objects stresser ({0}) assigned to the project", str.Name + whichstr), MessageStateEnum.Normal);

				// Either stresser being present enables the select-stressers button; nothing in
				// this method disables it.
				this.btnSelectStressers.Enabled = true;
			}
			else
			{
				MainHelper.UpdateStateLog(this.rtfStatus, "Objects stresser is not assigned to the project", MessageStateEnum.Normal);
			}
			if (str2 != null)
			{
				if (str2.Which == StresserTypeEnum.Stresser_I)
					whichstr = " - Identity";
				else
					if (str2.Which == StresserTypeEnum.Stresser_G)
					whichstr = " - Globalization";
				else
					whichstr = " - User defined";

				MainHelper.UpdateStateLog(this.rtfStatus, String.Format("Attributes stresser ({0}) assigned to the project", str2.Name + whichstr), MessageStateEnum.Normal);

				this.btnSelectStressers.Enabled = true;
			}
			else
			{
				MainHelper.UpdateStateLog(this.rtfStatus, "Attributes stresser is not assigned to the project", MessageStateEnum.Normal);
			}

		}

		private void btnCreateContext_Click(object sender, System.EventArgs e)
		{
			this.RecreateContext();
		}

		/// <summary>
		/// Recreate context from stored data
		/// </summary>
		private void RecreateContext()
		{
			// Declining the first question leaves favorites, data and context untouched.
			if (DialogResult.Yes == MessageBox.Show("Do you want recreate context from data source", "Lattice navigator", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
			{
				try
				{
					// Favorites are emptied before any reimport or rebuild, and they stay empty
					// even if a later step fails.
					BussinesManager.Instance().EmptyFavorites();

					//Reread source file?
					if (DialogResult.Yes == MessageBox.Show("Do you want reread original data source?\nThe data source must be reachable", "Lattice navigator", MessageBoxButtons.YesNo,
					                                         MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
					{
						// The reread question defaults to No. An import that leaves ImportedData
						// non-null with zero rows raises DataException, which skips the context
						// rebuild. A null ImportedData does not raise it.
						ImportDataFromSource();
						if (BussinesManager.Instance().CurrentProject.DataProvider.ImportedData != null && BussinesManager.Instance().CurrentProject.DataProvider.ImportedData.Rows.Count <= 0)
						{
							throw new DataException("Original data source is not available");
						}
					}

					//Recreate context
					CreateContextMetod(true);

					// Show information
					WriteProjectInfoAfterLoad();
				}
				catch(Exception e)
				{
					// Any failure during import, context creation or the summary ends up here as a
					// message box and is not rethrown.
					MessageBox.Show(this, "Error during import data or create context from data source:\n" + e.Message, "Recreate context");
				}
			}

		}

		
		/// <summary>
		/// Matches ImportOnePercentDoneDelegate. Each call advances the bar one step and pumps
		/// messages so that it repaints during the import. abort is always false, so the import is
		/// never cancelled from here.
		/// </summary>
		private void UpdateProgressBar(out bool abort)
		{
			this.sbProgressBar.PerformStep();
			Application.DoEvents();
			abort = false;
		}

		/// <summary>
		/// Import raw data from current project source
		/// </summary>
		private void ImportDataFromSource()
		{
			// The import is skipped when the provider's Columns table is null or has no rows.
			this.sbProgressBar.Visible = true;

			if (BussinesManager.Instance().CurrentProject.DataProvider.Columns == null || BussinesManager.Instance().CurrentProject.DataProvider.Columns == null || BussinesManager.Instance().CurrentProject.DataProvider.Columns.Rows.Count <= 0)
			{
				return;
			}

			Cursor cur = Cursor.Current;

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// Range 0 to 100 with step 1, so each one-percent callback moves the bar one unit
				// and 100 callbacks fill it.
				this.sbProgressBar.Step = 1;
				this.sbProgressBar.Value = 0;
				this.sbProgressBar.Minimum = 0;
				this.sbProgressBar.Maximum = 100;

				// The callback is attached before the import starts so that the provider can
				// report progress during it.
				BussinesManager.Instance().CurrentProject.DataProvider.ImportCallBack = new BaseDataProvider.ImportOnePercentDoneDelegate(this.UpdateProgressBar);

				BussinesManager.Instance().CurrentProject.DataProvider.ImportDataFromSource();

			}
			finally
			{
				// The cursor and the progress bar are reset even when the import throws; the
				// exception then goes to the caller, and RecreateContext catches it.
				Cursor.Current = cur;
				this.sbProgressBar.Value = 0;
				this.sbProgressBar.Visible = false;

			}
		}
		/// <summary>
		/// Runs the same import sequence on a provider passed in by the caller rather than on the
		/// current project's provider, setting that provider's progress callback the same way.
		/// </summary>
		private void TestImportDataFromSource(BaseDataProvider provider)
		{
			this.sbProgressBar.Visible = true;

			if (provider.Columns == null || provider.Columns == null || provider.Columns.Rows.Count <= 0)
			{
				return;
			}

			Cursor cur = Cursor.Current;

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				this.sbProgressBar.Step = 1;
				this.sbProgressBar.Value = 0;
				this.sbProgressBar.Minimum = 0;
				this.sbProgressBar.Maximum = 100;

				provider.ImportCallBack = new BaseDataProvider.ImportOnePercentDoneDelegate(this.UpdateProgressBar);

				provider.ImportDataFromSource();

			}
			finally
			{
				Cursor.Current = cur;
				this.sbProgressBar.Value = 0;
				this.sbProgressBar.Visible = false;

			}
		}


		private void btnChangeDataSource_Click(object sender, System.EventArgs e)
		{
			// The button only forwards to the method that changes where the data source is
			// located.
			this.ChangeDataSourceLocation();
		}
	}
}
