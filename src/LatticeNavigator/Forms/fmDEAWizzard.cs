/*
 * Runs a modal wizard that configures a data provider for a CSV or text file, an Excel or Access
 * file, or an SQL Server source, lets the user map and add columns, and previews the transformed
 * rows. BeforeSwitchPages validates the page being left through CheckNextPage, advances m_State
 * and shifts NewIndex to skip the file or server page that does not fit the chosen type;
 * AfterSwitchPages then acts on the page entered according to that state. Settings flow from
 * controls to fields to provider in UpdateLocalInfo and UpdateLocalDataProvider, and back in
 * SetupFromProvider, UpdatePageFile and UpdatePageServer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using LANRERIA.DataExtractor.DataProviders;
using System.ComponentModel;
using LANRERIA.DataExtractor.CSV;
using System.IO;
using LANRERIA.CommonForms.Forms;

namespace LatticeNavigator.Forms
{
    public partial class fmDEAWizzard : Form
    {

        #region - privàtní properties -

        /// <summary> Pøíznak sql 2005  zdroj
        /// </summary>
        private bool m_Sql2005 = false;
        /// <summary> Pokud vymezeni csv má být zpracováno podle vlastního definice sloupcù
        /// </summary>
        private List<CsvRowDef> m_CsvColumnsDef = null;
        /// <summary> Aktuální stav v prùbìhu wizzardu
        /// </summary>
        private FormStateEnum m_State = FormStateEnum.wStart;
        /// <summary> Typ zdroje dat
        /// </summary>
        private DataTypeEnum m_DataType = DataTypeEnum.srcCSV;
        /// <summary> jmeno serveru, je-li datovy zdroj sql kniho
        /// </summary>
        private string m_Server = string.Empty;
        /// <summary> Pokud je datovy zdroj textove data, pak je zde jmeno souboru
        /// </summary>
        private string m_Filename = string.Empty;
        /// <summary> Dotaz na datovy zdroj
        /// </summary>
        private string m_Query = string.Empty;
        /// <summary> Nazev databaze je-li datovy zdroj kniho sql 
        /// </summary>
        private string m_Database = string.Empty;
        /// <summary> Nazev tabulky datoveho zdroje je-li toto požadováno místo dotazu
        /// </summary>
        private string m_TableName = string.Empty;
        /// <summary> Jmeno uzivatele prostøednictvím kterého se má pøihlásit na datový zdroj
        /// </summary>
        private string m_UserName = string.Empty;
        /// <summary> Heslo pro pøihlášení na datový zdroj
        /// </summary>
        private string m_Password = string.Empty;
        /// <summary> Pøíznak je-li zdroj datový tabulka èi dotaz
        /// </summary>
        private bool m_SrcTable = false;          
        /// <summary> Pøíznak je-li prvním øádkem popisovaèe sloupcù v textovém souboru
        /// </summary>
        private bool m_CSVFirstRowHeader = true;
        /// <summary> Znak pro oddìlení sloupcù v textovém souboru
        /// </summary>
        private string m_CSVColumnSeparator = ";";
        /// <summary> Desetinný oddìlovaè
        /// </summary>
        private string m_CSVDecimalSeparator = System.Windows.Forms.Application.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        /// <summary> Poèet øádkù pro zjištìní typu sloupcù v textovém souboru
        /// </summary>
        private int m_CSVTestRowCount = 100;
        /// <summary> Text file format
        /// </summary>
        private CSVFormatEnum m_CSVFormat = CSVFormatEnum.CSVDelimited;
        /// <summary> Za použití jakézto sady znakù má být dekódován textový soubor
        /// </summary>
        private CSVCharacterSetEnum m_CSVCharacterSet = CSVCharacterSetEnum.ANSI;
        /// <summary> Formát datumových hodnot
        /// </summary>
        private CSVDateTimeFormatEnum m_CSVDateFormat = CSVDateTimeFormatEnum.dmyyp;
        /// <summary> Pokud je zdroj SQL server zda má používat pøihlášení windows authentication
        /// </summary>
        private bool m_SQLSPPI = true;
        /// <summary> Datový provider pro práci se zdrojem dat
        /// </summary>
        private BaseDataProvider m_Provider = null;


        // excel data type

        /// <summary> Pøíznak promíchaných dat v jednom sloupci excelu
        /// </summary>
        private bool m_XCelIntermixed = false;

        #endregion

        #region - privátní formuláøe -

        /// <summary> Formuláø pro zobrazení dat
        /// </summary>
        private EfmProjectData m_DataForm = null;

        #endregion

        /// <summary> Inicializuje objekt
        /// </summary>
        public fmDEAWizzard()
        {
            // Builds the pages and wires every handler; m_Provider is still null here, and
            // ShowWizzard assigns it only after construction, before the form loads.
            InitializeComponent();
        }

        #region - Nastavení øízení dialogu -

        private void daeWizzard_Cancel(object sender, CancelEventArgs e)
        {
            // Cancelling anywhere closes with DialogResult.Cancel, so ShowWizzard(ref) leaves the
            // caller's variable pointing at the provider it passed in; because that same object is
            // the one the pages write their settings into, edits made before cancelling can
            // already be in it unless the source type was switched and a new provider was created.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region - AfterSwitchPages -

        /// <summary>
        /// Runs after the wizard has moved and dispatches on m_State, which BeforeSwitchPages has
        /// already set to the step being entered. Entering the file or server page makes sure
        /// m_Provider is of the type chosen on the first page: a provider of the right type is kept
        /// with all its settings, any other is replaced by a new one whose defaults are copied into
        /// the fields and the page's controls.
        /// </summary>
        private void daeWizzard_AfterSwitchPages(object sender, UserControls.Wizard.AfterSwitchPagesEventArgs e)
        {
            switch (m_State)
            {
                case FormStateEnum.wFilePage:

                    // The radio buttons pick the provider class; when the type is unchanged
                    // nothing runs, so values typed on the page earlier stay in place.
                    if (rbCSV.Checked)
                    {
                        if (!(m_Provider is CSVDataProvider))
                        {
                            m_Provider = new CSVDataProvider();           
                            // SetupFromProvider overwrites the private fields from the fresh
                            // provider and UpdatePageFile then copies those fields into the file
                            // page's controls; the reverse order would show the old fields.
                            this.SetupFromProvider();
                            this.UpdatePageFile();
                        }
                    }
                    else if (rbExcel.Checked)
                    {
                        if (!(m_Provider is XCelDataProvider))
                        {
                            m_Provider = new XCelDataProvider();       
                            this.SetupFromProvider();
                            this.UpdatePageFile();
                        }
                    }
                    else if (rbAcces.Checked)
                    {
                        if (!(m_Provider is AccesDataProvider))
                        {
                            m_Provider = new AccesDataProvider();
                            this.SetupFromProvider();
                            this.UpdatePageFile();
                        }
                    }
                    break;
                case FormStateEnum.wSQLPage:

                    if (rbMSSQL.Checked)
                    {                            
                        if (!(m_Provider is MSSqlDataProvider))
                        {
                            m_Provider = new MSSqlDataProvider();
                            this.SetupFromProvider();
                            this.UpdatePageServer();
                        }
                        // Runs for a kept provider too: an empty server name on the provider
                        // becomes "localhost" in the field, the text box and the provider. A null
                        // name was already turned into "localhost" in the field and text box by
                        // SetupFromProvider.
                        if ((m_Provider as MSSqlDataProvider).Server == string.Empty)
                        {
                            m_Server = "localhost";                           
                            edSQLServer.Text = "localhost";
                            (m_Provider as MSSqlDataProvider).Server = "localhost";
                        }
                    }
                    break;

                case FormStateEnum.wMappPage:

                    // Setting DataSource to null first makes the binding source drop its old list
                    // and rebind, so columns read or added since the last visit appear.
                    bsSloupce.DataSource = null;
                    bsSloupce.DataSource = m_Provider.ImportColumns;
                    // Mono's grid does not bind its columns to a list its binding source gets
                    // later (the cells stay empty), so the grid is bound to the source again.
                    grSloupce.DataSource = null;
                    grSloupce.DataSource = bsSloupce;
                    // Refreshes the shared list of source column names before the user can add
                    // calculated columns on this page.
                    UpdateColumsForExpression();
                    grSloupce.Refresh();
                    break;

                case FormStateEnum.wPrewPage:
                    // Entering the preview page runs the import; ImportDataFromSource asks before
                    // repeating one that already produced rows.
                    ImportDataFromSource();
                    break;
            }
            // Runs after every switch, so the count label on the file page always reflects
            // m_CsvColumnsDef.
            UpdateCSVColumnsCount();
        }

        /// <summary> Aktualizuje pøíznak sloupcù pro použití v kalkulacích
        /// </summary>
        private void UpdateColumsForExpression()
        {
            // The list is reached through the type name of the data extractor library and is
            // cleared and refilled in place, so any code holding the same list sees the new names.
            // Calculated columns are left out, e.g. columns A, B and UserCalcCol_3 give [A, B].
            List<string> xlsc = LANRERIA.DataExtractor.ColumsList.ColumnsList;
            xlsc.Clear();
            foreach (ImportDataColumn col in m_Provider.ImportColumns)
            {
                if (!col.Calculated)
                {
                    xlsc.Add(col.SourceColumnName);
                }
            }
        }

        #endregion

        private void daeWizzard_Finish(object sender, EventArgs e)
        {
            // Finishing closes with DialogResult.OK, the only result on which ShowWizzard(ref)
            // copies m_Provider back to the caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region - BeforeSwitchPages -

        /// <summary>
        /// Runs before the wizard moves; setting e.Cancel keeps the current page and changing
        /// e.NewIndex redirects the move. Pages are ordered first, file, server, mappings, data,
        /// finish (indexes 0 to 5), so steps add or subtract one to jump over the page that does
        /// not fit the source type. m_State is advanced here and AfterSwitchPages relies on it.
        /// vpred tells CheckNextPage whether the move is forward; backward moves are never
        /// validated.
        /// </summary>
        private void daeWizzard_BeforeSwitchPages(object sender, UserControls.Wizard.BeforeSwitchPagesEventArgs e)
        {
            bool vpred = false;
            switch (m_State)
            {
                case FormStateEnum.wTypeSrcPage:
                    // Vetev dopøedu pro pøepnutí po typu zpracování dat
                    vpred = true;
                    // CheckNextPage has no checks for the first page, so this returns false; the
                    // real test is the type comparison below.
                    e.Cancel = CheckNextPage(vpred,false);
                    if( !e.Cancel )
                    {
                        if (m_Provider != null)
                        {
                            bool chng = false;
                            // chng is true when the chosen source type no longer matches the
                            // existing provider; the replacement itself happens later in
                            // AfterSwitchPages, and answering Cancel keeps the user on this page.
                            if (rbCSV.Checked)
                                chng = !(m_Provider is CSVDataProvider);
                            else if (rbAcces.Checked)
                                chng = !(m_Provider is AccesDataProvider);
                            else if (rbExcel.Checked)
                                chng = !(m_Provider is XCelDataProvider);
                            else if (rbMSSQL.Checked)
                                chng = !(m_Provider is MSSqlDataProvider);

                            if (chng)
                            {
                                if (DialogResult.Cancel ==
                                MessageBox.Show(this, "Data source type was changed\nWizzard will be initialized", "Data pump", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                                {
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }

                        // Pøesune na další dialog
                        if (rbMSSQL.Checked)
                        {
                            // SQL Server skips the file page: a forward move from index 0 to 1
                            // becomes 0 to 2.
                            e.NewIndex = e.NewIndex + 1;
							m_State = FormStateEnum.wSQLPage;
							SetupControlsOnActivePage();
                        }
                        else
                        {
                            // Any file type moves on to index 1 without adjustment.
                            m_State = FormStateEnum.wFilePage;
							SetupControlsOnActivePage();
                        }
                    }
                    break;
                #region - wFilePage -

                case FormStateEnum.wFilePage:
                    // Copies the page's controls into the provider before either direction, so a
                    // later return to this page starts from what was typed.
                    UpdateLocalDataProvider();
                    if (e.NewIndex >= e.OldIndex)
                    {
                        vpred = true;
                        // The first check (checkColumns false) also reads the first 100 rows, so a
                        // file, table or query that cannot be read stops the move here.
                        e.Cancel = CheckNextPage(vpred,false);
                        if( !e.Cancel )
                        {
                            // An empty mapping is read from the source; a kept mapping stays as
                            // edited and only the provider's source column list is refreshed
                            // through a clone.
                            if (m_Provider.ImportColumns.Count == 0)
                                m_Provider.GetColumns();
                            else
                                ReadSourceColumns();

                            // The second check skips the row read and, for CSV providers, asks
                            // IsImportColumsOK whether the mapping fits the columns now found.
                            e.Cancel = CheckNextPage(vpred,true);
                            if (!e.Cancel)
                            {

                                // Pouze pokud se jedná o asci soubor s definovanými šíøkami
                                if (!(m_Provider is AccesDataProvider) &&
                                    m_Provider.ImportColumns.Count > 0)
                                {
                                    // Non-Access providers with columns get UpdateStringSize;
                                    // Access sources get it only when they are a query, not a
                                    // table.
                                    m_Provider.UpdateStringSize();
                                }

                                // Pouze pokud to není tabulka access nebo není další dialog
                                // pøíznaèný pro SQL server
                                if ((m_Provider is AccesDataProvider) &&
                                    !m_Provider.SourceIsTable())
                                {
                                    m_Provider.UpdateStringSize();
                                }
                                
                                // Skips the server page: index 1 to 2 becomes 1 to 3, the mappings
                                // page.
                                e.NewIndex = e.NewIndex + 1;
                                m_State = FormStateEnum.wMappPage;
                                SetupControlsOnActivePage();
                            }
                        }
                    }
                    else
                    {
                        vpred = false;
                        e.Cancel = CheckNextPage(vpred,false);

                        if( !e.Cancel )
                        {
                        // Going back from the file page lands on index 0 without adjustment.
                        m_State = FormStateEnum.wTypeSrcPage;
						SetupControlsOnActivePage();
                    }
                    }
                    break;
                #endregion
                #region - wSQLParams -

                case FormStateEnum.wSQLPage:
                    // As on the file page, the server page's controls reach the provider before
                    // the check.
                    UpdateLocalDataProvider();
                    if (e.NewIndex >= e.OldIndex)
                    {
                        vpred = true;
                        // columnsRead is true when the mapping was empty and is read now, before
                        // the check, because CheckNextPage refuses an SQL source without import
                        // columns.
                        bool columnsRead = m_Provider.ImportColumns.Count == 0;
                        if (columnsRead)
                            m_Provider.GetColumns();
                        e.Cancel = CheckNextPage(vpred,false);
                        // Columns read for a source the check refuses are dropped again (with no
                        // table given they are those of every table), so the next try reads them anew.
                        if (e.Cancel && columnsRead)
                            m_Provider.ImportColumns.Clear();

                        if( !e.Cancel )
                        {
                            // A mapping that already existed is kept; only the source column list
                            // is read again.
                            if (!columnsRead)
                                ReadSourceColumns();
                            if( m_Provider.ImportColumns.Count > 0 )
                            {
                                // Only a query source gets UpdateStringSize here; a table keeps
                                // its sizes.
                                if (!m_Provider.SourceIsTable())
                                    m_Provider.UpdateStringSize();
                            }
                        	// From index 2 the next index is already 3, the mappings page, so no
                        	// adjustment is needed.
                        	m_State = FormStateEnum.wMappPage;
							SetupControlsOnActivePage();
                        }
                    }
                    else
                    {
                        vpred = false;
                        e.Cancel = CheckNextPage( vpred,false);

                        if( !e.Cancel )
                        {
                            // Back from the server page skips the file page: index 2 to 1 becomes
                            // 2 to 0.
                            e.NewIndex = e.NewIndex - 1;
                            m_State = FormStateEnum.wTypeSrcPage;
                            SetupControlsOnActivePage();
                        }
                    }
                    break;
                #endregion
                #region - wMappPage -

                case FormStateEnum.wMappPage:
                    
                    if ( e.NewIndex >= e.OldIndex )
                    {
                        vpred = true;
                        // CheckNextPage has no checks for the mappings page, so this never
                        // cancels.
                        e.Cancel = CheckNextPage(vpred,false);
                        if (e.Cancel) break;

                        daeWizzard.ProgressVisible = true;
                        daeWizzard.ProgressPosition = 0;

                        try
                        {
                            // The state is set here so that AfterSwitchPages runs
                            // ImportDataFromSource for the preview page; the progress bar shown
                            // above is hidden again in finally whatever DataPump does.
                            m_State = FormStateEnum.wPrewPage;
                            SetupControlsOnActivePage();
                            DataPump();
                        }
                        finally
                        {
                            daeWizzard.ProgressVisible = false;
                        }
                    }
                    else
                    {
                        vpred = false;
                        e.Cancel = CheckNextPage( vpred,false);

                        if( !e.Cancel )
                        {
                        // Back from mappings returns to the page the source came from: SQL goes 3
                        // to 2 unchanged, file types turn 3 to 2 into 3 to 1.
                        if (rbMSSQL.Checked)
                        {
                            m_State = FormStateEnum.wSQLPage;
							SetupControlsOnActivePage();
                        }
                        else
                        {
                            e.NewIndex = e.NewIndex - 1;
                            m_State = FormStateEnum.wFilePage;
							SetupControlsOnActivePage();
                        }
                        }
                    }
                    break;
                #endregion
                #region - wPrewPage -

                case FormStateEnum.wPrewPage:
                    if (e.NewIndex >= e.OldIndex)
                    {
                        vpred = true;
                        // Forward from the preview is refused while the import has no rows.
                        e.Cancel = CheckNextPage( vpred,false);
                        if (e.Cancel) break;

                        m_State = FormStateEnum.wFinish;
						SetupControlsOnActivePage();
                    }
                    else
                    {
                        vpred = false;
                        e.Cancel = CheckNextPage( vpred,false);

                        if( !e.Cancel )
                        {
                        // Back to mappings is index 4 to 3, with no adjustment.
                        m_State = FormStateEnum.wMappPage;
							SetupControlsOnActivePage();
                    }
                }
                    break;
                #endregion
                #region - wFinish -

                case FormStateEnum.wFinish:
                    // Only backward moves change the state on the last page; a forward request
                    // leaves m_State as it is.
                    if (e.NewIndex < e.OldIndex)
                    {
                        vpred = false;
                        e.Cancel = CheckNextPage( vpred,false);
                        if (e.Cancel) break;

                        m_State = FormStateEnum.wPrewPage;
						SetupControlsOnActivePage();
                    }
                    break;
                #endregion
            }

        }

        /// <summary> Kontroluje zda pøejde na další stránku
        /// </summary>
        /// <param name="vpred">Pøepne na další pøíštì</param>
        /// <param name="checkColumns">Pokud je true tak zkontroluje sloupce</param>
        private bool CheckNextPage(bool vpred, bool checkColumns)
        {
            // Returns true to cancel the move and false to allow it; backward moves always pass.
            // Each case stops at its first failing check through break, the message is collected
            // in errors, and one dialog lists them at the end.
            if (!vpred) return false;

            List<string> errors = new List<string>();

            switch (m_State)
            {
                #region - wFilePage -

                case FormStateEnum.wFilePage:

                    // Refreshes fields and provider so the checks below see the current controls,
                    // e.g. a separator typed a moment ago.
                    UpdateLocalDataProvider();
                    if (!File.Exists(edFileName.Text))
                    {
                        errors.Add("File doesn't exist: " + edFileName.Text);
                        break;
                    }
                    if (rbTable.Checked)
                    {
                        if (cmbTables.Text.Length == 0)
                        {
                            errors.Add("Table name must be filled");
                            break;
                        }
                    }
                    else
                    {
                        if (edQuery.Text.Length == 0)
                        {
                            errors.Add("Data query must be filled");
                            break;
                        }
                    }
                    // A null provider is reported but does not break out; the row read and the CSV
                    // checks below are skipped by their own null tests.
                    if (m_Provider == null)
                    {
                        errors.Add("Data Provider doesn't exist");
                    }
                    try
                    {
                        // Reading rows proves the source can actually be opened; with checkColumns
                        // true the read is skipped because it already ran on the first call.
                        if (!checkColumns && m_Provider != null)
                            m_Provider.GetFirst100Rows();
                    }
                    catch (Exception e)
                    {
                        errors.Add("Error to get data rows: " + e.Message);
                        break;
                    }
                    if ((m_Provider != null) &&
                        (m_Provider is CSVDataProvider))
                    {
                        // The combo text is compared with enum names: only Delimited needs a
                        // separator, and only FixedLength needs column definitions.
                        if (cbFormat.Text == CSVFormatEnum.Delimited.ToString())
                        {
                            if (m_CSVColumnSeparator.Length == 0)
                            {
                                errors.Add("Columns separator cann't be empty");
                                break;
                            }
                        }
                        if (cbFormat.Text == CSVFormatEnum.FixedLength.ToString())
                        {
                            if (m_CsvColumnsDef.Count == 0)
                            {
                                errors.Add("Columns definition cann't be empty");
                                break;
                            }
                            // Every definition needs a non-zero width; the first zero stops the
                            // scan, e.g. widths 10, 0, 5 fail at the second.
                            bool chyba = false;
                            foreach (CsvRowDef row in m_CsvColumnsDef)
                            {
                                if (row.ColumnWidth == 0)
                                {
                                    chyba = true;
                                    break;
                                }
                            }
                            if (chyba)
                            {
                                errors.Add("Columns definition isn't correct filled (width of column)");
                                break;
                            }
                        }
                        if (m_CSVDecimalSeparator.Length == 0)
                        {
                            errors.Add("Decimal separator cann't be empty");
                            break;
                        }
                        // Column consistency is checked only on the second call, after the mapping
                        // has been read.
                        if ((m_Provider != null) && (checkColumns))
                        {
                            string message;
                            if (!m_Provider.IsImportColumsOK(out message))
                                errors.Add(message);
                        }
                    }
                    break;
                #endregion
                #region - wSQLParams -

                case FormStateEnum.wSQLPage:
                    // The SQL checks run server, database, then table or query, reporting only the
                    // first one that is empty.
                    if (edSQLServer.Text.Length == 0)
                    {
                        errors.Add("Server must be filled");
                        break;
                    }
                    if (cmbSQLDatabase.Text.Length == 0)
                    {
                        errors.Add("Database must be filled");
                        break;
                    }
                    if (rbSQLTableSrc.Checked)
                    {
                        if (cmbSQLTables.Text.Length == 0)
                        {
                            errors.Add("Table name must be filled");
                            break;
                        }
                    }
                    else
                    {
                        if (edSQLQuery.Text.Length == 0)
                        {
                            errors.Add("Data query must be filled");
                            break;
                        }
                    }
                    try
                    {
                        if (!checkColumns && m_Provider != null)
                            m_Provider.GetFirst100Rows();
                    }
                    catch (Exception e)
                    {
                        errors.Add("Error to get data rows: " + e.Message);
                        break;
                    }
                    // BeforeSwitchPages reads the columns before this check, so an empty list
                    // means the source gave none.
                    if (m_Provider.ImportColumns.Count == 0)
                    {
                        errors.Add("There is not selected columns for import");
                        break;
                    }
                    break;
                #endregion
                #region - wMappPage -

                case FormStateEnum.wMappPage:
                    break;
                #endregion
                #region - wPrewPage -

                case FormStateEnum.wPrewPage:

                    // The preview may be left forward only when the import produced at least one
                    // row; a failed import empties the table, so it is stopped here too.
                    if (m_Provider.ImportedData.Rows.Count <= 0)
                    {
                        errors.Add("DData source is empty\nPlease change import settings.");
                        break;
                    }
                    break;
                #endregion
            }

            if (errors.Count > 0)
            {
                // EfmErrorDlg shows all collected messages; returning true makes the caller set
                // e.Cancel.
                EfmErrorDlg.ShowErrors(this,"Data pump wizzard", errors.ToArray());
                return true;
            }
            return false;
        }

        #endregion

        #region - UpdateLocalDataProvider -

        /// <summary> A kept column mapping is not read again, so the source's own column list (that a
        /// later change of the source is compared with) is read through a clone, leaving the mapping.
        /// </summary>
        private void ReadSourceColumns()
        {
            // Only Columns is taken from the copy; the clone itself is then dropped.
            BaseDataProvider copy = m_Provider.Clone();
            copy.GetColumns();
            m_Provider.Columns = copy.Columns;
        }

        /// <summary>
        /// Writes the page settings into whichever provider type m_Provider is, and does nothing
        /// before a provider exists.
        /// </summary>
        private void UpdateLocalDataProvider()
        {
            if (m_Provider == null)
                return;

            // The fields are refreshed first, then one branch writes them into the matching
            // provider and returns. For CSV the path is split, e.g. C:\data\sales.csv gives the
            // name sales.csv and the folder C:\data; an empty file name gives an empty folder.
            UpdateLocalInfo();

            // Nstavení datového zdroje
            if (m_Provider is CSVDataProvider)
            {
                (m_Provider as CSVDataProvider).Settings.FileName = Path.GetFileName(m_Filename);
                (m_Provider as CSVDataProvider).Settings.FirstLineRow = m_CSVFirstRowHeader;
                (m_Provider as CSVDataProvider).Settings.FilePath = m_Filename == string.Empty ? string.Empty : Path.GetDirectoryName(m_Filename);
                // Only the first character of the separator text is used, e.g. ";" gives ';'; an
                // empty text leaves the provider's previous separator.
                if (m_CSVColumnSeparator.Length > 0)
                    (m_Provider as CSVDataProvider).Settings.ColumnSeparator = m_CSVColumnSeparator[0];
                (m_Provider as CSVDataProvider).Settings.DecSeparator = m_CSVDecimalSeparator;
                (m_Provider as CSVDataProvider).Settings.Format = m_CSVFormat;
                (m_Provider as CSVDataProvider).Settings.CharSet = m_CSVCharacterSet;
                (m_Provider as CSVDataProvider).Settings.MaxScan =  m_CSVTestRowCount;
                (m_Provider as CSVDataProvider).Settings.DtTiFormat = m_CSVDateFormat;
                (m_Provider as CSVDataProvider).SetSource(rbTable.Checked ? m_TableName : m_Query, rbTable.Checked);
                // For every type SetSource gets the table name in table mode and the query text
                // otherwise, with the flag telling which.
                return;
            }

            if (m_Provider is XCelDataProvider)
            {
                (m_Provider as XCelDataProvider).FileName = m_Filename;
                (m_Provider as XCelDataProvider).FirstRowNames = m_CSVFirstRowHeader;
                (m_Provider as XCelDataProvider).Intermixed = m_XCelIntermixed;
                (m_Provider as XCelDataProvider).SetSource(rbTable.Checked ? m_TableName : m_Query, rbTable.Checked);
                return;
            }

            if (m_Provider is AccesDataProvider)
            {
                (m_Provider as AccesDataProvider).DatabaseName = m_Filename;
                (m_Provider as AccesDataProvider).SetSource(rbTable.Checked ? m_TableName : m_Query, rbTable.Checked);
                return;
            }

            // With SPPI login the user name and password are sent empty, whatever the text boxes
            // hold.
            if (m_Provider is MSSqlDataProvider)
            {
                (m_Provider as MSSqlDataProvider).SQL2005 = m_Sql2005;
                (m_Provider as MSSqlDataProvider).Server = m_Server;
                (m_Provider as MSSqlDataProvider).DatabaseName = m_Database;
                (m_Provider as MSSqlDataProvider).SPPIAuth = m_SQLSPPI;
                (m_Provider as MSSqlDataProvider).UserName = m_SQLSPPI ? string.Empty : m_UserName;
                (m_Provider as MSSqlDataProvider).Password = m_SQLSPPI ? string.Empty : m_Password;
                (m_Provider as MSSqlDataProvider).SetSource(rbSQLTableSrc.Checked ? m_TableName : m_Query, rbSQLTableSrc.Checked);
                return;
            }
        }

        /// <summary> Aktualizuje promìnné své tøídy ze stránkového stavu
        /// </summary>
        private void UpdateLocalInfo()
        {
            // rbMSSQL decides which page is read: the file page for CSV, Excel and Access, the
            // server page for SQL Server; the other page's fields keep their values.
            if (!rbMSSQL.Checked)
            {
                m_Filename = edFileName.Text;
                m_SrcTable = rbTable.Checked;
                m_TableName = cmbTables.Text;
                m_Query = edQuery.Text;
                // The spin box allows 0 to 1000, so the row count for type detection stays in that
                // range.
                m_CSVTestRowCount = (int)edMaxScan.Value;
                m_CSVColumnSeparator = edOddelovac.Text;
                m_CSVFirstRowHeader = ckHeader.Checked;
                m_CSVDecimalSeparator = edDecimalSeparator.Text;
                m_XCelIntermixed = chkExcelMixed.Checked;
                m_CSVDateFormat = CSVSettings.GetDatTimeEnumFromString(cbDateFormat.Text);
                // The format and charset combos are bound to the enum names in Load, so their text
                // parses back to the enum value; an empty text would make Enum.Parse throw.
                m_CSVFormat = (CSVFormatEnum)Enum.Parse(typeof(CSVFormatEnum), cbFormat.Text);
                m_CSVCharacterSet = (CSVCharacterSetEnum)Enum.Parse(typeof(CSVCharacterSetEnum), cbSada.Text);
            }
            else
            {
                m_Server = edSQLServer.Text;
                m_UserName = edSQLUserName.Text;
                m_Query = edSQLQuery.Text;
                m_SrcTable = rbSQLTableSrc.Checked;
                m_SQLSPPI = rbSQLLoginSPPI.Checked;
                m_TableName = cmbSQLTables.Text;
                m_Query = edSQLQuery.Text;
                m_Sql2005 = rbSQL2005.Checked;
                m_Password = edSQLPassword.Text;
                m_Database = cmbSQLDatabase.Text;
            }
        }

        #endregion

        #region - DataPump -

        private void DataPump()
        {
        }

        #endregion

        #endregion

        #region - Zdroj dat -

        /// <summary> Obsluha událostí pøi spuštìní
        /// </summary>
        private void fmDEAWizzard_Shown(object sender, EventArgs e)
        {
            // The first page is active once the form is shown; its radio button follows
            // m_DataType, which SetupFromProvider set from a provider handed in, else the default
            // srcCSV.
            m_State = FormStateEnum.wTypeSrcPage;
            UpdateRBDataSource();
        }

        #endregion

        #region - Aktualizace stránkových kontorlek -

        #region - UpdateRBDataSource - wFilePage -

        /// <summary> Aktualizuje boxy reprezentující typ zdroje dat
        /// </summary>
        private void UpdateRBDataSource()
        {
            switch (m_DataType)
            {
                case DataTypeEnum.srcCSV:
                    rbCSV.Checked = true;
                    break;
                case DataTypeEnum.srcAcces:
                    rbAcces.Checked = true;
                    break;
                // There is no XML radio button, so an XML type shows as CSV.
                case DataTypeEnum.SrcXML:
                    rbCSV.Checked = true;
                    break;
                case DataTypeEnum.srcExcel:
                    rbExcel.Checked = true;
                    break;
                case DataTypeEnum.srcSQL:
                    rbMSSQL.Checked = true;
                    break;
                default:
                    rbCSV.Checked = true;
                    break;
            }
        }
        #endregion

        /// <summary> Aktualizuje informace v boxech datového zdroje
        /// </summary>
        private void UpdatePageFile()
        {
            // Writes the fields into the file page; a table source shows only its name and clears
            // the query box, a query source the reverse.
            edFileName.Text = m_Filename;
            rbTable.Checked = m_SrcTable;
            rbQuery.Checked = !m_SrcTable;
            if (m_SrcTable)
            {
                cmbTables.Text = m_TableName;
                edQuery.Text = "";
            }
            else
            {
                cmbTables.Text = "";
                edQuery.Text = m_Query;
            }
            // The spin box accepts 0 to 1000 only; a field outside that range makes this
            // assignment throw.
            edMaxScan.Value = m_CSVTestRowCount;
            edOddelovac.Text = m_CSVColumnSeparator;
            ckHeader.Checked = m_CSVFirstRowHeader;
            edDecimalSeparator.Text = m_CSVDecimalSeparator;
            cbDateFormat.Text = CSVSettings.TranslateDateFormat(m_CSVDateFormat);
            cbFormat.Text = m_CSVFormat.ToString();
            cbSada.Text = m_CSVCharacterSet.ToString();
            chkExcelMixed.Checked = m_XCelIntermixed;
        }

        /// <summary> Setup server page
        /// </summary>
        private void UpdatePageServer()
        {
            // Same mapping for the server page; both radios of each pair are set so exactly one of
            // them is checked.
            edSQLServer.Text = m_Server;
            edSQLUserName.Text = m_UserName;
            edSQLPassword.Text = m_Password;
            edSQLQuery.Text = m_Query;
            rbSQLTableSrc.Checked = m_SrcTable;
            rbSQLQuerySrc.Checked = !m_SrcTable;
            rbSQLLoginSPPI.Checked = m_SQLSPPI;
            rbSQLLoginMixed.Checked = !m_SQLSPPI;
            rbSQL2000.Checked = !m_Sql2005;
            rbSQL2005.Checked = m_Sql2005;
            cmbSQLDatabase.Text = m_Database;
            if (m_SrcTable)
            {
                cmbSQLTables.Text = m_TableName;
                edSQLQuery.Text = string.Empty;
            }
            else
            {
                cmbSQLTables.Text = string.Empty;
                edSQLQuery.Text = m_Query;
            }
        }

        /// <summary> Provede nastavení ovládacích prvkù
        /// </summary>
        private void fmDEAWizzard_Load(object sender, EventArgs e)
        {
            // Fills the charset, format and date combos; their text is parsed back into enums in
            // UpdateLocalInfo.
            cbSada.DataSource = Enum.GetNames(typeof(CSVCharacterSetEnum));
            cbFormat.DataSource = Enum.GetNames(typeof(CSVFormatEnum));
            cbDateFormat.DataSource = CSVSettings.GetDateTimeEnumNames();
            // Binding the lists selects their first items: a provider handed in is shown again.
            if (m_Provider != null)
                UpdatePageFile();
            // The bar is shown only while an import runs.
            daeWizzard.ProgressVisible = false;

            // Under Mono this fixed dialog's client area is scaled about 19px shorter than the
            // wizard in it, so the pages scroll and hide their lowest buttons; it is made as tall
            // as the wizard.
            if (ClientSize.Height < daeWizzard.Height)
                ClientSize = new Size(ClientSize.Width, daeWizzard.Height);
        }

        #endregion
    



        #region - Pomocné metody pro pøíslušné datové zdroje -

        /// <summary> Zobrazí dialog wizzardu
        /// </summary>
        /// <param name="owner">Rodièovské okno</param>
        /// <returns>Pøi OKu je vrácen OK</returns>
        public static DialogResult ShowWizzard(Form owner)
        {
            // Opens the wizard with no provider; the default CSV choice creates one when the file
            // page is entered. Only the dialog result is returned, and the configured provider
            // goes with the disposed form.
            BaseDataProvider local = null;
            using (fmDEAWizzard wiz = new fmDEAWizzard())
            {
                wiz.m_Provider = local;   // Null data nejsou
                if (local != null)
                    wiz.SetupFromProvider();
                return wiz.ShowDialog(owner);
            }
        }

        /// <summary> Zobrazí dialog wizzardu
        /// </summary>
        /// <param name="owner">Rodièovské okno</param>
        /// <param name="baseProvider">Provider dat na kterém budou následovat další operace</param>
        /// <returns>Pøi OKu je vrácen OK</returns>
        public static DialogResult ShowWizzard(Form owner, ref BaseDataProvider baseProvider)
        {
            // The provider handed in is loaded into the fields and both pages before the dialog
            // opens, so editing starts from its settings. On OK the caller's variable gets
            // m_Provider, which is a new object if the source type was changed; on any other
            // result the variable is left alone.
            using (fmDEAWizzard wiz = new fmDEAWizzard())
            {
                wiz.m_Provider = baseProvider;
                if (baseProvider != null)
                {
                    wiz.SetupFromProvider();
                    wiz.UpdateRBDataSource();
                    wiz.UpdatePageFile();
                    wiz.UpdatePageServer();
                }
                DialogResult res = wiz.ShowDialog(owner);
                if (res == DialogResult.OK)
                    baseProvider = wiz.m_Provider;
                return res;
            }
        }

        /// <summary>
        /// Copies a provider's settings into the private fields and sets m_DataType from its class;
        /// settings that do not apply to that type are reset to defaults. An XML provider ends in
        /// NotImplementedException and any other unknown class in NotSupportedException, which
        /// reach the caller, AfterSwitchPages or ShowWizzard.
        /// </summary>
        private void SetupFromProvider()
        {
            if (m_Provider == null)
                return;

            if (m_Provider is CSVDataProvider)
            {
                m_Filename = (m_Provider as CSVDataProvider).Settings.FullFileName;
                m_SrcTable = (m_Provider as CSVDataProvider).SourceIsTable();
                // For a CSV query source the table name falls back to the file name, e.g.
                // C:\data\sales.csv gives sales.csv.
                m_TableName = m_SrcTable ? (m_Provider as CSVDataProvider).GetSource() : Path.GetFileName(m_Filename);
                m_Query = m_SrcTable ? string.Empty : (m_Provider as CSVDataProvider).GetSource();
                m_CSVTestRowCount = (m_Provider as CSVDataProvider).Settings.MaxScan;
                m_CSVColumnSeparator = (m_Provider as CSVDataProvider).Settings.ColumnSeparator.ToString();
                m_CSVFirstRowHeader = (m_Provider as CSVDataProvider).Settings.FirstLineRow;
                m_CSVDecimalSeparator = (m_Provider as CSVDataProvider).Settings.DecSeparator;
                m_CSVDateFormat = (m_Provider as CSVDataProvider).Settings.DtTiFormat;
                m_CSVFormat = (m_Provider as CSVDataProvider).Settings.Format;
                m_CSVCharacterSet = (m_Provider as CSVDataProvider).Settings.CharSet;
                m_XCelIntermixed = false;
                m_DataType = DataTypeEnum.srcCSV;

                // Definitions are cloned, so edits in the column dialog reach the provider only
                // when FileCSVDefinition writes them back. CSV is the only type that gets a
                // non-null list, which FileCSVDefinition, SelectDataFile and CheckNextPage rely
                // on.
                m_CsvColumnsDef = new List<CsvRowDef>();
                foreach (CsvRowDef row in (m_Provider as CSVDataProvider).Settings.DefRows)
                {
                    m_CsvColumnsDef.Add(row.Clone());
                }
                return;
            }

            if (m_Provider is XCelDataProvider)
            {
                m_Filename = (m_Provider as XCelDataProvider).FileName;
                m_SrcTable = (m_Provider as XCelDataProvider).SourceIsTable();
                m_TableName = m_SrcTable ? (m_Provider as XCelDataProvider).SheetName : string.Empty;
                m_Query = m_SrcTable ? string.Empty : (m_Provider as XCelDataProvider).Query;
                // Excel has no text settings; the CSV fields get fixed defaults so the file page
                // shows them if the type is switched later.
                m_CSVTestRowCount = 10;
                m_CSVColumnSeparator = ";";
                m_CSVFirstRowHeader = (m_Provider as XCelDataProvider).FirstRowNames;
                m_XCelIntermixed = (m_Provider as XCelDataProvider).Intermixed;
                m_CSVDecimalSeparator = System.Windows.Forms.Application.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                m_CSVDateFormat = CSVDateTimeFormatEnum.dmyyp;
                m_CSVFormat = CSVFormatEnum.CSVDelimited;
                m_CSVCharacterSet = CSVCharacterSetEnum.ANSI;

                m_CsvColumnsDef = null;
                m_DataType = DataTypeEnum.srcExcel;
                return;
            }

            if (m_Provider is AccesDataProvider)
            {
                m_CsvColumnsDef = null;
                m_Filename = (m_Provider as AccesDataProvider).DatabaseName;
                m_SrcTable = (m_Provider as AccesDataProvider).SourceIsTable();
                m_TableName = m_SrcTable ? (m_Provider as AccesDataProvider).GetSource() : string.Empty;
                m_Query = m_SrcTable ? string.Empty : (m_Provider as AccesDataProvider).GetSource();
                m_CSVTestRowCount = 10;
                m_CSVColumnSeparator = ";";
                m_CSVFirstRowHeader = true;
                m_XCelIntermixed = false;
                m_CSVDecimalSeparator = System.Windows.Forms.Application.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                m_CSVDateFormat = CSVDateTimeFormatEnum.dmyyp;
                m_CSVFormat = CSVFormatEnum.CSVDelimited;
                m_CSVCharacterSet = CSVCharacterSetEnum.ANSI;

                m_CsvColumnsDef = null;
                m_DataType = DataTypeEnum.srcAcces;
                return;
            }

            if (m_Provider is MSSqlDataProvider)
            {
                m_CsvColumnsDef = null;
                m_Sql2005 = (m_Provider as MSSqlDataProvider).SQL2005;
                // A null server becomes "localhost" and a null database an empty string, so the
                // text boxes never receive null.
                m_Server = (m_Provider as MSSqlDataProvider).Server ?? "localhost";
                m_SQLSPPI = (m_Provider as MSSqlDataProvider).SPPIAuth;
                m_UserName = (m_Provider as MSSqlDataProvider).SPPIAuth ? string.Empty : (m_Provider as MSSqlDataProvider).UserName;
                m_Password = (m_Provider as MSSqlDataProvider).SPPIAuth ? string.Empty : (m_Provider as MSSqlDataProvider).Password;
                m_SrcTable = (m_Provider as MSSqlDataProvider).SourceIsTable();
                m_TableName = m_SrcTable ? (m_Provider as MSSqlDataProvider).GetSource() : string.Empty;
                m_Query = m_SrcTable ? string.Empty : (m_Provider as MSSqlDataProvider).GetSource();
                m_DataType = DataTypeEnum.srcSQL;
                m_Database = (m_Provider as MSSqlDataProvider).DatabaseName ?? string.Empty;
                return;
            }

            if (m_Provider is XMLDataProvider)
            {
                m_DataType = DataTypeEnum.SrcXML;
                throw new NotImplementedException("Method not implemented for: " + m_Provider.GetType().ToString());
            }

            throw new NotSupportedException("Not supported DataProvider type of:" + m_Provider.GetType().ToString());
        }

        #region - UpdateCSVColumnsCount -

        /// <summary> Aktualizuje zobrazení poètu definovaných sloupcù pro csv
        /// </summary>
        private void UpdateCSVColumnsCount()
        {
            // Shows the definition count in brackets, e.g. three definitions give "(3)"; types
            // with a null list show "(0)".
            if (m_CsvColumnsDef != null)
            {
                laFileColumns.Text = string.Format("({0})", m_CsvColumnsDef.Count);
            }
            else
            {
                laFileColumns.Text = "(0)";
            }
        }

        #endregion
        #endregion

        #region - Nastavení prvkù pro soubrnou stránku -

        /// <summary>
        /// Sets which controls of the file or server page can be used, by source type and by the
        /// table or query choice; BeforeSwitchPages calls it each time one of these pages is
        /// entered.
        /// </summary>
        private void SetupControlsOnActivePage()
        {
            switch (m_State)
            {
                #region - wFilePage -

                case FormStateEnum.wFilePage:
                    // Everything type-specific is disabled first and enabled per type below.
                    edMaxScan.Enabled = false;
                    edOddelovac.Enabled = false;
                    ckHeader.Enabled = false;
                    edDecimalSeparator.Enabled = false;
                    cbDateFormat.Enabled = false;
                    cbFormat.Enabled = false;
                    cbSada.Enabled = false;
                    chkExcelMixed.Enabled = false;
                    btnFileGetTables.Enabled = false;

                    btnFileDefineColumns.Enabled = false;

                    btnFileShowData.Enabled = rbTable.Checked;


                    // Akceptování nebo zakázání rùzných èástí
                    laFileColumns.Text = "(0)";
                    // CSV gets all text format settings and the column definition button; Excel
                    // gets the header and intermixed options and table listing; Access only table
                    // listing.
                    if (rbCSV.Checked)
                    {
                        edMaxScan.Enabled = true;
                        edOddelovac.Enabled = true;
                        ckHeader.Enabled = true;
                        edDecimalSeparator.Enabled = true;
                        cbDateFormat.Enabled = true;
                        cbFormat.Enabled = true;
                        cbSada.Enabled = true;

                        btnFileDefineColumns.Enabled = true;
                    }
                    else if (rbExcel.Checked)
                    {
                        ckHeader.Enabled = true;
                        chkExcelMixed.Enabled = true;
                        btnFileGetTables.Enabled = true;
                    }
                    else
                    {
                        btnFileGetTables.Enabled = true;
                    }

                    // These helpers run last and override some settings above: the separator box
                    // follows the format, Get Tables and the show-data button follow the table or
                    // query choice, and SetupFileShowDataButton finally enables the show-data
                    // button.
                    UpdateCSVColumnsCount();
                    UpdateControlsCSVOddelovac();
                    UpdateControlsFileTableQuery();
                    SetupFileShowDataButton();
                    break;
                #endregion
                #region - wSQLPage -

                case FormStateEnum.wSQLPage:
                    // The login boxes are usable only with Name/Password login.
                    edSQLPassword.Enabled = !rbSQLLoginSPPI.Checked;
                    edSQLUserName.Enabled = !rbSQLLoginSPPI.Checked;
                    btnSQLTestConnection.Enabled = true;
                    btnSQLGetDB.Enabled = true;
                    btnSQLGetTables.Enabled = true;
                    btnSQLData.Enabled = true;
                    btnSQLShowColumns.Enabled = true;
                    // Test Query applies only to a query source; UpdateControlsSQLTableQuery then
                    // sets the remaining table or query controls.
                    btnSQLTestQuery.Enabled = !rbSQLTableSrc.Checked;
                    UpdateControlsSQLTableQuery();
                    break;
                #endregion
            }
        }

        #endregion

        #region - Menu -

        #region - btnFileOpen_Click -

        private void btnFileOpen_Click(object sender, EventArgs e)
        {
            SelectDataFile();
        }

        /// <summary>
        /// Lets the user pick the data file for the chosen type and, when a different file replaces
        /// an earlier one, offers to reset everything read from the old one.
        /// </summary>
        private void SelectDataFile()
        {

            // Natavìní file filtru pro otevøení
            openFileDialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            // The dialog starts in the program's folder, or in the folder of the current file
            // while that file still exists.
            if (m_Filename != null)
            {
                if (File.Exists(m_Filename))
                {
                    openFileDialog.InitialDirectory = Path.GetDirectoryName(m_Filename);
                }
            }
            // Filter and default name follow the selected type; the last branch covers any other
            // type.
            if (rbCSV.Checked)
            {
                openFileDialog.FileName = "*.csv";
                openFileDialog.DefaultExt = "*.csv";
                openFileDialog.Filter = "Comma separated values (*.csv)|*.csv|Text files (*.txt)|*.txt|Ascii files(*.asc)|*.asc";
            }
            else if (rbExcel.Checked)
            {
                openFileDialog.FileName = "*.xls";
                openFileDialog.DefaultExt = "*.xls";
                openFileDialog.Filter = "Excel files (*.xls)|*.xls";
            }
            else if (rbAcces.Checked)
            {
                openFileDialog.FileName = "*.mdb";
                openFileDialog.DefaultExt = "*.mdb";
                openFileDialog.Filter = "Access file (*.mdb)|*.mdb";
            }
            else
            {
                openFileDialog.FileName = "*.*";
                openFileDialog.DefaultExt = "*.*";
                openFileDialog.Filter = "All files(*.*)|*.*";
            }

            if (DialogResult.OK == openFileDialog.ShowDialog())
            {
                if (rbCSV.Checked)
                {
                    // Vìnnu kontrola zda soubory mají povolenou pøíponu
                    string suffix = Path.GetExtension(openFileDialog.FileName);
                    // Path.GetExtension keeps the dot and the comparison is case-sensitive, e.g.
                    // DATA.CSV gives ".CSV" and is refused.
                    if( !(suffix == ".csv" || suffix == ".asc" || suffix == ".txt") )
                    {
                        MessageBox.Show(this, string.Format("Extension (*{0}) selected file is not supported." 
                                            + "\nSource file must have extension (*.csv, *.txt, *.asc).",suffix), "Data pump", 
                                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                // The old name tells a real change apart from a first selection or choosing the
                // same file again.
                string oldFn = edFileName.Text;
                edFileName.Text = openFileDialog.FileName;
                m_Filename = edFileName.Text;
                if (rbCSV.Checked)
                {
                    // For CSV the file itself is the table, so its name goes into the tables box,
                    // e.g. C:\data\sales.csv gives sales.csv.
                    cmbTables.Text = Path.GetFileName(edFileName.Text);
                    if (oldFn.Length > 0 && oldFn != edFileName.Text)
                    {
                        // Answering No treats the new file as unrelated: the query, the table
                        // list, both copies of the column definitions and every data collection
                        // the provider holds are cleared, and the format controls return to
                        // defaults. Yes keeps them all.
                        if (DialogResult.No == MessageBox.Show(this, "Data source was changed.\nIs this selected data source structure similar to the data source selected before.",
                                                              "Data pump", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            cmbTables.Items.Clear();
                            edQuery.Text = string.Empty;
                            // m_CsvColumnsDef is non-null here because the CSV provider of the
                            // file page was set up by SetupFromProvider, which creates the list.
                            if (m_CsvColumnsDef.Count > 0)
                                m_CsvColumnsDef.Clear();
                            (m_Provider as CSVDataProvider).Settings.DefRows.Clear();
                            if (m_Provider.ImportColumns != null) m_Provider.ImportColumns.Clear();
                            if (m_Provider.Columns != null) m_Provider.Columns.Clear();
                            if (m_Provider.Schema != null) m_Provider.Schema.Clear(); 
                            if (m_Provider.Tables != null) m_Provider.Tables.Clear();                            
                            if (m_Provider.ImportedData != null) m_Provider.ImportedData.Clear();
                            InitCSVControls(); // Prevede nastaveni CSV na default hodnoty
                        }
                    }
                }
                else if (rbExcel.Checked)
                {
                    if (oldFn.Length > 0 && oldFn != edFileName.Text)
                    {
                        if (DialogResult.No == MessageBox.Show(this, "Data source was changed.\nIs this selected data source structure similar to the data source selected before.",
                                                              "Data pump", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            cmbTables.Items.Clear();
                            cmbTables.Text = string.Empty;
                            edQuery.Text = string.Empty;
                            if (m_Provider.ImportColumns != null) m_Provider.ImportColumns.Clear();
                            if (m_Provider.Columns != null) m_Provider.Columns.Clear();
                            if (m_Provider.Schema != null) m_Provider.Schema.Clear();
                            if (m_Provider.Tables != null) m_Provider.Tables.Clear();
                            if (m_Provider.ImportedData != null) m_Provider.ImportedData.Clear();
                            InitCSVControls();
                            // Unlike the CSV branch, the cleared state is written into the
                            // provider at once.
                            UpdateLocalDataProvider();
                        }
                    }
                }
                else if (rbAcces.Checked)
                {
                    if (oldFn.Length > 0 && oldFn != edFileName.Text)
                    {
                        if (DialogResult.No == MessageBox.Show(this, "Data source was changed.\nIs this selected data source structure similar to the data source selected before.",
                                                              "Data pump", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            cmbTables.Items.Clear();
                            cmbTables.Text = string.Empty;
                            edQuery.Text = string.Empty;
                            if (m_Provider.ImportColumns != null) m_Provider.ImportColumns.Clear();
                            if (m_Provider.Columns != null) m_Provider.Columns.Clear();
                            if (m_Provider.Schema != null) m_Provider.Schema.Clear();
                            if (m_Provider.Tables != null) m_Provider.Tables.Clear();
                            if (m_Provider.ImportedData != null) m_Provider.ImportedData.Clear();
                            InitCSVControls();
                            UpdateLocalDataProvider();
                        }
                    }
                }
                else
                {
                    // For any other type the reset happens without asking.
                    cmbTables.Text = string.Empty;
                    edQuery.Text = string.Empty;
                    cmbTables.Items.Clear();
                    if (m_Provider.ImportColumns != null) m_Provider.ImportColumns.Clear();
                    if (m_Provider.Columns != null) m_Provider.Columns.Clear();
                    if (m_Provider.Schema != null) m_Provider.Schema.Clear();
                    if (m_Provider.Tables != null) m_Provider.Tables.Clear();
                    if (m_Provider.ImportedData != null) m_Provider.ImportedData.Clear();
                    InitCSVControls();
                    UpdateLocalDataProvider();
                }

            }
            // Runs also when the file dialog was cancelled, keeping the label and button current.
            UpdateCSVColumnsCount();
            SetupFileShowDataButton();
        }

        /// <summary> Nastaví ovládací prvky CSV na výchozí hodnoty
        /// </summary>
        private void InitCSVControls()
        {
            // Restores the file page's format controls; the spin box goes to 0 and the decimal
            // separator to the current culture's, e.g. "," under a culture that writes 1,5.
            edMaxScan.Value = 0;
            edOddelovac.Text = ";";
            ckHeader.Checked = true;
            edDecimalSeparator.Text = Application.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            cbDateFormat.Text = CSVSettings.TranslateDateFormat(CSVDateTimeFormatEnum.dmyyp);
            cbFormat.Text = CSVFormatEnum.CSVDelimited.ToString();
            cbSada.Text = CSVCharacterSetEnum.ANSI.ToString();
            chkExcelMixed.Checked = false;
        }

        #endregion
        #region - Error -

        private void ErrorBox(string msg)
        {
            // Shows msg after an "Error:" line, titled with the form's caption.
            MessageBox.Show(this, "Error:\n" + msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        #endregion

        #region - Menu fce pro lokální zdrojì dat ( již otevøená databáze ) -

        #region - GetTables -

        private void btnFileGetTables_Click(object sender, EventArgs e)
        {

            // Checks m_Filename, the last file chosen or synced, not the text box.
            if (!File.Exists(m_Filename))
            {
                MessageBox.Show(this, "Data source not found:\n" + m_Filename, "Get tables", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The previous cursor is restored in finally even when listing throws.
            Cursor oldCur = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                FileGetTables();
            }
            finally
            {
                Cursor.Current = oldCur;
            }
        }

        private void FileGetTables()
        {
            if (m_Provider != null)
            {
                UpdateLocalDataProvider();
                try
                {
                    // An empty list leaves the combo's earlier items; a single table is selected
                    // at once. The success message appears whenever GetTables returned, an empty
                    // list included.
                    List<string> list = m_Provider.GetTables();
                    if (list.Count > 0)
                    {
                        cmbTables.Items.Clear();
                        foreach (string name in list)
                        {
                            cmbTables.Items.Add(name);
                        }
                        if (list.Count == 1)
                            cmbTables.SelectedIndex = 0;
                    }
                }
                catch (Exception exc)
                {
                    ErrorBox(exc.Message);
                    return;
                }
                MessageBox.Show(this, "Source tables was loaded", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
        #region - TestQuery- 

        private void btnFileTestQuery_Click(object sender, EventArgs e)
        {
            // Only query mode needs text; in table mode the test runs on the named table.
            if (rbQuery.Checked)
            {
                if (edQuery.Text == "")
                {
                    MessageBox.Show(this, "The SQL query is empty", "Test of query", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            Cursor oldCur = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                FileTestQuery();
            }
            finally
            {
                Cursor.Current = oldCur;
            }
        }

        private void FileTestQuery()
        {
            DataTable dt;
            if (m_Provider != null)
            {
                UpdateLocalDataProvider();
                try
                {
                    // TestUserQuery runs first so a bad query fails before rows are fetched;
                    // either failure shows one message and nothing else.
                    m_Provider.TestUserQuery();
                    dt = m_Provider.GetFirst100Rows();
                }
                catch (Exception exc)
                {
                    MessageBox.Show(this, "Error in data query:\n" + exc.Message,"Query check",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    return;
                }
                EfmProjectData.ExecuteShowData(this, dt, "Source table data", "");
            }
        }

        #endregion

        #region - Aktualizace ovládacích prvkù - 

        private void btnFileColumns_Click(object sender, EventArgs e)
        {
            bool shouldReturn;
            // Same preconditions as the data preview: the file must exist and, in table mode, a
            // table must be named.
            TestForDataSetupProper(out shouldReturn);
            if (shouldReturn) { return; }
            Cursor oldCur = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                FileShowColumns();
            }
            finally
            {
                Cursor.Current = oldCur;
            }
        }
        #endregion

        private void SetupFileShowDataButton()
        {
            // Enables the button in any mode; it runs after the table or query toggles, so it
            // decides the final state.
            btnFileShowData.Enabled = true;
        }

        #region - Funkce pøevodu -

        /// <summary>
        /// Reads the columns and lists them in a non-modal window kept in m_DataForm; an earlier
        /// window is closed and disposed first, so at most one stays open.
        /// </summary>
        private void FileShowColumns()
        {
            if (m_Provider != null)
            {
                UpdateLocalDataProvider();
                try
                {
                    m_Provider.GetColumns();
                    // A window already being disposed is left alone; its reference is then
                    // replaced by the new window.
                    if (m_DataForm != null)
                        if (!m_DataForm.Disposing)
                        {
                            if (m_DataForm.Visible)
                                m_DataForm.Close();
                            m_DataForm.Dispose();
                            m_DataForm = null;
                        }

                    m_DataForm = EfmProjectData.ExecuteShowDataListNoModal(this,
                                            m_Provider.ImportColumns,
                                            "Columns of data source",
                                            "Status info",
                                            new string[] { "Name of column", "Values type" },
                                            new string[] { "SourceColumnName", "SourceDatatype" }
                                            );
                }
                catch (Exception exc)
                {
                    ErrorBox(exc.Message);
                }
            }
        }
        #endregion
        #endregion

        #region - Aktualizace ovládacích prvkù - 

        private void btnFileDefineColumns_Click(object sender, EventArgs e)
        {
            try
            {
                FileCSVDefinition();
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, "Error columns definitions:\n" + exc.Message,
                        "Columns definitions",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        #region - Funkce pøevodu -

        /// <summary> Prostøednictvím boxu nastaveí uživatel sloupce pro csv
        /// </summary>
        private void FileCSVDefinition()
        {
            // Seeds and edits the fixed column definitions of a CSV source; other types are left
            // untouched.
            if (m_Provider != null)
            {
                if (rbCSV.Checked)
                {
                    UpdateLocalDataProvider();

                    // Pokud nebyly dosud importované sloupce, pak jsou pøevzaty z datového zdroje
                    if (m_Provider.ImportColumns.Count == 0)
                        m_Provider.GetColumns();

                    // Pokud dosud nebyli sloupce pro csv definované pak jsou dosazeny ze zdroje importu
                    if ((m_Provider.ImportColumns.Count > 0) && (m_CsvColumnsDef.Count == 0))
                    {
                        // With no definitions yet, one is made per import column: its name, a type
                        // converted from the .NET type and, for text columns only, the width.
                        foreach (ImportDataColumn col in m_Provider.ImportColumns)
                        {
                            CsvRowDef row = new CsvRowDef();
                            row.ColumnName = col.SourceColumnName;
                            row.DataType = CsvRowDef.ConvertNet2CsvType(col.SourceNetType);
                            if (row.DataType == CSVRowTypeEnum.Text)
                                row.ColumnWidth = (int)col.Width;
                            m_CsvColumnsDef.Add(row);
                        }
                    }

                    // The dialog is given m_CsvColumnsDef itself; on OK a non-empty list replaces
                    // the provider's DefRows and an empty one clears them. On any other result the
                    // provider is not touched here, though seeded rows stay in the list.
                    if (DialogResult.OK == EfmSetupCSV.GetCSVParams(this, (CSVDataProvider)m_Provider, m_CsvColumnsDef))
                    {
                        // Pokud je nìco v definici, pak aktualizuje
                        if (m_CsvColumnsDef.Count > 0)
                        {
                            (m_Provider as CSVDataProvider).Settings.DefRows.Clear();
                            // The same row objects are now shared by the list and DefRows.
                            foreach (CsvRowDef rd in m_CsvColumnsDef)
                            {
                                (m_Provider as CSVDataProvider).Settings.DefRows.Add(rd);
                            }
                        }
                        else // Pokud je definice prázdná, pak kompletnì odstraní
                        {
                            m_CsvColumnsDef.Clear();
                            (m_Provider as CSVDataProvider).Settings.DefRows.Clear();
                        }
                    }
                    this.UpdateCSVColumnsCount();
                }
            }
        }

        #endregion
        #endregion

        #region - Ovládací prvky -

        private void cbFormat_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateControlsCSVOddelovac();
        }

        private void UpdateControlsCSVOddelovac()
        {
            // Only the Delimited format takes a typed separator; CSVDelimited, TabDelimited and
            // FixedLength disable the box.
            if (cbFormat.Text == CSVFormatEnum.Delimited.ToString())
            {
                edOddelovac.Enabled = true;
            }
            else
            {
                edOddelovac.Enabled = false;
            }
        }

        #region - CheckedChanged -

        private void rbTable_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to both Table and Query radios, so it runs for the one unchecked and the one
            // checked.
            UpdateControlsFileTableQuery();
        }

        private void UpdateControlsFileTableQuery()
        {
            // Table mode enables the table combo and data preview and disables the query and its
            // test; Get Tables stays off for CSV, whose table is the file itself. Query mode
            // reverses this and turns off table listing and preview.
            if (rbTable.Checked)
            {
                btnFileTestQuery.Enabled = false;
                edQuery.Enabled = false;
                cmbTables.Enabled = true;
                if (!rbCSV.Checked)
                {
                    btnFileGetTables.Enabled = true;
                }
                else
                {
                    btnFileGetTables.Enabled = false;
                }
                btnFileShowData.Enabled = true;
            }
            else
            {
                btnFileTestQuery.Enabled = true;
                cmbTables.Enabled = false;
                edQuery.Enabled = true;
                btnFileGetTables.Enabled = false;
                btnFileShowData.Enabled = false;
            }
        }

        #endregion

        private void btnFileShowData_Click(object sender, EventArgs e)
        {
            Cursor oldCur = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ShowOriginalFileData();
            }
            finally
            {
                Cursor.Current = oldCur;
            }
        }

        private void TestForDataSetupProper(out bool shouldReturn)
        {
            // Sets shouldReturn when a message was shown and the caller must stop; in query mode
            // only the file is checked.
            shouldReturn = false;
            if (!File.Exists(m_Filename))
            {
                MessageBox.Show(this, "Data source not found:\n" + m_Filename, "Data preview", MessageBoxButtons.OK, MessageBoxIcon.Error);
                shouldReturn = true;
                return;
            }
            if (rbTable.Checked)
            {
                if (cmbTables.Text == "")
                {
                    MessageBox.Show(this, "Data table is empty", "Data preview", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    shouldReturn = true;
                    return;
                }
            }
        }

        private void ShowOriginalFileData()
        {
            bool shouldReturn;
            TestForDataSetupProper(out shouldReturn);
            if (shouldReturn) { return; }

            DataTable dt;

            // The provider is synced from the page only after the checks pass, then its first 100
            // rows are shown.
            UpdateLocalDataProvider();
            try
            {
                dt = m_Provider.GetFirst100Rows();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error while data reading:\n" + ex.Message, "Data preview", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            EfmProjectData.ExecuteShowData(this, dt, "Source data table", "");
        }

        private void grSloupce_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells (row -1) are skipped; the row's ImportDataColumn is looked up in the
            // binding source list by row index, and only calculated columns are painted specially.
            if (e.RowIndex < 0) return;
            ImportDataColumn importRow = ((BindingSource)grSloupce.DataSource).CurrencyManager.List[e.RowIndex] as ImportDataColumn;
            if (!importRow.Calculated) return;
            // Background is left out of the parts because the light blue fill below replaces it,
            // and e.Handled stops the grid from painting over it. Selected cells keep the default
            // painting so the selection colour shows.
            DataGridViewPaintParts parts1 = DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground |
                                            DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon |
                                            DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground;

            using (Brush backColor = new SolidBrush(Color.LightBlue))
            {
                if ((e.State & DataGridViewElementStates.Selected) == 0)
                {
                    e.Graphics.FillRectangle(backColor, e.CellBounds);
                    e.Paint(e.ClipBounds, parts1);
                    e.Handled = true;
                }
            }
        }

        private void grSloupce_SelectionChanged(object sender, EventArgs e)
        {
            if (grSloupce.CurrentRow != null)
            {
                // The property grid edits the bound ImportDataColumn itself, so changes apply
                // directly to the mapping.
                pgrpropertyGrid.SelectedObject = grSloupce.CurrentRow.DataBoundItem;
            }
        }

        private void btnAddCalculated_Click(object sender, EventArgs e)
        {
            // The name counts the existing columns, e.g. with five import columns the new one is
            // UserCalcCol_6; it is typed string and marked calculated and nullable.
            String sloupec = "UserCalcCol_";
            ImportDataColumn newCol = new ImportDataColumn(sloupec +
                                (m_Provider.ImportColumns.Count + 1).ToString(), typeof(string),
                                "", true, -1);
            newCol.Calculated = true;
            newCol.AllowNull = true;
            m_Provider.ImportColumns.Add(newCol);
            // Both the grid's currency manager for the list and the binding source's are
            // refreshed, then the position moves to the new last row so it becomes current.
            CurrencyManager cm = (CurrencyManager)grSloupce.BindingContext[m_Provider.ImportColumns];
            cm.Refresh();
            grSloupce.Refresh();
            bsSloupce.CurrencyManager.Refresh();
            bsSloupce.CurrencyManager.Position = bsSloupce.CurrencyManager.Count - 1;
        }

        private void btnDeleteCalculated_Click(object sender, EventArgs e)
        {
            // Only the current row is considered, and only a calculated column is removed, after
            // confirmation; removing through the currency manager deletes it from the bound
            // ImportColumns list.
            ImportDataColumn row = ((BindingSource)grSloupce.DataSource).CurrencyManager.Current as ImportDataColumn;
            if (row == null)
                return;
            if (row.Calculated)
            {
                if (DialogResult.Yes == MessageBox.Show(this, "Do you want remove calculated column", "Data extractor", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    ((BindingSource)grSloupce.DataSource).CurrencyManager.RemoveAt(((BindingSource)grSloupce.DataSource).CurrencyManager.Position);
                }
            }
        }

        private void btnShow100Orginal_Click(object sender, EventArgs e)
        {
            // Nothing happens before a mapping exists.
            if (m_Provider.ImportColumns == null || m_Provider.ImportColumns.Count <= 0)
            {
                return;
            }
            Cursor oldCur = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                DataTable dt;
                try
                {
                    // Raw source rows, before the mapping; btnShow100Modified shows the same
                    // source through the provider's import.
                    dt = m_Provider.GetFirst100Rows();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Error reading data source:\n" + ex.Message, "Preview source data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                EfmProjectData.ExecuteShowData(this, dt, "Orginal rows from data source", "");
            }
            finally
            {
                Cursor.Current = oldCur;
            }
        }

        private void btnShow100Modified_Click(object sender, EventArgs e)
        {
            if (m_Provider.ImportColumns == null || m_Provider.ImportColumns.Count <= 0)
            {
                return;
            }
            Cursor oldCur = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                DataTable dt;
                try
                {
                    // Asks the provider's import for 100 rows, so the preview shows data as
                    // transformed, unlike the raw GetFirst100Rows.
                    dt = m_Provider.ImportDataFromSource(100);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Error reading source data:\n" + ex.Message, "Preview of source data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                EfmProjectData.ExecuteShowData(this, dt, "Row imported from data source", "");
            }
            finally
            {
                Cursor.Current = oldCur;
            }
        }

        /// <summary> Call back z provideru který ohlásuje nátok 1. procenta zpracovaných dat          
        /// </summary>
        /// <param name="abort">Pokud je true provede zrušení</param>
        private void UpdateProgressBar(out bool abort)
        {
            // Called by the provider during an import: each call advances the bar one step and
            // DoEvents lets the form repaint. abort is always false, so the import is never
            // stopped from here.
            daeWizzard.PerformProgressStep();
            Application.DoEvents();
            abort = false;
        }

        #endregion

        #region - Zpracování kroku transformace dat -

        private void ImportDataFromSource()
        {
            // Runs the full import when the preview page is entered and shows the result in
            // grTransformData, with the row count in the label.
            lblImported.Text = string.Format("Imported rows: ({0})", 0);

            if (m_Provider == null) return;
            bool import = true;

            // A repeat asks first; No keeps the earlier rows and only rebuilds the grid from them.
            if (m_Provider.ImportedData.Rows.Count > 0)
            {
                if (DialogResult.No == MessageBox.Show(this, "Do you want transform data again",
                    "Data pump", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    this.lblImported.Text = string.Format("Imported rows: ({0})", m_Provider.ImportedData.Rows.Count);
                    import = false;
                }
            }

            // Old bindings and columns are dropped because the column set can differ between
            // imports.
            this.grTransformData.DataBindings.Clear();
            this.grTransformData.Columns.Clear();

            grTransformData.SuspendLayout();

            Cursor oldCur = Cursor.Current;
            // Navigation is off during the import because DoEvents in the progress callback would
            // otherwise let the user switch pages mid-import; finally turns it back on.
            this.daeWizzard.NextEnabled = false;
            this.daeWizzard.CancelEnabled = false;
            this.daeWizzard.BackEnabled = false;
            try
            {
                this.daeWizzard.ProgressVisible = true;
                Cursor.Current = Cursors.WaitCursor;
                this.daeWizzard.ProgressStep = 1;
                this.daeWizzard.ProgressPosition = 0;
                if (import)
                {
                    // The callback is registered only for this import and removed in finally.
                    m_Provider.ImportCallBack = this.UpdateProgressBar;      // Registruje pro èasování
                    m_Provider.ImportDataFromSource();
                }
                int index = 0;
                if (m_Provider.ImportedData.Rows.Count > 0)
                {
                    // One grid column per data column, bound by name, e.g. a column Price gets
                    // DataPropertyName Price; the first column is hidden after binding.
                    foreach (DataColumn dc in m_Provider.ImportedData.Columns)
                    {
                        index = this.grTransformData.Columns.Add(dc.ColumnName, dc.Caption);
                        this.grTransformData.Columns[index].DataPropertyName = dc.ColumnName;
                    }
                    this.grTransformData.DataSource = m_Provider.ImportedData;
                    this.grTransformData.ReadOnly = true;
                    this.grTransformData.Columns[0].Visible = false;
                    this.lblImported.Text = string.Format("Imported rows: ({0})", m_Provider.ImportedData.Rows.Count);
                }
                else
                {
                    this.lblImported.Text = string.Format("Imported rows: ({0})", 0);
                }
            }
            catch (Exception e)
            {
                // A failed import leaves an empty table with no columns, so CheckNextPage refuses
                // to move forward from the preview.
                MessageBox.Show(this, "Error in data tranformation:\n" + e.Message, "Data pump", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_Provider.ImportedData.Clear();
                m_Provider.ImportedData.Constraints.Clear();
                m_Provider.ImportedData.Columns.Clear();
            }
            finally
            {
                Cursor.Current = oldCur;
                this.daeWizzard.ProgressPosition = 0;
                m_Provider.ImportCallBack = null;
                this.daeWizzard.ProgressVisible = false;
                grTransformData.ResumeLayout();
                this.daeWizzard.NextEnabled = true;
                this.daeWizzard.CancelEnabled = true;
                this.daeWizzard.BackEnabled = true;
            }
        }

        #endregion

        #region - Aktualizace prvkù pro provádìní operací mezi zdrojem dat a výstupní tabulkou -

        private void btnSQLGetTables_Click(object sender, EventArgs e)
        {
            // Only the server text is checked here; MSSQLGetTables syncs the provider before
            // listing.
            if (edSQLServer.Text == string.Empty)
            {
                MessageBox.Show(this, "Server name of data source is empty", "Get tables", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor oldCur = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                MSSQLGetTables();
            }
            finally
            {
                Cursor.Current = oldCur;
            }
        }

        #region - MSSQLGetTables -

        private void MSSQLGetTables()
        {
            if (m_Provider != null)
            {
                UpdateLocalDataProvider();

                try
                {
                    // Same handling as FileGetTables: an empty list keeps old items and a single
                    // table is selected at once.
                    List<string> list = m_Provider.GetTables();
                    if (list.Count > 0)
                    {
                        cmbSQLTables.Items.Clear();
                        foreach (string name in list)
                        {
                            cmbSQLTables.Items.Add(name);
                        }
                        if (list.Count == 1)
                            cmbSQLTables.SelectedIndex = 0;
                    }
                }
                catch (Exception exc)
                {
                    ErrorBox(exc.Message);
                    return;
                }
                MessageBox.Show(this, "Source data tables are sucessfully filled", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region - UpdayteControlsSQLTableQuery -

        private void UpdateControlsSQLTableQuery()
        {
            // Table mode enables table listing and data preview; query mode enables the query text
            // and its test instead.
            if (rbSQLTableSrc.Checked)
            {
                btnSQLTestQuery.Enabled = false;
                edSQLQuery.Enabled = false;
                cmbSQLTables.Enabled = true;
                btnSQLGetTables.Enabled = true;
                btnSQLData.Enabled = true;
            }
            else
            {
                btnSQLTestQuery.Enabled = true;
                cmbSQLTables.Enabled = false;
                edSQLQuery.Enabled = true;
                btnSQLGetTables.Enabled = false;
                btnSQLData.Enabled = false;
            }
        }

        #endregion

        private void btnSQLTestConnection_Click(object sender, EventArgs e)
        {
            Cursor oldCur = Cursor.Current;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // The provider is synced first so the test uses the server and login now on
                    // the page; both outcomes are reported in a message box.
                    UpdateLocalDataProvider();
                    m_Provider.TestConnection();
                    MessageBox.Show(this, "Connection to server: " + edSQLServer.Text + "\nis correcttly successfull", "Connection test", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(this, "Error while connect to server: " + edSQLServer.Text + "\n" + exc.Message, "Connection test", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                Cursor.Current = oldCur;
            }
        }

        private void btnSQLData_Click(object sender, EventArgs e)
        {
            Cursor oldCur = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ShowOriginalSQLTableData();
            }
            finally
            {
                Cursor.Current = oldCur;
            }
        }

        private void TestForSQLDataSetupProper(out bool shouldReturn)
        {
            // Checks server, database and, in table mode, the table name in that order; the first
            // empty one is reported and shouldReturn set.
            shouldReturn = false;
            if (edSQLServer.Text == string.Empty)
            {
                MessageBox.Show(this, "Not selected server", "Data preview", MessageBoxButtons.OK, MessageBoxIcon.Error);
                shouldReturn = true;
                return;
            }
            if (cmbSQLDatabase.Text == string.Empty)
            {
                MessageBox.Show(this, "Not selected database", "Data preview", MessageBoxButtons.OK, MessageBoxIcon.Error);
                shouldReturn = true;
                return;
            }
            if (rbSQLTableSrc.Checked)
            {
                if (cmbSQLTables.Text == string.Empty)
                {
                    MessageBox.Show(this, "Not selected table name", "Data preview", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    shouldReturn = true;
                    return;
                }
            }
        }

        private void ShowOriginalSQLTableData()
        {
            // Shows the first 100 rows of the SQL source only after the checks pass.
            bool shouldReturn;
            TestForSQLDataSetupProper(out shouldReturn);
            if (shouldReturn) { return; }

            DataTable dt;
            UpdateLocalDataProvider();     // Inicializuje data z tohoto ovládacího prvku
            try
            {
                dt = m_Provider.GetFirst100Rows();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error reading data:\n" + ex.Message, "Data preview", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            EfmProjectData.ExecuteShowData(this, dt, "Source data table", "");
        }

        private void btnSQLShowColumns_Click(object sender, EventArgs e)
        {
            bool shouldReturn;
            TestForSQLDataSetupProper(out shouldReturn);
            if (shouldReturn) { return; }

            Cursor oldCur = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SQLTableShowColumns();
            }
            finally
            {
                Cursor.Current = oldCur;
            }
        }

        /// <summary> Tato metoda definuje sloupce SQL serveru 
        /// </summary>
        private void SQLTableShowColumns()
        {
            // Mirrors FileShowColumns for the server page, keeping at most one non-modal column
            // window in m_DataForm.
            if (m_Provider != null)
            {
                UpdateLocalDataProvider();
                try
                {
                    m_Provider.GetColumns();
                    if (m_DataForm != null)
                        if (!m_DataForm.Disposing)
                        {
                            if (m_DataForm.Visible)
                                m_DataForm.Close();
                            m_DataForm.Dispose();
                            m_DataForm = null;
                        }

                    m_DataForm = EfmProjectData.ExecuteShowDataListNoModal(this,
                                            m_Provider.ImportColumns,
                                            "Columns of data source",
                                            "Status info",
                                            new string[] { "Column name", "Value type"},
                                            new string[] { "SourceColumnName", "SourceDatatype" }
                                            );
                }
                catch (Exception exc)
                {
                    ErrorBox(exc.Message);
                }
            }
        }

        private void btnSQLTestQuery_Click(object sender, EventArgs e)
        {
            if (rbSQLQuerySrc.Checked)
            {
                if (edSQLQuery.Text == "")
                {
                    MessageBox.Show(this, "The query is empty", "Test query", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            Cursor oldCur = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                TestSQLQuery();
            }
            finally
            {
                Cursor.Current = oldCur;
            }
        }

        private void TestSQLQuery()
        {
            DataTable dt;
            // Mirrors FileTestQuery: the query is tested before its rows are fetched and shown.
            if (m_Provider != null)
            {
                UpdateLocalDataProvider();
                try
                {
                    m_Provider.TestUserQuery();
                    dt = m_Provider.GetFirst100Rows();
                }
                catch (Exception exc)
                {
                    MessageBox.Show(this, "Error while execute query:\n" + exc.Message,"Check of query",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    return;
                }
                EfmProjectData.ExecuteShowData(this, dt, "Source table data", "");
            }
        }

        private void rbSQLTableSrc_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to both radios of the SQL table and query pair.
            UpdateControlsSQLTableQuery();
        }

        private void rbSQLLoginSPPI_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to both login radios; user name and password are enabled only for
            // Name/Password login.
            edSQLPassword.Enabled = rbSQLLoginMixed.Checked;
            edSQLUserName.Enabled = rbSQLLoginMixed.Checked;
        }

        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            ChangeStateCheckBox(true);
        }

        private void btnUncheckAll_Click(object sender, EventArgs e)
        {
            ChangeStateCheckBox(false);
        }

        private void ChangeStateCheckBox(bool stav)
        {
            // Sets SelectForImport on every import column, calculated ones included; Refresh
            // repaints the grid so the check boxes show the new values.
            if (m_Provider.ImportColumns != null)
            {
                foreach (ImportDataColumn col in m_Provider.ImportColumns)
                {
                    col.SelectForImport = stav;
                }
                // Aktualizuje stav zobrazení hodnot v gridu 
                grSloupce.Refresh();
            }
        }

        private void btnSQLGetDB_Click(object sender, EventArgs e)
        {
            // The old database list is cleared before querying the server, so a failure leaves the
            // list empty.
            cmbSQLDatabase.Items.Clear();
            cmbSQLDatabase.Refresh();
            UpdateLocalDataProvider();

            try
            {
                // The cast relies on AfterSwitchPages having made m_Provider an MSSqlDataProvider
                // when the server page was entered.
                List<string> dbs = (m_Provider as MSSqlDataProvider).GetDataBases();
                foreach (string db in dbs)
                {
                    cmbSQLDatabase.Items.Add(db);
                }
                MessageBox.Show(this, "List of databases was sucessfully filled", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            {
                ErrorBox(exc.Message);
            }
        }
        #endregion
    }
}
