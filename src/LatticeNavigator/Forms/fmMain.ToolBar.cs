/*
 * Implements the main form's toolbar and menu actions, all working on the shared project returned
 * by BussinesManager.Instance().CurrentProject rather than on passed-in state. The actions are:
 * swapping the project's data source after a column-name check; enabling buttons according to
 * m_ProjectState; writing a context, its source data and its object, attribute, relation and
 * truth-value tables through TablePersistor; exporting the active context as UPOL XML; editing the
 * residual lattice; and opening the navigation window. The click handlers only forward to these
 * methods, and several handlers share one method. Long operations set the wait cursor and restore
 * it, and any progress-bar state, in finally blocks, so an exception cannot leave the form busy.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Resources;
using System.IO;
using System.Text;
using System.Windows.Forms;

using LANRERIA.DataExtractor;
using LANRERIA.DataPersistor;
using LANRERIA.DataExtractor.DataProviders;
using LANRERIA.ResidualLatticeNS;
using LANRERIA.Navigation.Manager;
using LANRERIA.ResidualLatticeEditor.Forms;
using LANRERIA.ContextClasses;


using LANRERIA.BussinesLayer.Managers;
using LANRERIA.CommonForms.Forms;

using LatticeNavigator.Helper;


namespace LatticeNavigator.Forms
{
  using NavigationManager = LANRERIA.Navigation.Manager.NavigationManager;

  /// <summary>
  /// Summary description for fmMain.
  /// </summary>
  public partial class fmMain : System.Windows.Forms.Form
  {
    #region Tool bar panel
    /// <summary>
    /// Change data source
    /// </summary>
    private void ChangeDataSourceLocation()
    {
      // Any answer other than Yes leaves the project untouched.
      if (System.Windows.Forms.DialogResult.Yes != MessageBox.Show("Do you want to change the datasource of project\nIt must have the same structure as datasource used for creating project", "Lattice navigator", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
      {
        return;
      }
      // The original provider object stays attached to the project; only its location settings are
      // replaced later, once the new source has passed the structure check.
      BaseDataProvider orignalProvider = BussinesManager.Instance().CurrentProject.DataProvider;
      // The dialog edits a clone, so cancelling it or failing the check below leaves the project's
      // provider unchanged.
      BaseDataProvider provider = BussinesManager.Instance().CurrentProject.DataProvider.Clone();
      DialogResult dl = EfmChangeSource.ChangeDataSource(this, provider);

      bool isStructureDifferent = false;
      if (dl == DialogResult.OK)
      {
        try
        {
          // Reads the new source's column list; any exception here or in the comparison lands in
          // the catch and is treated as a different structure.
          provider.GetColumns();
          // Counts the original columns that have a same-named column in the new source; the inner
          // loop breaks on the first match, so each original column adds at most one.
          int equalCount = 0;
          // A new source with fewer columns can never contain all original names, so it is
          // rejected without comparing.
          if (provider.Columns.Rows.Count >= orignalProvider.Columns.Rows.Count)
          {
            foreach (DataRow rw in orignalProvider.Columns.Rows)
            {
              foreach (DataRow rwc in provider.Columns.Rows)
              {
                if (rw["Column_Name"].ToString() == rwc["Column_Name"].ToString())
                {
                  equalCount += 1;
                  break;
                }
              }
            }
            // Extra columns in the new source are allowed. Example: original A,B,C against new
            // A,B,C,D gives 3 of 3 and passes, while new A,B,D,E gives 2 of 3 and is rejected.
            isStructureDifferent = (!(equalCount == orignalProvider.Columns.Rows.Count));
          }
          else
          {
            isStructureDifferent = true;
          }
        }
        catch
        {
          isStructureDifferent = true;
        }
        if (isStructureDifferent)
        {
          MessageBox.Show(this, "Error reading changed datasource:\nPossible different structure of new data source", "Project data source change", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
        // Copies the verified location from the clone into the project's own provider object.
        ChangeDataProviderInternal(orignalProvider, provider);
        // When context columns are already defined, RecreateContext takes over, and the import and
        // log below are skipped.
        if (BussinesManager.Instance().CurrentProject.ContextExtractor != null &&
            BussinesManager.Instance().CurrentProject.ContextExtractor.ContextColumns.Count > 0)
        {
          RecreateContext();
          return;
        }
        try
        {
          // Without context columns, the data is re-imported and the new provider, its source and
          // the imported column and row counts are written to the status log.
          ImportDataFromSource();
          MainHelper.UpdateStateLog(rtfStatus, "New data source was created:", LatticeNavigator.Helper.MessageStateEnum.Done);
          MainHelper.UpdateStateLog(rtfStatus, string.Format("Data provider: {0}", LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ToString()), LatticeNavigator.Helper.MessageStateEnum.Normal);
          MainHelper.UpdateStateLog(rtfStatus, string.Format("Data source: {0}", LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.SourceInfo()), LatticeNavigator.Helper.MessageStateEnum.Normal);
          MainHelper.UpdateStateLog(rtfStatus, string.Format("Data columns count: {0}", LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData.Columns.Count), LatticeNavigator.Helper.MessageStateEnum.Normal);
          MainHelper.UpdateStateLog(rtfStatus, string.Format("Data rows count: {0}", LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData.Rows.Count), LatticeNavigator.Helper.MessageStateEnum.Normal);
        }
        catch (Exception ex)
        {
          // Import errors are reported here; by this point the provider settings have already been
          // switched.
          MessageBox.Show(this, "Error reading changed datasource\n:" + ex.Message, "Project data source change", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }
    /// <summary>
    /// Change data provider internals (data and structure)
    /// </summary>
    /// <param name="provider">current provider</param>
    /// <param name="changedP">changed provider</param>
    private void ChangeDataProviderInternal(BaseDataProvider provider, BaseDataProvider changedP)
    {
      // Only the location properties of each provider type are copied. The casts of changedP
      // assume it has the same concrete type as provider.
      if (provider.IsFileBased)
      {
        if (provider is CSVDataProvider)
        {
          (provider as CSVDataProvider).Settings.FileName = (changedP as CSVDataProvider).Settings.FileName;
          (provider as CSVDataProvider).Settings.FilePath = (changedP as CSVDataProvider).Settings.FilePath;
          // The source is re-pointed only when the provider reads a whole table; in the other case
          // the copied location is all that changes.
          if (provider.SourceIsTable())
          {
            (provider as CSVDataProvider).SetSource((changedP as CSVDataProvider).Settings.FileName, true);
          }
          // Each matched type returns, so at most one branch applies.
          return;
        }
        if (provider is XCelDataProvider)
        {
          (provider as XCelDataProvider).FileName = (changedP as XCelDataProvider).FileName;
          if (provider.SourceIsTable())
          {
            (provider as XCelDataProvider).SetSource((changedP as XCelDataProvider).SheetName, true);
          }
          return;
        }
        if (provider is AccesDataProvider)
        {
          (provider as AccesDataProvider).DatabaseName = (changedP as AccesDataProvider).DatabaseName;
          if (provider.SourceIsTable())
          {
            (provider as AccesDataProvider).SetSource((changedP as AccesDataProvider).TableName, true);
          }
          return;
        }
        if (provider is XMLDataProvider)
        {
          // An XML provider gets nothing copied, so changing its source has no effect on the
          // project.
          return;
        }
      }
      // Sits outside the file-based block, so a file-based provider of an unmatched type also
      // reaches this check; a provider matching no type is left unchanged.
      if (provider is MSSqlDataProvider)
      {
        (provider as MSSqlDataProvider).Server = (changedP as MSSqlDataProvider).Server;
        (provider as MSSqlDataProvider).DatabaseName = (changedP as MSSqlDataProvider).DatabaseName;
        if (provider.SourceIsTable())
        {
          provider.SetSource((changedP as MSSqlDataProvider).TableName, true);
        }
        return;
      }
    }
    /// <summary>
    /// Setup buttons in navigation bar (panel)
    /// </summary>
    private void SetupButtonsForContext()
    {
      // The checks run in sequence and later ones override earlier ones, so their order decides
      // the final state of each button.
      if (m_ProjectState == ProjectStateEnum.DataSource ||
          m_ProjectState == ProjectStateEnum.Mapping ||
          m_ProjectState == ProjectStateEnum.Scaling ||
          m_ProjectState == ProjectStateEnum.Context)
      {
        btnChangeDataSource.Enabled = true;
        miChangeDataSourceOfProject.Enabled = true;
      }
      else
      {
        btnChangeDataSource.Enabled = false;
        miChangeDataSourceOfProject.Enabled = false;
      }

      if (m_ProjectState == ProjectStateEnum.Scaling ||
          m_ProjectState == ProjectStateEnum.Context)
      {
        btnCreateContext.Enabled = true;
      }
      else
      {
        btnCreateContext.Enabled = false;
      }

      // With no data provider, the data source cannot be changed whatever the project state.
      if (BussinesManager.Instance().CurrentProject.DataProvider == null)
      {
        btnChangeDataSource.Enabled = false;
        miChangeDataSourceOfProject.Enabled = false;
      }

      // Runs last, so it alone decides btnCreateContext and miContextCreate: they are enabled only
      // when a context extractor has at least one context column.
      if (BussinesManager.Instance().CurrentProject.ContextExtractor != null &&
          BussinesManager.Instance().CurrentProject.ContextExtractor.ContextColumns.Count > 0)
      {
        btnCreateContext.Enabled = true;
        miContextCreate.Enabled = true;
      }
      else
      {
        btnCreateContext.Enabled = false;
        miContextCreate.Enabled = false;
      }
    }
    #endregion



    private void pmUlozitJako_Click(object sender, System.EventArgs e)
    {
      // Passes cm as true, so the control that opened the cmSaveToDB menu decides what is saved.
      SaveContextToFile(true);
    }

    /// <summary>
    /// Store Context and schema
    /// </summary>
    private void SaveContextToFile(bool cm)
    {
      // No project means nothing to save.
      if (BussinesManager.Instance().CurrentProject == null)
      {
        return;
      }
      // Opened from the data-to-context picture, the menu saves the transformed data table instead
      // of a context.
      if (cm && cmSaveToDB.SourceControl != null && cmSaveToDB.SourceControl.Equals(picDataToContext))
      { //Store transformed data
        SaveTransformedDataTo();
        return;
      }
      // With cm false this branch is always taken, but the context chosen below still depends on
      // cmSaveToDB.SourceControl. With cm true and any other source control, the method does
      // nothing.
      if (!cm || (cmSaveToDB.SourceControl != null && (cmSaveToDB.SourceControl.Equals(btnContext) ||
                                                       cmSaveToDB.SourceControl.Equals(btnShowCategorizedContext))))
      { //Store normal and categorized context with GUI
        // Opened from a context button whose context does not exist yet, the save is silently
        // skipped.
        if (btnContext.Equals(cmSaveToDB.SourceControl) && BussinesManager.Instance().CurrentProject.ContextNormal == null)
        {
          return;
        }
        if (btnShowCategorizedContext.Equals(cmSaveToDB.SourceControl) && BussinesManager.Instance().CurrentProject.ContextCategorized == null)
        {
          return;
        }

        // The normal or categorized context follows the button that opened the menu; any other
        // case saves the active context.
        Context ctxTmp = null;
        if (btnContext.Equals(cmSaveToDB.SourceControl))
        {
          ctxTmp = BussinesManager.Instance().CurrentProject.ContextNormal;
        }
        else if (btnShowCategorizedContext.Equals(cmSaveToDB.SourceControl))
        {
          ctxTmp = BussinesManager.Instance().CurrentProject.ContextCategorized;
        }
        else
        {
          ctxTmp = BussinesManager.Instance().CurrentProject.ActiveContext;
        }
        Hashtable htObj = null, htAt = null, htRel = null, htTv = null;
        FrmTypeEnum iFrmType = FrmTypeEnum.Text_CSV;

        // The name maps of the four context parts are handed to the dialog, which fills in the
        // target names, format, connection and the data and parts options.
        htObj = ctxTmp.GetMapObjects();
        htAt = ctxTmp.GetMapAtributes();
        htRel = ctxTmp.GetMapRelations();
        htTv = ctxTmp.GetMapTruthValues();

        string nObj, nAt, nRel, nTv;
        bool bReCreate = false;
        string nCtxt, sConnStr, nDB, nSchema, nUser, nData;
        bool bSaveData, bSaveParts;
        if (EfmSaveDBDialog.GetContextInfo(this,
                                           out nObj,
                                           out nAt,
                                           out nRel,
                                           ref iFrmType,
                                           out bReCreate,
                                           out nSchema,
                                           out sConnStr,
                                           out nDB,
                                           out nUser,
                                           out nCtxt,
                                           out nData,
                                           out nTv,
                                           out bSaveData,
                                           out bSaveParts,
                                           htObj,
                                           htAt,
                                           htRel,
                                           htTv) == DialogResult.OK)
        {
          Cursor cur = Cursor.Current;
          Cursor.Current = Cursors.WaitCursor;
          DataTable dtTmp = null;
          string sMsg;
          try
          {
            sbProgressBar.Minimum = 0;
            // One step for the context table, one for the source data and four for the parts.
            // Example: saving both data and parts gives a maximum of 6. Each stage steps even when
            // its table is skipped, so the bar ends full.
            sbProgressBar.Maximum = 1 +
                                    ((bSaveData)? 1 : 0) +
                                    ((bSaveParts)? 4 : 0);
            sbProgressBar.Step = 1;
            sbProgressBar.Visible = true;
            sbProgressBar.Value = 0;
            this.Refresh();
            dtTmp = ctxTmp.GetTableContext();
            if (dtTmp == null)
            {
              // An empty context table ends the save; the finally block still resets the cursor
              // and progress bar.
              return;
            }
            // The last argument is true only when this is the final table written, which happens
            // when neither data nor parts follow.
            TablePersistor.Instance.StoreDataTable(iFrmType, dtTmp, nSchema, nCtxt, sConnStr, nDB, nUser, bReCreate, null, ((!bSaveParts && !bSaveData) ? true : false));
            sbProgressBar.PerformStep();
            Application.DoEvents();
            this.Refresh();

            if (bSaveData)
            {
              // The normal context saves the provider's imported data and the active context saves
              // its data source. The categorized context has no data table here, so nothing is
              // stored, but the step still counts.
              if (btnContext.Equals(cmSaveToDB.SourceControl))
              {
                dtTmp = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.DataProvider.ImportedData;
              }
              else if (btnShowCategorizedContext.Equals(cmSaveToDB.SourceControl))
              {
                dtTmp = null;
              }
              else
              {
                dtTmp = LANRERIA.BussinesLayer.Managers.BussinesManager.Instance().CurrentProject.ActiveContextDataSource;
              }
              if (dtTmp != null)
              {
                // Marked final only when no parts follow.
                TablePersistor.Instance.StoreDataTable(iFrmType, dtTmp, nSchema, nData, sConnStr, nDB, nUser, bReCreate, null, ((!bSaveParts) ? true : false));
              }
              sbProgressBar.PerformStep();
              Application.DoEvents();
            }

            if (bSaveParts)
            {
              bool bRecreateObjects, bRecreateAtts, bRecreateRels, bRecreateTvs;
              bRecreateObjects = bRecreateAtts = bRecreateRels = bRecreateTvs = false;
              // A crisp context has no truth value table, so none is stored or reported, and the
              // table before it is the last one (an Excel workbook is written with the last table).
              if (ctxTmp.GetTableTruthValues() == null) nTv = string.Empty;

              // Each part's flag is true only if it is the last part with a non-empty name in the
              // order objects, attributes, relations, truth values. Example: names for objects and
              // attributes only set the flag for attributes alone.
              if (nObj != string.Empty && nTv == string.Empty && nRel == string.Empty && nAt == string.Empty)
              {
                bRecreateObjects = true;
              }

              if (nAt != string.Empty && nTv == string.Empty && nRel == string.Empty)
              {
                bRecreateAtts = true;
              }

              if (nRel != string.Empty && nTv == string.Empty)
              {
                bRecreateRels = true;
              }
              if (nTv != string.Empty)
              {
                bRecreateTvs = true;
              }

              // A part whose name was left empty in the dialog is skipped, but its progress step
              // is still taken.
              dtTmp = ctxTmp.GetTableObjects();
              if (nObj != string.Empty)
              {
                TablePersistor.Instance.StoreDataTable(iFrmType, dtTmp, nSchema, nObj, sConnStr, nDB, nUser, bReCreate, htObj, bRecreateObjects);
              }
              sbProgressBar.PerformStep();
              Application.DoEvents();
              this.Refresh();

              dtTmp = ctxTmp.GetTableAtributes();
              if (nAt != string.Empty)
              {
                TablePersistor.Instance.StoreDataTable(iFrmType, dtTmp, nSchema, nAt, sConnStr, nDB, nUser, bReCreate, htAt, bRecreateAtts);
              }
              sbProgressBar.PerformStep();
              Application.DoEvents();
              this.Refresh();

              dtTmp = ctxTmp.GetTableRelations();
              if (nRel != string.Empty)
              {
                TablePersistor.Instance.StoreDataTable(iFrmType, dtTmp, nSchema, nRel, sConnStr, nDB, nUser, bReCreate, htRel, bRecreateRels);
              }
              sbProgressBar.PerformStep();
              Application.DoEvents();
              this.Refresh();

              dtTmp = ctxTmp.GetTableTruthValues();
              if (dtTmp != null)
              {
                if (nTv != string.Empty)
                {
                  TablePersistor.Instance.StoreDataTable(iFrmType, dtTmp, nSchema, nTv, sConnStr, nDB, nUser, bReCreate, htTv, bRecreateTvs);
                }
              }
              sbProgressBar.PerformStep();
              Application.DoEvents();
            }

            // For CSV each table becomes its own file in the folder nSchema, named from the table
            // name and the CSV extension; for a database only the file or database is reported.
            if (iFrmType == FrmTypeEnum.Text_CSV)
            {
              // Ensures exactly one trailing separator, so a folder given with or without a final
              // separator yields the same paths.
              nSchema = nSchema.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
              // Lists the context file, then the data file and each named part file, all in the
              // same folder.
              sMsg = nSchema +
                     nCtxt +
                     STR_Csv +
                     ((!bSaveData) ? "" : (nSchema + nData + STR_Csv));

              if (bSaveParts)
              {
                if (nObj != string.Empty)
                {
                  sMsg += nSchema + nObj + STR_Csv;
                }
                if (nAt != string.Empty)
                {
                  sMsg += nSchema + nAt + STR_Csv;
                }
                if (nRel != string.Empty)
                {
                  sMsg += nSchema + nRel + STR_Csv;
                }
                if (nTv != string.Empty)
                {
                  sMsg += nSchema + nTv + STR_Csv;
                }
              }
            }
            else
            {
              // For a database target, only the value returned in nSchema is shown.
              sMsg = nSchema;
            }
            System.Windows.Forms.MessageBox.Show(this, "Context was saved as:\n" + sMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          finally
          {
            // Runs on every exit, including the early return on an empty context table, and resets
            // the bar to its default range.
            Cursor.Current = cur;
            sbProgressBar.Visible = false;
            sbProgressBar.Value = 0;
            sbProgressBar.Maximum = 100;
          }
          return;
        }

        return;
      }
    }
    /// <summary>
    /// Save transfromed data to db
    /// </summary>
    private void SaveTransformedDataTo()
    {
      // Defaults to CSV; the dialog may change the format through the ref argument.
      FrmTypeEnum iFrmType = FrmTypeEnum.Text_CSV;
      string nObj;
      bool bReCreate = false;
      string nSchema, sConnStr, nDB, nUser;
      if (EfmSaveDBDialog.GetTableInfo(this,
                                       out nObj,
                                       ref iFrmType,
                                       out bReCreate,
                                       out nSchema,
                                       out sConnStr,
                                       out nDB,
                                       out nUser) == DialogResult.OK)
      {
        Cursor cur = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        try
        {
          // An empty table name cancels silently; the finally block restores the cursor.
          if (nObj == string.Empty)
          {
            return;
          }
          this.Refresh();
          // Stores the current provider's imported data as a single table, so it is marked as the
          // final table.
          TablePersistor.Instance.StoreDataTable(iFrmType, BussinesManager.Instance().ProviderManager.CurrentProvider.ImportedData, nSchema, nObj, sConnStr, nDB, nUser, bReCreate, null, true);
          string sMsg;
          if (iFrmType == FrmTypeEnum.Text_CSV)
          {
            // The CSV file sits in the chosen folder, named from the table name with the .csv
            // extension.
            sMsg = Path.Combine(nSchema, nObj + ".csv");
          }
          else
          {
            sMsg = nSchema;
          }
          System.Windows.Forms.MessageBox.Show(this, "Transformed data was saved to:\n" + sMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        finally
        {
          Cursor.Current = cur;
        }
      }
    }

    /// <summary>
    /// Store context to file with UPOL format
    /// </summary>
    private void SaveContextUpol()
    {
      // Both values may be null; the lattice only affects the default file name here and is passed
      // on to the XML generator.
      Context ctxTmp = BussinesManager.Instance().CurrentProject.ActiveContext;
      ResidualLattice rlTmp = BussinesManager.Instance().CurrentProject.ActiveResidualLattice;

      saveFileDialog.InitialDirectory = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
      // Without a residual lattice the default name is "Context"; with one it is "FuzzyContext".
      saveFileDialog.FileName = ((rlTmp == null) ? "Context" : "FuzzyContext");
      if (saveFileDialog.ShowDialog() == DialogResult.OK)
      {
        this.Refresh();
        Application.DoEvents();

        Cursor cur = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        try
        {
          string xmlOut = BussinesManager.Instance().CurrentProject.GenerateUPOLXML(ctxTmp, rlTmp);
          // Overwrites any existing file and writes the XML as UTF-8.
          using (StreamWriter sw = new StreamWriter(saveFileDialog.FileName, false, Encoding.UTF8))
          {
            sw.Write(xmlOut);
            sw.Close();
          }
        }
        finally
        {
          Cursor.Current = cur;
        }
        // The log entry and message follow the finally block, so they appear only when generating
        // and writing the XML succeeded.
        MainHelper.UpdateStateLog(rtfStatus, "Context saved as " + saveFileDialog.FileName, LatticeNavigator.Helper.MessageStateEnum.Done);
        MessageBox.Show(this, "Context was saved as:\n" + saveFileDialog.FileName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    private void miSaveContextSchema_Click(object sender, System.EventArgs e)
    {
      SaveContextUpol();
    }

    private void miResidualLatticeManager_Click(object sender, System.EventArgs e)
    {
      ShowResidualManager();
    }

    private void ShowResidualManager()
    {
      ResidualLattice ResLatnull = null;
      // Opens the editor with no lattice; the ref result is not used afterwards.
      EfmResidualEditor.ShowResidualEditor(this, ref ResLatnull);
    }

    private void showLatticeToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      ShowNavigationWindow();
    }

    private void ShowNavigationWindow()
    {
      // Stays false if initialization throws, and is set to InicializeNavigation's result
      // otherwise.
      bool bInit = false;
      NavigationManager navigManager = null;
      EfmWaitWindow waitFrm = new EfmWaitWindow();
      Cursor cur = Cursor.Current;
      try
      {
        // The wait window is shown and pumped with DoEvents so it paints before the slow setup
        // below starts.
        waitFrm.Show(this);
        Application.DoEvents();
        Cursor.Current = Cursors.WaitCursor;
        waitFrm.BringToFront();
        waitFrm.TopLevel = true;
        // The constructor flag is true when the active context has a truth-value group.
        navigManager = new NavigationManager((BussinesManager.Instance().CurrentProject.ActiveContext.TruthValuesGroup != null));
        // Stressers are pulled on demand through GetActiveStressers, while the project's current
        // stressers and constraints are set once here.
        navigManager.RetrieveStressers = new StresserDelegate(GetActiveStressers);
        navigManager.ActiveRLattice = BussinesManager.Instance().CurrentProject.ActiveResidualLattice;
        navigManager.StresserO = BussinesManager.Instance().CurrentProject.StresserX;
        navigManager.StresserA = BussinesManager.Instance().CurrentProject.StresserY;
        navigManager.ConstraintsManager = BussinesManager.Instance().CurrentProject.ConstrainManager;
        bInit = navigManager.InicializeNavigation(BussinesManager.Instance().CurrentProject.ActiveContext, BussinesManager.Instance().CurrentProject.ActiveContextDataSource);
        // Restores the project's saved favorites into the new navigation session.
        navigManager.TryToCreateFavorites(BussinesManager.Instance().CurrentProject.FavoritesLst);
      }
      finally
      {
        // The wait window is closed even when setup throws.
        waitFrm.Close();
        Cursor.Current = cur;
      }

      if (bInit)
      {
        // The navigation window calls back into this form to show the context and data and to open
        // the constraints and stresser dialogs.
        NavigationVisualizer.Forms.EfmMainNavigation mainNavigation = new NavigationVisualizer.Forms.EfmMainNavigation(navigManager);
        try
        {
          mainNavigation.KontextShow_Call = new NavigationVisualizer.Forms.CallFunctionDelegate(ShowKontextActive);
          mainNavigation.DataShow_Call = new NavigationVisualizer.Forms.CallFunctionDelegate(ShowAllData);
          mainNavigation.Constrains_Call = new NavigationVisualizer.Forms.CallFunctionDlgDelegate(OpenConstrains);
          mainNavigation.Stresser_Call = new NavigationVisualizer.Forms.CallFunctionDlgDelegate(AssignStressers);


          mainNavigation.ShowDialog(this);
          if (navigManager != null)
          {
            // COM resources are released when the modal window closes, and then the concepts
            // collected during navigation are stored as the project's favorites.
            navigManager.ReleaseCOM();
          }
          BussinesManager.Instance().CurrentProject.StoreFavorites(navigManager.ConceptStoreList);
        }
        finally
        {
          if (mainNavigation != null)
          {
            // The navigation form is disposed even if storing favorites throws.
            mainNavigation.Dispose();
          }
        }
      }
      else
      {
        MessageBox.Show(this, "Error initialize navigation object", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void saveContextFormatToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      // Passes cm as false, so the context is saved even when the menu was not opened from a
      // context button.
      SaveContextToFile(false);
    }

    private void ShowAssignedResidualLattice()
    {
      ResidualLattice reslat = null;
      if (BussinesManager.Instance().CurrentProject.ResidualNormal != null)
      {
        // The editor works on a clone, so cancelling leaves the project's lattice unchanged.
        reslat = BussinesManager.Instance().CurrentProject.ResidualNormal.Clone();
      }
      if (DialogResult.OK == EfmResidualEditor.ShowResidualEditorDetail(this, ref reslat))
      {
        // Accepting with no lattice changes nothing.
        if (reslat == null)
          return;

        bool bAssign = true;
        // A context loaded without a data provider cannot be rebuilt from data, so its residual
        // lattice is kept.
        if (BussinesManager.Instance().CurrentProject.ActiveContext != null &&
            BussinesManager.Instance().CurrentProject.DataProvider == null)
        {
          MessageBox.Show(this, "Residual lattice cann't be change because full context was loaded", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
          bAssign = false;
        }

        if (bAssign)
        {
          // The log wording tells a first assignment from an update; both also log the truth
          // values and the operation type.
          bool oldRlat = BussinesManager.Instance().CurrentProject.ResidualNormal == null;
          if (oldRlat)
          {
            MainHelper.UpdateStateLog(rtfStatus, "New residual lattice assigned to the project", LatticeNavigator.Helper.MessageStateEnum.Done);
            MainHelper.UpdateStateLog(rtfStatus, string.Format("Truth values: {0}", reslat.AssignedTruthValues.ToString()), LatticeNavigator.Helper.MessageStateEnum.Normal);
            MainHelper.UpdateStateLog(rtfStatus, string.Format("Operations: {0}", (reslat.OperationType).ToString()), LatticeNavigator.Helper.MessageStateEnum.Normal);
          }
          else
          {
            MainHelper.UpdateStateLog(rtfStatus, "Residual lattice was updated", LatticeNavigator.Helper.MessageStateEnum.Done);
            MainHelper.UpdateStateLog(rtfStatus, string.Format("Truth values: {0}", reslat.AssignedTruthValues.ToString()), LatticeNavigator.Helper.MessageStateEnum.Normal);
            MainHelper.UpdateStateLog(rtfStatus, string.Format("Operations: {0}", (reslat.OperationType).ToString()), LatticeNavigator.Helper.MessageStateEnum.Normal);
          }
          BussinesManager.Instance().CurrentProject.ResidualNormal = reslat;
        }
        // The button state follows whether the project now has a lattice, including when the
        // assignment was refused.
        if (BussinesManager.Instance().CurrentProject.ResidualNormal != null)
        {
          btnResidualLattice.Enabled = true;
        }
        else
        {
          btnResidualLattice.Enabled = false;
        }
      }
      // Runs after the dialog whatever its result, so the project state display is always
      // refreshed.
      ShowProjectState();
    }

    private void pnlResidualLattice_Click(object sender, System.EventArgs e)
    {
      ShowAssignedResidualLattice();
    }

    private void btnNavigation_Click(object sender, System.EventArgs e)
    {
      ShowNavigationWindow();
    }

    /// <summary>
    /// Event is processed when tool bar button for navigation is clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tbBtnNavigation_Click(object sender, System.EventArgs e)
    {
      ShowNavigationWindow();
    }
    /// <summary>
    /// Event is processed when tool bar button for assign residual lattice is clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tbBtnResidualLattice_Click(object sender, System.EventArgs e)
    {
      ShowAssignedResidualLattice();
    }

    /// <summary>
    /// Event is processed when tool bar button for assign constraints is clicked
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tbBtnConstraints_Click(object sender, System.EventArgs e)
    {
      OpenConstrains(this);
    }

    private void btnConstrains_Click(object sender, System.EventArgs e)
    {
      // Unlike the toolbar button, this button opens constraints only when at least one constraint
      // exists.
      if (BussinesManager.Instance().CurrentProject.ConstrainManager.ConstrainsList.Count > 0)
      {
        OpenConstrains(this);
      }
    }

    private void ShowConstrains(string text)
    {
      // The text argument is not used; it always opens constraints for this form.
      OpenConstrains(this);
    }
  }
}
