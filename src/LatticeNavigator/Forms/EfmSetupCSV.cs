/*
 * Runs a modal dialog that edits the list of CSV column definitions for a CSVDataProvider, one
 * CSVRowControl per column stacked top-down in flRows. GetCSVParams stores the provider and the
 * caller's list on a new form and shows it. The Shown handler then fills the panel from the
 * provider's Settings.DefRows. The user adds, deletes and reorders rows, or rebuilds them from the
 * source file's header line. Each row's AkcePriClick event is routed to LabelClick. OK closes the
 * dialog only when IsDefinitionOK finds no empty or duplicate name, after which UpdateSetting
 * copies the rows' definitions back into the caller's list in panel order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LANRERIA.DataExtractor.DataProviders;
using LANRERIA.DataExtractor.CSV;
using LatticeNavigator.UserControls;
using System.Diagnostics;

namespace LatticeNavigator.Forms
{
    /// <summary>
    /// Dialogove okno umoznujici definici set. nastaveni
    /// </summary>
    public partial class EfmSetupCSV : Form
    {
        /// <summary>
        /// Provider, ktery bude upravovat
        /// </summary>
        private CSVDataProvider m_Provider = null;
        /// <summary>
        /// Seznam radku definice sloupce CSV souboru 
        /// </summary>
        private List<CsvRowDef> m_RowsDef = null;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public EfmSetupCSV()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Static volani pro vyvolani dialogu na prevedeni parametru importu
        /// </summary>
        /// <param name="fm"></param>
        /// <param name="provider"></param>
        /// <returns></returns>
        public static DialogResult GetCSVParams(System.Windows.Forms.Form fm, CSVDataProvider provider,
            List<CsvRowDef> rowsDef)
        {
            // The form stays undisposed until the end of this block, so UpdateSetting can still
            // read the row controls after ShowDialog returns.
            using (EfmSetupCSV fm1 = new EfmSetupCSV())
            {
                fm1.m_Provider = provider;
                fm1.m_RowsDef = rowsDef;
                // Read All is enabled only when there is something to build from (a header line in
                // the file, or existing definitions) and the format is not FixedLength. For
                // example, FirstLineRow false with an empty list disables it.
                fm1.btnReadAll.Enabled = (fm1.m_Provider.Settings.FirstLineRow || (rowsDef.Count > 0)) &&
                    (fm1.m_Provider.Settings.Format != CSVFormatEnum.FixedLength);

                DialogResult res = fm1.ShowDialog(fm);
                // The caller's list is changed only on OK; Cancel or closing the window leaves
                // rowsDef as it was.
                if (res == DialogResult.OK)
                    fm1.UpdateSetting();

                return res;
            }
        }

        /// <summary>
        /// Prevod aktualniho nastaveni pole Def.columns do provideru
        /// </summary>
        private void UpdateSetting()
        {
            // The caller's list is cleared and refilled in the order of flRows.Controls, which is
            // the displayed order, so moves made with SetChildIndex are kept. The cast relies on
            // every control in the panel being a CSVRowControl, which is the only type this form
            // adds.
            m_RowsDef.Clear();
            CSVRowControl row;
            foreach (Control uc in flRows.Controls)
            {
                row = (CSVRowControl)uc;
                m_RowsDef.Add(row.RowDef);
            }
        }

        /// <summary>
        /// Zpracovani udalosti na Labelu v radku CSV souboru
        /// </summary>
        /// <param name="arg"></param>
        private void LabelClick(UserControl sender, UdalostLabelClick arg)
        {
            // Button IDs map 1 to delete, 2 to move up and 3 to move down; any other ID is
            // ignored.
            switch (arg.ButtonID)
            {
                case 1:
                    DeleteColumnDef(sender, arg.Def);
                    break;
                case 2:
                    MoveUpColumnDef(sender, arg.Def);
                    break;
                case 3:
                    MoveDownColumnDef(sender, arg.Def);
                    break;
            }
        }

        /// <summary>
        /// Move column definition one position DOWN
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="csvRowDef"></param>
        private void MoveDownColumnDef(UserControl sender, CsvRowDef csvRowDef)
        {
            // najit identifikaci
            int n = flRows.Controls.IndexOf(sender);
            if (n < flRows.Controls.Count)
            {
                // The row is found by its position in the panel's control collection, not by
                // csvRowDef. Raising its child index moves it one place down in the top-down flow.
                flRows.Controls.SetChildIndex(sender, n + 1);
                ((CSVRowControl)sender).SetFocusToName();
            }
            else
                (sender as CSVRowControl).SetFocusToName();
        }

        /// <summary>
        /// Move column definition one position UP
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="csvRowDef"></param>
        private void MoveUpColumnDef(UserControl sender, CsvRowDef csvRowDef)
        {
            // najit identifikaci
            int n = flRows.Controls.IndexOf(sender);
            // The first row cannot move up; focus still returns to its name field.
            if (n > 0)
            {
                flRows.Controls.SetChildIndex(sender, n - 1);
                ((CSVRowControl)sender).SetFocusToName();
            }
            else
                (sender as CSVRowControl).SetFocusToName();
        }

        /// <summary>
        /// Smazat definici sloupce
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="csvRowDef"></param>
        private void DeleteColumnDef(UserControl sender, CsvRowDef csvRowDef)
        {
            // A null definition returns before the confirmation and before the counter update.
            if (csvRowDef == null) return;
            // dotaz na vymaz
            if (DialogResult.Yes == MessageBox.Show(this, "Do you want remove definition of columns", this.Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Error))
            {
                // The index is taken before removal, so afterwards the following row sits at the
                // same index and gets focus. With 3 rows, deleting index 1 leaves 2 rows and
                // focuses the former third row. Deleting index 2 focuses the new last row, and an
                // emptied panel focuses nothing.
                int index = flRows.Controls.IndexOf(sender);
                flRows.Controls.Remove(sender);
                if (flRows.Controls.Count - 1 >= index)
                {
                    (flRows.Controls[index] as CSVRowControl).SetFocusToName();
                }
                else
                {
                    if (flRows.Controls.Count > 0)
                    {
                        (flRows.Controls[flRows.Controls.Count - 1] as CSVRowControl).SetFocusToName();
                    }
                }
            }

            // Runs even when the user answered No; the count is then unchanged.
            UpdateColumnsNumber();
        }

        /// <summary>
        /// Pridat novou definici sloupce CSV souboru
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddRow_Click(object sender, EventArgs e)
        {
            // The new row gets a fresh, empty CsvRowDef and exists only in the panel until
            // UpdateSetting copies it out.
            CSVRowControl uc = new CSVRowControl();
            CsvRowDef def = new CsvRowDef();
            uc.RowDef = def;
            // Every row created by this form is wired to LabelClick the same way, so its delete
            // and move buttons work.
            uc.AkcePriClick += new CSVRowControl.ObsluhaUdalostiClick(LabelClick);
            flRows.Controls.Add(uc);
            flRows.ScrollControlIntoView(uc);
            uc.SelectEditName();
            UpdateColumnsNumber();
            flRows.Refresh();
        }

        /// <summary>
        /// Display forms
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EfmSetupCSV_Shown(object sender, EventArgs e)
        {
            // Without a provider the panel keeps its designed, empty state.
            if (m_Provider == null) return;
            flRows.Controls.Clear();
            // Layout is suspended so that adding many rows triggers a single relayout in the
            // finally block.
            flRows.SuspendLayout();
            try
            {
                // Initial rows come from the provider's settings, not from the rowsDef list passed
                // to GetCSVParams.
                foreach (CsvRowDef def in m_Provider.Settings.DefRows)
                {
                    CSVRowControl uc = new CSVRowControl();
                    uc.RowDef = def;
                    uc.AkcePriClick += new CSVRowControl.ObsluhaUdalostiClick(LabelClick);
                    flRows.Controls.Add(uc);
                }
            }
            finally
            {
                flRows.ResumeLayout();
            }
            UpdateColumnsNumber();
        }

        /// <summary>
        /// Clear all column definitions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearAll_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(this, "Do you want remove all columns", this.Text, MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question);
            if (res == DialogResult.OK)
            {
                flRows.Controls.Clear();
                flRows.Refresh();
                UpdateColumnsNumber();
            }
        }

        /// <summary>
        /// Generate column definition from inspect source file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadAll_Click(object sender, EventArgs e)
        {
            // An empty file name gives an information message and a missing file gives an error;
            // neither changes the rows.
            if (m_Provider.Settings.FileName.Length > 0)
            {
                if (File.Exists(m_Provider.Settings.FullFileName))
                {
                    if (m_Provider.Settings.FirstLineRow)
                    {
                        CsvRowDef def = null;
                        StreamReader reader;
                        string mem;
                        // OEM files are read with Encoding.ASCII, all others with
                        // Encoding.Default.
                        bool charOEM = (m_Provider.Settings.CharSet == CSVCharacterSetEnum.OEM);
                        try
                        {
                            using (reader = new StreamReader(m_Provider.Settings.FullFileName,
                                charOEM ? Encoding.ASCII : Encoding.Default))
                            {
                                // Only the first line is read; the using block closes the file
                                // right after.
                                mem = reader.ReadLine();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, "Error opening file by name:\n" + ex.Message, "Columns define",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // prazdny soubor nema hlavicku
                        if (mem == null)
                            return;
                        // Semicolon is the separator for any format not matched below; Delimited
                        // uses the user's own ColumnSeparator.
                        char splitChar = ';';
                        if (m_Provider.Settings.Format == CSVFormatEnum.CSVDelimited)
                            splitChar = ',';
                        else if (m_Provider.Settings.Format == CSVFormatEnum.TabDelimited)
                            splitChar = '\t';
                        else if (m_Provider.Settings.Format == CSVFormatEnum.Delimited)
                            splitChar = m_Provider.Settings.ColumnSeparator;

                        // Fields are split on the single character and used verbatim, including
                        // any surrounding spaces or quote characters.
                        string[] names = mem.Split(splitChar);
                        // Rows already in the panel are discarded before rebuilding.
                        flRows.Controls.Clear();
                        Cursor crs = Cursor.Current;
                        try
                        {
                            flRows.SuspendLayout();
                            Cursor.Current = Cursors.WaitCursor;
                            int num = 1;
                            foreach (string name in names)
                            {
                                CSVRowControl uc = new CSVRowControl();
                                def = new CsvRowDef();
                                // An empty header field is named from its 1-based position, e.g.
                                // the header "Id;;Name" gives Id, _Col_2, Name.
                                def.ColumnName = (name != string.Empty) ? name : "_Col_" + num.ToString();
                                // memory table width
                                if ((m_RowsDef != null) && (m_RowsDef.Count > 0))
                                {
                                    // find by column name
                                    CsvRowDef defFix = m_RowsDef.Find(rd => rd.ColumnName == def.ColumnName);
                                    // When a previous definition has exactly the same name
                                    // (case-sensitive), its width and data type are carried over;
                                    // the first match found wins.
                                    if (defFix != null)
                                    {
                                        def.ColumnWidth = defFix.ColumnWidth;
                                        def.DataType = defFix.DataType;
                                    }
                                }
                                uc.RowDef = def;
                                uc.AkcePriClick += new CSVRowControl.ObsluhaUdalostiClick(LabelClick);
                                flRows.Controls.Add(uc);
                                // The counter advances for every field, so generated names always
                                // reflect the field's position.
                                num++;
                            }
                        }
                        finally
                        {
                            // The finally block restores layout and the cursor even if creating a
                            // row throws.
                            flRows.ResumeLayout();
                            Cursor.Current = crs;
                        }
                    }
                    else
                    {
                        // Without a header line the rows are rebuilt from the list passed to
                        // GetCSVParams.
                        flRows.Controls.Clear();
                        Cursor crs = Cursor.Current;
                        try
                        {
                            flRows.SuspendLayout();
                            Cursor.Current = Cursors.WaitCursor;
                            foreach (CsvRowDef def in m_RowsDef)
                            {
                                CSVRowControl uc = new CSVRowControl();
                                uc.RowDef = def;
                                uc.AkcePriClick += new CSVRowControl.ObsluhaUdalostiClick(LabelClick);
                                flRows.Controls.Add(uc);
                            }
                        }
                        finally
                        {
                            flRows.ResumeLayout();
                            Cursor.Current = crs;
                        }
                    }
                    flRows.Refresh();
                    UpdateColumnsNumber();
                }
                else
                {
                    MessageBox.Show(this, "Selected file not exist:\n" + m_Provider.Settings.FullFileName, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(this, "Not assigned name source file", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Write actual column number to grbColumns.Text
        /// </summary>
        private void UpdateColumnsNumber()
        {
            // The group box title shows the current number of rows in the panel.
            grbColumns.Text = String.Format(" Definition of columns for import ({0})", flRows.Controls.Count);
        }

        /// <summary>
        /// Show actual source file content
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShowSource_Click(object sender, EventArgs e)
        {
            // Opens the source file in Notepad through the shell, with the file's directory as the
            // working directory; a start failure is shown as a message instead of being thrown.
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = "notepad.exe";
            startInfo.Arguments = m_Provider.Settings.FullFileName;
            startInfo.UseShellExecute = true;
            startInfo.WorkingDirectory = m_Provider.Settings.FilePath;
            try
            {
                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error open file by name :\n" + ex.Message, "Columns define", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// btnOK has no DialogResult in the designer, so the dialog closes only when validation
        /// passes and this handler sets OK itself.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string chyba;
            if (IsDefinitionOK(out chyba))
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            else
                MessageBox.Show(this, string.Format("({0})\nChange names of columns", chyba), "Columns define",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Test zda je definice spravne, tedy zda nemam duplicitni nazvy sloupcu
        /// </summary>
        /// <param name="chyba"></param>
        /// <returns></returns>
        private bool IsDefinitionOK(out string chyba)
        {
            // The sorted dictionary serves as a set of seen names: Add throws ArgumentException on
            // a repeated key, which the catch reports as a duplicate. Its default comparer is
            // case-sensitive, so "Name" and "name" both pass.
            SortedDictionary<string, int> names = new SortedDictionary<string, int>();
            chyba = string.Empty;
            foreach (CSVRowControl uc in flRows.Controls)
            {
                try
                {
                    // Rows are checked in panel order and the first failure stops the loop, so
                    // only one error is reported. Names made only of spaces are not rejected here.
                    if (uc.RowDef.ColumnName == "")
                    {
                        chyba = "Empty column name";
                        return false;
                    }
                    names.Add(uc.RowDef.ColumnName, 1);
                }
                catch (ArgumentException)
                {
                    chyba = String.Format("Duplicate column name:('{0}')", uc.RowDef.ColumnName);
                    return false;
                }
            }
            // An empty panel passes validation, and OK then leaves the caller with an empty list.
            return true;
        }

    }
}
