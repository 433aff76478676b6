/*
 * Runs the main form's project workflow: picking a data source, defining scales, building the
 * formal context, previewing data, saving the context and starting a new project. All steps read
 * and write the shared project from BussinesManager.Instance().CurrentProject, and the form's
 * m_ProjectState moves Empty, DataSource, Scaling, Context as each step succeeds. A change that
 * invalidates later steps clears the context and the context extractor and drops the state back to
 * DataSource. Editing dialogs work on a clone or a serialized snapshot, so a cancel can restore
 * the earlier definition. The Ask methods offer the next step only when the project sits in the
 * state just before it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using LANRERIA;
using LANRERIA.DataPersistor;
using LANRERIA.DataExtractor;
using LANRERIA.DataExtractor.DataProviders;
using LANRERIA.ContextExtractor;
using LANRERIA.ContextClasses;
using LANRERIA.ContextExtractor.Columns;
using LANRERIA.BussinesLayer;
using LANRERIA.BussinesLayer.Managers;
using LANRERIA.CommonForms.Forms;
using LANRERIA.CommonClasses;
using LatticeNavigator.Forms.Dialogs;
using LatticeNavigator.Helper;


namespace LatticeNavigator.Forms
{
  /// <summary>
  /// Main form
  /// </summary>
  public partial class fmMain : Form
  {
    #region Data source metods

    // Create or set data source
    private void GetDataSource()
    {
      // The wizard gets a clone of the current provider, so edits made in it do not touch the
      // project's provider until the user accepts them below. With no provider yet, the wizard
      // starts from null.
      BaseDataProvider prov = null;
      if (BussinesManager.Instance().CurrentProject.DataProvider != null)
      {
        prov = BussinesManager.Instance().CurrentProject.DataProvider.Clone();
      }
      else
      {
        prov = null;
      }

      // The wizard may replace prov through the ref parameter. On OK, prov holds the provider that
      // the code below compares and stores.
      DialogResult dr = fmDEAWizzard.ShowWizzard(this, ref prov);
      if (dr == DialogResult.OK)
      {
        // Test if changed data source is same or very different
        bool ChangeSource = true;
        if (BussinesManager.Instance().CurrentProject.DataProvider != null)
        {
          BaseDataProvider oldData = BussinesManager.Instance().CurrentProject.DataProvider;
          // A different provider type, or a new provider that lacks any of the old columns, makes
          // the current scaling unusable. For example, switching between two provider types always
          // asks for a reset, even when the columns match.
          if (oldData.GetType() != prov.GetType() || oldData.ExistAllColumsInNew(prov) == false)
          {
            if (DialogResult.OK == MessageBox.Show(this, "The changes in data source are too big\nDo you want clear scaling and context\nScaling and context create aganin please.", "Data source change", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
              // Accepting the reset drops the normal context and the form's cached context and
              // starts a fresh, empty extractor, so scaling must be defined again.
              BussinesManager.Instance().CurrentProject.ContextNormal = null;
              m_Context = null;
              BussinesManager.Instance().CurrentProject.ContextExtractor = new ContextExtractorManager();
              m_ProjectState = ProjectStateEnum.DataSource;
            }
            else
            {
              // Declining keeps the old provider, its scaling and the project state.
              ChangeSource = false;
            }
          }
        }
        if (ChangeSource)
        {
          // Only an accepted change replaces the project's provider. The log lines that follow
          // read the counts from the new provider's ImportedData.
          BussinesManager.Instance().CurrentProject.DataProvider = prov;
          MainHelper.UpdateStateLog(rtfStatus, "New data source:", MessageStateEnum.Done);
          MainHelper.UpdateStateLog(rtfStatus, string.Format("Provider: {0}", BussinesManager.Instance().CurrentProject.DataProvider.ToString()), MessageStateEnum.Normal);
          MainHelper.UpdateStateLog(rtfStatus, string.Format("Data source: {0}", BussinesManager.Instance().CurrentProject.DataProvider.SourceInfo()), MessageStateEnum.Normal);
          MainHelper.UpdateStateLog(rtfStatus, string.Format("Columns count: {0}", BussinesManager.Instance().CurrentProject.DataProvider.ImportedData.Columns.Count), MessageStateEnum.Normal);
          MainHelper.UpdateStateLog(rtfStatus, string.Format("Rows count: {0}", BussinesManager.Instance().CurrentProject.DataProvider.ImportedData.Rows.Count), MessageStateEnum.Normal);
        }
        // A first data source moves an empty project to the DataSource state; otherwise the
        // state set above is kept.
        if (m_ProjectState == ProjectStateEnum.Empty)
          m_ProjectState = ProjectStateEnum.DataSource;
        // Runs on every OK, including a declined reset, so the state display is refreshed even
        // when nothing changed.
        ShowProjectState();
      }

    }

    #endregion

    #region Scaling metods

    /// <summary>
    /// Assign scales -> Menu event metod
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void miAssignScales_Click(object sender, EventArgs e)
    {
      AssignScalesMetod();    
    }
    /// <summary>
    /// Metod for assign scales
    /// </summary>
    private void AssignScalesMetod()
    {
      // Scaling needs an extractor, or a project without an active context. When the extractor is
      // missing but an active context exists, the method does nothing.
      if (BussinesManager.Instance().CurrentProject.ContextExtractor == null && BussinesManager.Instance().CurrentProject.ActiveContext != null)
        return;
      // An existing extractor is edited in place. Otherwise a new one is built and only stored in
      // the project when the dialog returns OK.
      ContextExtractorManager cem;
      if (BussinesManager.Instance().CurrentProject.ContextExtractor == null)
      {
        cem = new ContextExtractorManager();
      }
      else
      {
        cem = BussinesManager.Instance().CurrentProject.ContextExtractor;
      }
      EfmScaleAssignment sf = new EfmScaleAssignment();
      try
      {
        sf.RLattice = BussinesManager.Instance().CurrentProject.ResidualNormal;
        // odata holds clones of the current scale columns and is passed to the dialog as the
        // previous mapping. Because cem may be the same extractor object, cloning keeps dialog
        // edits from changing this copy. It stays null when no columns exist.
        List<ContextDataColumn> odata = null;
        if (BussinesManager.Instance().CurrentProject.ContextExtractor != null && BussinesManager.Instance().CurrentProject.ContextExtractor.ContextColumns != null)
        {
          odata = new List<ContextDataColumn>();
          foreach (ContextDataColumn item in BussinesManager.Instance().CurrentProject.ContextExtractor.ContextColumns)
          {
            odata.Add(item.Clone());
          }
        }
        sf.CExtractor = cem;
        // Serialize old scaling
        System.IO.MemoryStream ms = new System.IO.MemoryStream();
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        bf.Serialize(ms, cem);
        ms.Position = 0;


        sf.SourceData = BussinesManager.Instance().CurrentProject.DataProvider.ImportedData;
        // The dialog maps the provider's import columns against the old mapping and reads the
        // imported data set on sf.SourceData.
        if (DialogResult.OK == sf.CreateScaleMapping(BussinesManager.Instance().CurrentProject.DataProvider.ImportColumns, odata))
        {
          BussinesManager.Instance().CurrentProject.ContextExtractor = cem;
          // Fuzzy scaling takes its truth values from the residual lattice held in ResidualNormal.
          if (cem.Fuzzy)
            BussinesManager.Instance().CurrentProject.ContextExtractor.TVGroup = BussinesManager.Instance().CurrentProject.ResidualNormal.AssignedTruthValues;
          // Create information for user
          MainHelper.UpdateStateLog(rtfStatus, "Definition of scaling created:", MessageStateEnum.Done);
          MainHelper.UpdateStateLog(rtfStatus, string.Format("Scaling {0} data columns", BussinesManager.Instance().CurrentProject.ContextExtractor.ContextColumns.Count), MessageStateEnum.Normal);
          MainHelper.UpdateStateLog(rtfStatus, string.Format("Scaling: {0}", BussinesManager.Instance().CurrentProject.ContextExtractor.Fuzzy == false ? "Bivalent" : "Fuzzy"), MessageStateEnum.Normal);
          MainHelper.UpdateStateLog(rtfStatus, string.Format("Scale attributes count ({0})", BussinesManager.Instance().CurrentProject.ContextExtractor.GetAllNewAtributes()), MessageStateEnum.Normal);
          // Defining scales always moves the project to the Scaling state, even from Context, so
          // an earlier context must be rebuilt.
          m_ProjectState = ProjectStateEnum.Scaling;
        }
        else
        {
          cem = null;
          // On cancel, the deserialized copy replaces the edited extractor in the project, undoing
          // any changes made in the dialog.
          cem = (ContextExtractorManager)bf.Deserialize(ms);
          BussinesManager.Instance().CurrentProject.ContextExtractor = cem;
        }
        ms.Close();
        ms.Dispose();
        

        // Buttons and the state display are refreshed after both OK and cancel.
        SetupButtonsForContext();
        ShowProjectState();
      }
      finally
      {
        // Disposing in finally releases the dialog even when the mapping throws.
        if (sf != null)
          sf.Dispose();
      }
    }

    #endregion


    /// <summary>
    /// Show about dialog
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The about dialog is shown modally and disposed in finally.
      EfmAbout ef = new EfmAbout();
      try
      {
        ef.ShowDialog(this);
      }
      finally
      {
        if (ef != null)
          ef.Dispose();
      }
    }


    #region preview

    /// <summary>
    /// Clicking the shape control opens a preview of the imported data.
    /// </summary>
    private void shapeControl1_Click(object sender, EventArgs e)
    {
      ShowAllData(this);
    }


    /// <summary>
    /// Show source data
    /// </summary>
    /// <param name="owner">Owner FORM</param>
    private void ShowAllData(Form owner)
    {
      // Nothing is shown for an empty project. A provider with zero imported rows shows nothing,
      // while a missing provider or missing imported data shows a message.
      if (m_ProjectState == ProjectStateEnum.Empty)
        return;
      if ((BussinesManager.Instance().CurrentProject.DataProvider != null && BussinesManager.Instance().CurrentProject.DataProvider.ImportedData != null))
      {
        if (BussinesManager.Instance().CurrentProject.DataProvider.ImportedData.Rows.Count > 0)
        {
          // Shows ImportedData, which is the transformed table used for context creation, not the
          // raw source.
          EfmProjectData.ExecuteShowData(owner, BussinesManager.Instance().CurrentProject.DataProvider.ImportedData, "Transformed data for context creating", string.Empty);
        }
      }
      else
      {
        MessageBox.Show(this, "Imported datasource is empty", "Datasource", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    /// <summary>
    /// Ask user for data source creation
    /// </summary>
    private void CreateDataSourceAsk()
    {
      // Offers a data source only to an empty project. In any other state the call is silent.
      if (m_ProjectState != ProjectStateEnum.Empty)
        return;
      if (DialogResult.Yes == MessageBox.Show(this, "Do you want assign new datasource", "Project", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
      {
        DataSourceMetod();
      }
    }

    #endregion


    /// <summary>
    /// For an empty project the click offers to create a data source. Otherwise it loads and shows
    /// the full raw source after the user confirms.
    /// </summary>
    private void paSourceData_Click(object sender, EventArgs e)
    {
      if (m_ProjectState != ProjectStateEnum.Empty)
      {
        if (BussinesManager.Instance().CurrentProject.DataProvider != null)
        {
          if (DialogResult.Yes == MessageBox.Show(this, "Do you want show source data?\nOperation can take a long time.", "Project", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
          {
            // Lets the closed message box repaint before the long read blocks the UI thread.
            Application.DoEvents();
            Cursor tmpCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            DataTable dt = null;
            try
            {
              // Reads all rows from the source. An error is reported and the handler returns, and
              // the finally block still restores the cursor.
              dt = BussinesManager.Instance().CurrentProject.DataProvider.GetAllRowsDataSource();
            }
            catch (Exception ex)
            {
              MessageBox.Show(this, "Error show source data:\n" + ex.Message, "Project", MessageBoxButtons.OK, MessageBoxIcon.Error);
              return;
            }
            finally
            {
              Cursor.Current = tmpCursor;
            }
            // A null or empty result produces an information message instead of the viewer.
            if (dt != null && dt.Rows.Count > 0)
            {
              EfmProjectData.ExecuteShowData(this, dt, "Source data", BussinesManager.Instance().CurrentProject.DataProvider.SourceInfo());
            }
            else
            {
              MessageBox.Show(this, "Empty source data", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
          }
        }
      }
      else
      {
        CreateDataSourceAsk();
      }
    }

    private void paColumn_Click(object sender, EventArgs e)
    {
      if (m_ProjectState == ProjectStateEnum.Empty)
      {
        CreateDataSourceAsk();
        return;
      }
      if (BussinesManager.Instance().CurrentProject.DataProvider != null && BussinesManager.Instance().CurrentProject.DataProvider.ImportColumns != null)
      {
        // The mappings dialog edits a clone of the provider, so a cancel leaves the project's
        // import definition untouched.
        BaseDataProvider dp = BussinesManager.Instance().CurrentProject.DataProvider.Clone();
        DialogResult dr = EfmProjectsMapings.ShowColumnMappings(this, ref dp);
        if (dr == DialogResult.OK)
        {
          bool importSccess = true;
          // Test if cange correct changes data
          List<ImportDataColumn> icOld = BussinesManager.Instance().CurrentProject.DataProvider.GetImportedColums(false);
          List<ImportDataColumn> icNew = dp.GetImportedColums(false);
          // Only the number of imported columns is compared. Going from 5 to 4 columns asks for a
          // reset, while swapping one column for another keeps the count and goes straight to the
          // assignment below.
          if (icOld.Count != icNew.Count)
          {
            if (DialogResult.OK == MessageBox.Show(this, "Definition of data import was changed\nIf you accept this chages, the scales and context will be deleted\nScales and context create again please.", "Changed import definition", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
              try
              {
                // The new import columns must be set before ImportDataFromSource runs, so the
                // import reads with the new definition.
                BussinesManager.Instance().CurrentProject.DataProvider.ImportColumns = dp.ImportColumns;
                // Create datasource
                Cursor tmpCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                EfmWaitWindow ew = null;
                try
                {
                  // The wait window is shown, forced to the top and pumped with DoEvents so it
                  // paints before the import blocks the UI thread.
                  ew = new EfmWaitWindow();
                  ew.Show(this);
                  ew.BringToFront();
                  ew.TopMost = true;
                  ew.Refresh();
                  Application.DoEvents();
                  ew.Show(this);
                  ImportDataFromSource();
                }
                finally
                {
                  ew.Close();
                  Cursor.Current = tmpCursor;
                }
                MainHelper.UpdateStateLog(rtfStatus, "Created new datasource:", MessageStateEnum.Done);
                MainHelper.UpdateStateLog(rtfStatus, string.Format("Data provider: {0}", BussinesManager.Instance().CurrentProject.DataProvider.ToString()), MessageStateEnum.Normal);
                MainHelper.UpdateStateLog(rtfStatus, string.Format("Data source: {0}", BussinesManager.Instance().CurrentProject.DataProvider.SourceInfo()), MessageStateEnum.Normal);
                MainHelper.UpdateStateLog(rtfStatus, string.Format("Data columns count: {0}", BussinesManager.Instance().CurrentProject.DataProvider.ImportedData.Columns.Count), MessageStateEnum.Normal);
                MainHelper.UpdateStateLog(rtfStatus, string.Format("Data rows count: {0}", BussinesManager.Instance().CurrentProject.DataProvider.ImportedData.Rows.Count), MessageStateEnum.Normal);
              }
              catch (Exception ex)
              {
                MessageBox.Show(this, "Error read changed data source:\n" + ex.Message, "Data source change", MessageBoxButtons.OK, MessageBoxIcon.Error);
                importSccess = false;
              }
              // The context and extractor are cleared and the state drops to DataSource even when
              // the import threw, because the import definition has already been replaced.
              BussinesManager.Instance().CurrentProject.ContextNormal = null;
              m_Context = null;
              BussinesManager.Instance().CurrentProject.ContextExtractor = new ContextExtractorManager();
              m_ProjectState = ProjectStateEnum.DataSource;
              SetupButtonsForContext();
              ShowProjectState();
            }
            else
            {
              importSccess = false;
            }
          }
          // importSccess stays true when the column count is unchanged or the reset import
          // succeeded. It becomes false on a declined reset or a failed import, and then the
          // clone's columns are discarded.
          if (importSccess)
          {
            BussinesManager.Instance().CurrentProject.DataProvider.ImportColumns = dp.ImportColumns;
          }
        }
      }
    }
    /// <summary>
    /// Create context scaling
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void paDataScaling_Click(object sender, EventArgs e)
    {
      // Editing scales requires the Scaling state or a later one. In Empty and DataSource nothing
      // happens.
      if (m_ProjectState == ProjectStateEnum.Empty || m_ProjectState == ProjectStateEnum.DataSource)
      {
        return;
      }
      if (BussinesManager.Instance().CurrentProject.ContextExtractor.ContextColumns != null)
      {
        // Serialize old scaler
        System.IO.MemoryStream ms = new System.IO.MemoryStream();
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        // The whole extractor is serialized before the dialog, which edits ContextColumns in
        // place.
        bf.Serialize(ms, BussinesManager.Instance().CurrentProject.ContextExtractor);

        try
        {
          // The dialog receives the imported data, or null when the project has no provider.
          DialogResult dr = EfmProjectScalings.ShowAssignedScales(this, BussinesManager.Instance().CurrentProject.ContextExtractor.ContextColumns, BussinesManager.Instance().CurrentProject.DataProvider == null ? null : BussinesManager.Instance().CurrentProject.DataProvider.ImportedData);
          if (DialogResult.Cancel == dr)
          {
            // On cancel, only ContextColumns are restored from the snapshot. The other settings of
            // the live extractor are kept.
            ms.Position = 0;
            ContextExtractorManager cem = (ContextExtractorManager)bf.Deserialize((System.IO.Stream)ms);
            BussinesManager.Instance().CurrentProject.ContextExtractor.ContextColumns = cem.ContextColumns;
          }
        }
        catch (Exception ex)
        {
          // Errors from the dialog or the restore are reported. The stream is closed in finally
          // either way.
          MessageBox.Show(this, "Error when update scales\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        finally
        {
          ms.Close();
          ms.Dispose();
        }
      }
    }

    private void CreateDataScalingAsk()
    {
      // Offers scaling only while the project is in the DataSource state.
      if (m_ProjectState != ProjectStateEnum.DataSource)
        return;
      if (DialogResult.Yes == MessageBox.Show(this, "Do you want create scales for datasource", "Project", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
      {
        AssignScalesMetod();
      }
    }



    /// <summary>
    /// Create context from metod
    /// </summary>
    /// <param name="backWorker"></param>
    void CrContext(System.ComponentModel.BackgroundWorker backWorker)
    {
      // Runs on the worker. It builds the context from the imported data, uses the provider's
      // object-name column to name objects, and passes backWorker on to CreateContext. The result
      // lands in m_Context, which CreateContextMetod reads after the run.
      string objectColumnName = BussinesManager.Instance().CurrentProject.DataProvider.GetObjectNameColumnName();
      m_Context = BussinesManager.Instance().CurrentProject.ContextExtractor.CreateContext(BussinesManager.Instance().CurrentProject.DataProvider.ImportedData, objectColumnName, backWorker);
    }

    private void miContextCreate_Click(object sender, EventArgs e)
    {
      // The menu path passes false, so the progress dialog waits for the user to start.
      // CreateContextAsk passes true.
      CreateContextMetod(false);
    }

    private void CreateContextMetod(bool autoStart)
    {
      // This guard matches the one in AssignScalesMetod: a project with an active context but no
      // extractor cannot rebuild its context.
      if (BussinesManager.Instance().CurrentProject.ContextExtractor == null && BussinesManager.Instance().CurrentProject.ActiveContext != null)
        return;
      // Any existing context is dropped and the state falls back to Scaling before the run. A
      // cancelled or failed run therefore leaves the project without a new context.
      m_Context = null;
      m_ProjectState = ProjectStateEnum.Scaling;
      ShowProjectState();
      if (m_ProjectState == ProjectStateEnum.Empty || m_ProjectState == ProjectStateEnum.DataSource)
        return;
      // Without scale columns there is nothing to build a context from.
      if (BussinesManager.Instance().CurrentProject.ContextExtractor.ContextColumns == null)
      {
        return;
      }
      m_Context = null;
      // CrContext is wrapped in a Worker and run by the progress dialog. ExecuteAction returns
      // true when the action completed.
      Worker worker = new Worker(CrContext);
      if (EfmShowProgress.ExecuteAction(worker, "Context creation", autoStart))
      {
        // The project only reaches the Context state when CrContext produced a context. That
        // context becomes ContextNormal.
        if (m_Context != null)
        {
          MainHelper.UpdateStateLog(rtfStatus, "Context was created", MessageStateEnum.Done);
          MainHelper.UpdateStateLog(rtfStatus, string.Format("Context attributes ({0})", m_Context.CAtributes.Count), MessageStateEnum.Normal);
          MainHelper.UpdateStateLog(rtfStatus, string.Format("Context objects ({0})", m_Context.CObjects.Count), MessageStateEnum.Normal);
          MainHelper.UpdateStateLog(rtfStatus, string.Format("Context relations ({0})", m_Context.CRelations.Count), MessageStateEnum.Normal);
          BussinesManager.Instance().CurrentProject.ContextNormal = m_Context;
          m_ProjectState = ProjectStateEnum.Context;
          ShowProjectState();
          SetupButtonsForContext();
        }
      }
    }

    #region File menu

    private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
    {
      // Each context save item needs a project with an active context, and a null project disables
      // all items. Saving the project needs either a provider or an active context.
      miSaveContextMenu.Enabled = BussinesManager.Instance().CurrentProject == null ? false : BussinesManager.Instance().CurrentProject.ActiveContext != null;
      miFileSaveContext.Enabled = BussinesManager.Instance().CurrentProject == null ? false : BussinesManager.Instance().CurrentProject.ActiveContext != null;
      miSaveContextSchema.Enabled = BussinesManager.Instance().CurrentProject == null ? false : BussinesManager.Instance().CurrentProject.ActiveContext != null;
      miFileSave.Enabled = BussinesManager.Instance().CurrentProject == null ? false : BussinesManager.Instance().CurrentProject.DataProvider != null || BussinesManager.Instance().CurrentProject.ActiveContext != null;
      // Recent projects
      miRecentProjects.Enabled = m_OldProjects.Count > 0;

    }




    /// <summary>
    /// Save context
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void miFileSaveContext_Click(object sender, EventArgs e)
    {
      SaveContextMetod();
    }

    private void SaveContextMetod()
    {
      // Show dialog to select save destination
      saveFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
      // The active context is saved, not ContextNormal, and m_Context is left pointing at it
      // afterwards.
      m_Context = BussinesManager.Instance().CurrentProject.ActiveContext;
      // The default file name is FuzzyContext when the context carries a truth-value group, and
      // Context otherwise.
      saveFileDialog.FileName = m_Context.TruthValuesGroup == null ? "Context" : "FuzzyContext";
      if (saveFileDialog.ShowDialog() == DialogResult.OK)
      {
        // Repaints the form after the dialog closes, before the save blocks the UI thread.
        this.Refresh();
        Application.DoEvents();
        Cursor tmpCursor = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        try
        {
          // Writes the context as XML. The cursor is restored in finally, but an exception still
          // skips the log and confirmation below.
          PersistorManager.SaveObjectToXML(m_Context, saveFileDialog.FileName, null);
        }
        finally
        {
          Cursor.Current = tmpCursor;
        }
        MainHelper.UpdateStateLog(rtfStatus, "Context was saved as" + saveFileDialog.FileName, MessageStateEnum.Done);
        MessageBox.Show(this, "Context saved as:\n" + saveFileDialog.FileName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }

    }

    #endregion

    #region Context metods menu

    /// <summary>
    /// Show used context
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void paContext_Click(object sender, EventArgs e)
    {
      // An existing context is shown first. CreateContextAsk then offers a build only when the
      // state is still Scaling.
      if (BussinesManager.Instance().CurrentProject.ContextNormal != null)
        ShowKontext(this);
      CreateContextAsk();
    }

    /// <summary>
    /// Show normal context
    /// </summary>
    /// <param name="owner"></param>
    internal void ShowKontext(Form owner)
    {
      if (BussinesManager.Instance().CurrentProject.ContextNormal != null)
      {
        Cursor tmpCursor = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        DataTable dt;
        try
        {
          // The context table is built under a wait cursor. The viewer opens only when the table
          // has rows.
          dt = BussinesManager.Instance().CurrentProject.ContextNormal.GetContextDataTable();
        }
        finally
        {
          Cursor.Current = tmpCursor;
        }
        if (dt.Rows.Count > 0)
        {
          EfmProjectData.ExecuteShowData(this, dt, "Context", string.Empty);
        }
      }
    }

    /// <summary>
    /// Show active context
    /// </summary>
    /// <param name="owner"></param>
    internal void ShowKontextActive(Form owner)
    {
      if (BussinesManager.Instance().CurrentProject.ActiveContext != null)
      {
        Cursor tmpCursor = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        DataTable dt;
        try
        {
          // Same as ShowKontext, but reads ActiveContext instead of ContextNormal.
          dt = BussinesManager.Instance().CurrentProject.ActiveContext.GetContextDataTable();
        }
        finally
        {
          Cursor.Current = tmpCursor;
        }
        if (dt.Rows.Count > 0)
        {
          EfmProjectData.ExecuteShowData(this, dt, "Context", string.Empty);
        }
      }
    }

    /// <summary>
    /// Ask user for context creation
    /// </summary>
    private void CreateContextAsk()
    {
      // Offers to build the context only in the Scaling state. Confirming starts the progress
      // dialog automatically.
      if (m_ProjectState != ProjectStateEnum.Scaling)
        return;
      if (DialogResult.Yes == MessageBox.Show(this, "Do you want create context from datasource", "Project", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
      {
        CreateContextMetod(true);
      }
    }

    #endregion



    /// <summary>
    /// Exit
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void miFileExit_Click(object sender, EventArgs e)
    {
      // Closes the main form.
      Close();
    }

    /// <summary>
    /// New project-menu event metod
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void miFileNew_Click(object sender, EventArgs e)
    {
      NewProjectMetod();
    }

    /// <summary>
    /// Make question and if so, then will be create new project
    /// </summary>
    private void NewProjectMetod()
    {
      // Only a Yes answer replaces the current project.
      if (DialogResult.Yes == MessageBox.Show("Do you want create new project", "New project", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
      {
        NewProjectInit();
      }

    }


    /// <summary>
    /// Create new project object
    /// </summary>
    private void NewProjectInit()
    {

      // Replacing the project object discards the provider, the scaling and the contexts together,
      // and a fresh creation time is stored.
      BussinesManager.Instance().CurrentProject = new ProjectClass();
      BussinesManager.Instance().CurrentProject.Created = DateTime.Now;
      rbContextFull.Checked = true;
      // The placeholder name appears in the status bar through UpdateStatusBar below.
      SharedParams.ProjectFileName = "New project";
      rtfStatus.Clear();
      MainHelper.UpdateStateLog(rtfStatus, "New project was succesfully created", MessageStateEnum.Done);
      // A new project starts in the Empty state. The state display, status bar and context buttons
      // are then refreshed to match it.
      m_ProjectState = ProjectStateEnum.Empty;



      ShowProjectState();
      UpdateStatusBar();
      SetupButtonsForContext();
    }

    /// <summary>
    /// Update project file in status bar
    /// </summary>
    private void UpdateStatusBar()
    {
      // Shows the shared project file name in the status bar panel.
      this.sbpaMainText.Text = SharedParams.ProjectFileName;
    }






  }
}
