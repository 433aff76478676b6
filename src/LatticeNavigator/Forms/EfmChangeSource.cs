/*
 * Lets the user point an existing data provider at a different file or SQL Server source, inside a
 * modal dialog. ChangeDataSource fills the form from the passed provider and stores a clone in
 * m_TestProvider. The button handlers write the user's input into that clone, list tables, sheets
 * or databases through it, and test it. Only when the dialog returns OK does ChangeDataSource copy
 * the file, server, database and table settings from the clone back onto the caller's provider.
 * Two overlapping panels share one position, and IsFileBased decides which of them is visible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using LANRERIA.DataExtractor.DataProviders;
using System.Data.Common;
using System.Data.SqlClient;

namespace LatticeNavigator.Forms
{
    /// <summary>
    /// Nastavení datového poskytovatele
    /// </summary>
    public class EfmChangeSource : System.Windows.Forms.Form
    {
        #region Controls

        /// <summary>
        /// Celý horní panel
        /// </summary>
        private System.Windows.Forms.Panel paTop;
        /// <summary>
        /// Spodní panel - potvrzení OK, Ctrl
        /// </summary>
        private System.Windows.Forms.Panel paBottom;
        /// <summary>
        /// Storno
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Potvrzení dat
        /// </summary>
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Panel pro zprávu o zdroji typu souobr
        /// </summary>
        private System.Windows.Forms.Panel paSoubor;
        /// <summary>
        /// Popisek k soujobru
        /// </summary>
        private System.Windows.Forms.Label lbllabel1;
        /// <summary>
        /// Typ providera
        /// </summary>
        private System.Windows.Forms.Label laProvider;
        /// <summary>
        /// Název soubou
        /// </summary>
        private System.Windows.Forms.TextBox edFileName;
        /// <summary>
        /// Otevření soubor
        /// </summary>
        private System.Windows.Forms.Button btnOpenFile;
        /// <summary>
        /// Názvy tabulek
        /// </summary>
        private System.Windows.Forms.ComboBox cmbFTabulka;
        /// <summary>
        /// Titulek k tabulkám
        /// </summary>
        private System.Windows.Forms.Label laFTabulka;
        /// <summary>
        /// Nalezení názvů tabeluk
        /// </summary>
        private System.Windows.Forms.Button btnFFindTable;
        /// <summary>
        /// Panel pro zprávu o zdroji typu SQL server
        /// </summary>
        private System.Windows.Forms.Panel paServer;
        /// <summary>
        /// STitulek serveru
        /// </summary>
        private System.Windows.Forms.Label lblServer;
        /// <summary>
        /// Název servru s data7
        /// </summary>
        private System.Windows.Forms.TextBox edServer;
        /// <summary>
        /// Nalezení názvů databází
        /// </summary>
        private System.Windows.Forms.Button btnSDatabase;
        /// <summary>
        /// Titulek k názvu tabulek
        /// </summary>
        private System.Windows.Forms.Label lblSTabulka;
        /// <summary>
        /// Názvy tabulek
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTabulka;
        /// <summary>
        /// Titulek k databázím
        /// </summary>
        private System.Windows.Forms.Label lbllabel2;
        /// <summary>
        /// Náyzvy databází
        /// </summary>
        private System.Windows.Forms.ComboBox cmbDatabase;
        /// <summary>
        /// Nalezení názvů tabulek
        /// </summary>
        private System.Windows.Forms.Button btnSTable;
        /// <summary>
        /// Pro výběr zdroje dat
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog;

        #endregion

        /// <summary>
        /// Datového poskytovatele - kopie předané instance
        /// </summary>
        private LANRERIA.DataExtractor.DataProviders.BaseDataProvider m_TestProvider;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit Dispose call, not from the
            // finalizer path; base.Dispose then releases the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.paTop = new System.Windows.Forms.Panel();
            this.laProvider = new System.Windows.Forms.Label();
            this.paSoubor = new System.Windows.Forms.Panel();
            this.btnFFindTable = new System.Windows.Forms.Button();
            this.cmbFTabulka = new System.Windows.Forms.ComboBox();
            this.laFTabulka = new System.Windows.Forms.Label();
            this.edFileName = new System.Windows.Forms.TextBox();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.lbllabel1 = new System.Windows.Forms.Label();
            this.paServer = new System.Windows.Forms.Panel();
            this.btnSTable = new System.Windows.Forms.Button();
            this.btnSDatabase = new System.Windows.Forms.Button();
            this.lblSTabulka = new System.Windows.Forms.Label();
            this.cmbTabulka = new System.Windows.Forms.ComboBox();
            this.lbllabel2 = new System.Windows.Forms.Label();
            this.cmbDatabase = new System.Windows.Forms.ComboBox();
            this.edServer = new System.Windows.Forms.TextBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.paBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.paTop.SuspendLayout();
            this.paSoubor.SuspendLayout();
            this.paServer.SuspendLayout();
            this.paBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // paTop
            // 
            this.paTop.Controls.Add(this.laProvider);
            this.paTop.Controls.Add(this.paSoubor);
            this.paTop.Controls.Add(this.paServer);
            this.paTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paTop.Location = new System.Drawing.Point(0, 0);
            this.paTop.Name = "paTop";
            this.paTop.Size = new System.Drawing.Size(482, 267);
            this.paTop.TabIndex = 0;
            // 
            // laProvider
            // 
            this.laProvider.AutoSize = true;
            this.laProvider.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.laProvider.Location = new System.Drawing.Point(8, 17);
            this.laProvider.Name = "laProvider";
            this.laProvider.Size = new System.Drawing.Size(112, 18);
            this.laProvider.TabIndex = 1;
            this.laProvider.Text = "Datový provider";
            // 
            // paSoubor
            // 
            this.paSoubor.Controls.Add(this.btnFFindTable);
            this.paSoubor.Controls.Add(this.cmbFTabulka);
            this.paSoubor.Controls.Add(this.laFTabulka);
            this.paSoubor.Controls.Add(this.edFileName);
            this.paSoubor.Controls.Add(this.btnOpenFile);
            this.paSoubor.Controls.Add(this.lbllabel1);
            this.paSoubor.Location = new System.Drawing.Point(8, 41);
            this.paSoubor.Name = "paSoubor";
            this.paSoubor.Size = new System.Drawing.Size(467, 182);
            this.paSoubor.TabIndex = 0;
            // 
            // btnFFindTable
            // 
            this.btnFFindTable.Location = new System.Drawing.Point(381, 68);
            this.btnFFindTable.Name = "btnFFindTable";
            this.btnFFindTable.Size = new System.Drawing.Size(75, 23);
            this.btnFFindTable.TabIndex = 5;
            this.btnFFindTable.Text = "Vyplnit";
            this.btnFFindTable.UseVisualStyleBackColor = true;
            this.btnFFindTable.Click += new System.EventHandler(this.btnFFindTable_Click);
            // 
            // cmbFTabulka
            // 
            this.cmbFTabulka.FormattingEnabled = true;
            this.cmbFTabulka.Location = new System.Drawing.Point(11, 69);
            this.cmbFTabulka.Name = "cmbFTabulka";
            this.cmbFTabulka.Size = new System.Drawing.Size(263, 21);
            this.cmbFTabulka.TabIndex = 4;
            // 
            // laFTabulka
            // 
            this.laFTabulka.AutoSize = true;
            this.laFTabulka.Location = new System.Drawing.Point(8, 53);
            this.laFTabulka.Name = "laFTabulka";
            this.laFTabulka.Size = new System.Drawing.Size(35, 13);
            this.laFTabulka.TabIndex = 3;
            this.laFTabulka.Text = "Tabulky";
            // 
            // edFileName
            // 
            this.edFileName.Location = new System.Drawing.Point(9, 25);
            this.edFileName.Name = "edFileName";
            this.edFileName.Size = new System.Drawing.Size(364, 20);
            this.edFileName.TabIndex = 2;
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new System.Drawing.Point(381, 23);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(75, 23);
            this.btnOpenFile.TabIndex = 1;
            this.btnOpenFile.Text = "Otevřít";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // lbllabel1
            // 
            this.lbllabel1.AutoSize = true;
            this.lbllabel1.Location = new System.Drawing.Point(8, 9);
            this.lbllabel1.Name = "lbllabel1";
            this.lbllabel1.Size = new System.Drawing.Size(92, 13);
            this.lbllabel1.TabIndex = 0;
            this.lbllabel1.Text = "Název souboru dat";
            // 
            // paServer
            // 
            this.paServer.Controls.Add(this.btnSTable);
            this.paServer.Controls.Add(this.btnSDatabase);
            this.paServer.Controls.Add(this.lblSTabulka);
            this.paServer.Controls.Add(this.cmbTabulka);
            this.paServer.Controls.Add(this.lbllabel2);
            this.paServer.Controls.Add(this.cmbDatabase);
            this.paServer.Controls.Add(this.edServer);
            this.paServer.Controls.Add(this.lblServer);
            this.paServer.Location = new System.Drawing.Point(8, 41);
            this.paServer.Name = "paServer";
            this.paServer.Size = new System.Drawing.Size(467, 182);
            this.paServer.TabIndex = 2;
            // 
            // btnSTable
            // 
            this.btnSTable.Location = new System.Drawing.Point(381, 118);
            this.btnSTable.Name = "btnSTable";
            this.btnSTable.Size = new System.Drawing.Size(75, 23);
            this.btnSTable.TabIndex = 7;
            this.btnSTable.Text = "Vyplnit";
            this.btnSTable.UseVisualStyleBackColor = true;
            this.btnSTable.Click += new System.EventHandler(this.btnSTable_Click);
            // 
            // btnSDatabase
            // 
            this.btnSDatabase.Location = new System.Drawing.Point(381, 71);
            this.btnSDatabase.Name = "btnSDatabase";
            this.btnSDatabase.Size = new System.Drawing.Size(75, 23);
            this.btnSDatabase.TabIndex = 6;
            this.btnSDatabase.Text = "Vyplnit";
            this.btnSDatabase.UseVisualStyleBackColor = true;
            this.btnSDatabase.Click += new System.EventHandler(this.btnSDatabase_Click);
            // 
            // lblSTabulka
            // 
            this.lblSTabulka.AutoSize = true;
            this.lblSTabulka.Location = new System.Drawing.Point(14, 104);
            this.lblSTabulka.Name = "lblSTabulka";
            this.lblSTabulka.Size = new System.Drawing.Size(35, 13);
            this.lblSTabulka.TabIndex = 5;
            this.lblSTabulka.Text = "Tabulky";
            // 
            // cmbTabulka
            // 
            this.cmbTabulka.FormattingEnabled = true;
            this.cmbTabulka.Location = new System.Drawing.Point(17, 120);
            this.cmbTabulka.Name = "cmbTabulka";
            this.cmbTabulka.Size = new System.Drawing.Size(206, 21);
            this.cmbTabulka.TabIndex = 4;
            // 
            // lbllabel2
            // 
            this.lbllabel2.AutoSize = true;
            this.lbllabel2.Location = new System.Drawing.Point(14, 54);
            this.lbllabel2.Name = "lbllabel2";
            this.lbllabel2.Size = new System.Drawing.Size(54, 13);
            this.lbllabel2.TabIndex = 3;
            this.lbllabel2.Text = "Databáze";
            // 
            // cmbDatabase
            // 
            this.cmbDatabase.FormattingEnabled = true;
            this.cmbDatabase.Location = new System.Drawing.Point(16, 70);
            this.cmbDatabase.Name = "cmbDatabase";
            this.cmbDatabase.Size = new System.Drawing.Size(209, 21);
            this.cmbDatabase.TabIndex = 2;
            // 
            // edServer
            // 
            this.edServer.Location = new System.Drawing.Point(16, 27);
            this.edServer.Name = "edServer";
            this.edServer.Size = new System.Drawing.Size(207, 20);
            this.edServer.TabIndex = 1;
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(14, 11);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(38, 13);
            this.lblServer.TabIndex = 0;
            this.lblServer.Text = "Server";
            // 
            // paBottom
            // 
            this.paBottom.Controls.Add(this.btnCancel);
            this.paBottom.Controls.Add(this.btnOK);
            this.paBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paBottom.Location = new System.Drawing.Point(0, 229);
            this.paBottom.Name = "paBottom";
            this.paBottom.Size = new System.Drawing.Size(482, 38);
            this.paBottom.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(399, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Storno";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(318, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Title = "Výběr zdrojového souboru dat";
            // 
            // EfmChangeSource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(482, 267);
            this.Controls.Add(this.paBottom);
            this.Controls.Add(this.paTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EfmChangeSource";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Změna zdroje dat stávající projektu";
            this.paTop.ResumeLayout(false);
            this.paTop.PerformLayout();
            this.paSoubor.ResumeLayout(false);
            this.paSoubor.PerformLayout();
            this.paServer.ResumeLayout(false);
            this.paServer.PerformLayout();
            this.paBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Only builds the controls; m_TestProvider and the provider-specific panel setup are
        /// filled in afterwards by ChangeDataSource, which creates the form this way.
        /// </summary>
        public EfmChangeSource()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();            
        }

        #region Public

        #region ChangeDataSource

        /// <summary>
        /// Změna zdroje dat
        /// </summary>
        /// <param name="owner">Rodičovské okno pro dialog</param>
        /// <param name="provider">Datový poskytovatel</param>
        /// <returns>Potvrzení hodnoty</returns>
        public static DialogResult ChangeDataSource(Form  owner, BaseDataProvider provider)
        {
            // A null provider is rejected before any form is created, so nothing needs disposing
            // on this path.
            if (provider == null)
                throw new ArgumentNullException("Není předán objekt datového poskytovatele");
            // The using block disposes the form after ShowDialog returns, because a form shown
            // modally is not disposed when it closes.
            using (EfmChangeSource efm = new EfmChangeSource())
            {
                // paSoubor and paServer have the same location and size, so showing one and hiding
                // the other decides which set of inputs the user sees.
                efm.paSoubor.Visible = provider.IsFileBased;
                efm.paServer.Visible = !provider.IsFileBased;
                if (provider.IsFileBased)
                    efm.edFileName.Focus();
                else
                    efm.edServer.Focus();
                // The heading shows the provider's ToString text in place of the designer's
                // placeholder caption.
                efm.laProvider.Text = provider.ToString();
                // From here on the handlers read and write only this clone; the caller's provider
                // is changed only in the copy-back step after an OK result.
                efm.m_TestProvider = provider.Clone();
                if (provider is CSVDataProvider)
                {
                    // For CSV the full path comes from Settings, and the dialog is seeded with the
                    // file's name from that path.
                    efm.edFileName.Text = (provider as CSVDataProvider).Settings.FullFileName;
                    efm.openFileDialog.FileName = Path.GetFileName(efm.edFileName.Text);
                    efm.openFileDialog.InitialDirectory = Path.GetFullPath(efm.edFileName.Text);
                    efm.openFileDialog.DefaultExt = provider.FileExtension;
                    // Filter entries come in description|pattern pairs; CSV gets extra txt and asc
                    // entries, which match the extensions btnOpenFile_Click accepts for CSV.
                    efm.openFileDialog.Filter = provider.GetDataTypeName() + "|" + provider.FileExtension + "|Text files (*.txt)|*.txt|ASCII files (*.asc)|*.asc";
                    // CSV has no table choice, so the table label, combo and Fill button are
                    // hidden.
                    efm.cmbFTabulka.Visible = false;
                    efm.laFTabulka.Visible = false;
                    efm.btnFFindTable.Visible = false;
                }
                else if (provider is XCelDataProvider)
                {
                    // For Excel the combo is relabelled "Sheet" and prefilled with the current
                    // sheet name, and the Fill button lists sheets.
                    efm.edFileName.Text = (provider as XCelDataProvider).FileName;
                    efm.openFileDialog.FileName = Path.GetFileName(efm.edFileName.Text);
                    efm.openFileDialog.InitialDirectory = Path.GetFullPath(efm.edFileName.Text);
                    efm.openFileDialog.DefaultExt = provider.FileExtension;
                    efm.openFileDialog.Filter = provider.GetDataTypeName() + "|" + provider.FileExtension;
                    efm.cmbFTabulka.Visible = true;
                    efm.cmbFTabulka.Text = (provider as XCelDataProvider).SheetName;
                    efm.laFTabulka.Visible = true;
                    efm.laFTabulka.Text = "Sheet";
                    efm.btnFFindTable.Visible = true;
                }         
				else if (provider is AccesDataProvider)
                {
                    // For Access the database file path goes into the file box and the current
                    // table name into the combo.
                    efm.edFileName.Text = (provider as AccesDataProvider).DatabaseName;
                    efm.openFileDialog.FileName = Path.GetFileName(efm.edFileName.Text);
                    efm.openFileDialog.InitialDirectory = Path.GetFullPath(efm.edFileName.Text);
                    efm.openFileDialog.DefaultExt = provider.FileExtension;
                    efm.openFileDialog.Filter = provider.GetDataTypeName() + "|" + provider.FileExtension;
                    efm.cmbFTabulka.Visible = true;
                    efm.cmbFTabulka.Text = (provider as AccesDataProvider).TableName;
                    efm.laFTabulka.Visible = true;
                    efm.laFTabulka.Text = "Table";
                    efm.btnFFindTable.Visible = true;
                }
                else if (provider is XMLDataProvider)
                {
					// XML starts with an empty file name and no table row, so the user must pick a
					// file before OK passes validation.
					efm.edFileName.Text = "";
                    efm.openFileDialog.FileName = "";
                    efm.openFileDialog.InitialDirectory = "";
                    efm.openFileDialog.DefaultExt = provider.FileExtension;
                    efm.openFileDialog.Filter = provider.GetDataTypeName() + "|" + provider.FileExtension;
                    efm.cmbFTabulka.Visible = false;
                    efm.laFTabulka.Visible = false;
                    efm.btnFFindTable.Visible = false;
                }
                else if (provider is MSSqlDataProvider)
                {
                    // The server panel is prefilled from the provider's current server, database
                    // and table.
                    efm.edServer.Text = (provider as MSSqlDataProvider).Server;
                    efm.cmbTabulka.Text = (provider as MSSqlDataProvider).TableName;
                    efm.cmbDatabase.Text = (provider as MSSqlDataProvider).DatabaseName;
                    // The SQL2005 flag only changes the caption above the server box.
                    efm.lblServer.Text = (!(provider as MSSqlDataProvider).SQL2005) ? "SQL Server 2000" : "SQL Server 2005";
                    // When the source is not a table, the table controls are disabled; btnOK_Click
                    // checks cmbTabulka.Enabled, so a missing table name is then not reported.
                    if (!(provider as MSSqlDataProvider).SourceIsTable())
                    {
                        efm.cmbTabulka.Enabled = false;
                        efm.btnSTable.Enabled = false;
                        efm.lblSTabulka.Enabled = false;
                    }
                    else
                    {
                        efm.cmbTabulka.Enabled = true;
                        efm.btnSTable.Enabled = true;
                        efm.lblSTabulka.Enabled = true;
                    }
                    
                }
                // The dialog returns OK only through btnOK_Click after TestConnection succeeds;
                // Storno, Esc (the CancelButton) or closing the window give Cancel.
                DialogResult dr = efm.ShowDialog(owner); 
                if (dr == DialogResult.OK)
                {                    
                    // The copy-back branches on the same IsFileBased flag that chose the visible
                    // panel, so it reads the clone's fields that btnOK_Click wrote.
                    if (provider.IsFileBased)
                    {
                        // CSV keeps the file name and directory as separate settings, so both are
                        // copied; btnOK_Click split them from the typed path.
                        if (provider is CSVDataProvider)
                        {
                            (provider as CSVDataProvider).Settings.FileName = (efm.m_TestProvider as CSVDataProvider).Settings.FileName;
                            (provider as CSVDataProvider).Settings.FilePath = (efm.m_TestProvider as CSVDataProvider).Settings.FilePath;
                            // SourceIsTable is asked of the caller's provider, and the table
                            // source is reset only when it reports true.
                            if (provider.SourceIsTable())
                            {
                                (provider as CSVDataProvider).SetSource((efm.m_TestProvider as CSVDataProvider).Settings.FileName, true);
                            }
                        }
                        else if (provider is XCelDataProvider)
                        {
                            (provider as XCelDataProvider).FileName = (efm.m_TestProvider as XCelDataProvider).FileName;
                            // Excel copies the file path and, for table sources, the chosen sheet
                            // as the source.
                            if (provider.SourceIsTable())
                            {
                                (provider as XCelDataProvider).SetSource((efm.m_TestProvider as XCelDataProvider).SheetName, true);
                            }
                        }
						else if (provider is AccesDataProvider)
                        {
                            (provider as AccesDataProvider).DatabaseName = (efm.m_TestProvider as AccesDataProvider).DatabaseName;
                            // Access copies the database file path and, for table sources, the
                            // chosen table.
                            if (provider.SourceIsTable())
                            {
                                (provider as AccesDataProvider).SetSource((efm.m_TestProvider as AccesDataProvider).TableName, true);
                            }
                        }
                        else if (provider is XMLDataProvider)
                        {
                        }
                    }
                    else 
                    {
                        // For SQL Server the server and database are copied first, then the table
                        // source is set only when the provider reports a table source.
                        if (provider is MSSqlDataProvider)
                        {
                            (provider as MSSqlDataProvider).Server = (efm.m_TestProvider as MSSqlDataProvider).Server;
                            (provider as MSSqlDataProvider).DatabaseName = (efm.m_TestProvider as MSSqlDataProvider).DatabaseName;
                            if (provider.SourceIsTable())
                            {
                                // Passes the table name written into the clone by btnOK_Click.
                                provider.SetSource((efm.m_TestProvider as MSSqlDataProvider).TableName, true);
                            }
                        }
                    }                    
                }
                // The result is returned in both cases; on OK the copy-back above has already run,
                // while on Cancel the provider is untouched.
                return dr;
            }
        }

        #endregion

        #endregion
        #region Events

        #region btnOpenFile_Click

        /// <summary>
        /// Výběr názvu souboru dat
        /// </summary>
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            // Replaces the designer's title on every click.
            openFileDialog.Title = "Selection of data file";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // GetExtension returns the extension with its leading dot, e.g. "sales.txt" gives
                // ".txt", which is what the comparisons below expect.
                string ext = Path.GetExtension(openFileDialog.FileName);
                if (m_TestProvider is CSVDataProvider)
                {
                    // Only CSV sources have their extension checked; other providers accept
                    // whatever file the dialog returns.
                    if (!(ext == ".csv" || ext == ".asc" || ext == ".txt"))
                    {
                        MessageBox.Show(this, String.Format("Extension (*.{0}) selected file is not supported.\nData source file must have extension as (*.csv, *.txt, *.asc).", ext), "Data pump", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // On a rejected extension the text box keeps its previous value.
                        return;
                    }
                }
                // Only the text box changes here; the clone gets the path later, in btnOK_Click or
                // the Fill handler.
                edFileName.Text = openFileDialog.FileName;
            }
        }

        #endregion

        #region btnFFindTable_Click

        /// <summary>
        /// Nalezení názvů tabulek (listů)
        /// </summary>
        private void btnFFindTable_Click(object sender, EventArgs e)
        {
            // Without a clone there is nothing to query, so the click is ignored.
            if (m_TestProvider != null)
            {
                // An empty path is reported before the provider is touched, which avoids a
                // GetTables call with no file.
                if (edFileName.Text == string.Empty)
                {
                    MessageBox.Show(this, "Not assigned data file", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                List<string> sIname = null;
                try
                {
                    // The typed path is pushed into the clone first so GetTables reads from the
                    // file now in the text box, not from the one it started with; other provider
                    // types use their existing settings.
                    if (m_TestProvider is XCelDataProvider)
                        (m_TestProvider as XCelDataProvider).FileName = edFileName.Text;
					else if (m_TestProvider is AccesDataProvider)
                        (m_TestProvider as AccesDataProvider).DatabaseName = edFileName.Text;
                    // Any exception from opening the file or reading its structure lands in the
                    // catch below and leaves the combo unchanged.
                    sIname = m_TestProvider.GetTables();
                }
                catch (Exception ex)
                {
                    // Picks the word used in the error message, "sheets" for Excel and "tables"
                    // for everything else.
                    string t = (!(m_TestProvider is XCelDataProvider)) ? "tables" : "sheets";
                    MessageBox.Show(this, String.Format("Error to read list of {0}:\n{1}", t, ex.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The list is replaced, not appended to, so repeated clicks do not duplicate
                // names.
                cmbFTabulka.Items.Clear();
                foreach (string name in sIname)
                    cmbFTabulka.Items.Add(name);
                MessageBox.Show(this, "List was refreshed", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // With exactly one name found, it is selected so the user need not pick it.
                if (cmbFTabulka.Items.Count == 1)
                    cmbFTabulka.SelectedIndex = 0;
            }
        }

        #endregion

        #region btnOK_Click

        /// <summary>
        /// Potvrzení
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // All validation and writes into the clone happen inside this check.
            if (m_TestProvider != null)
            {
                // soubory
                if (m_TestProvider.IsFileBased)
                {
                    // An empty path is reported separately from a missing file.
                    if (edFileName.Text == string.Empty)
                    {
                        MessageBox.Show(this, "Not assigneg input data file", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // File.Exists is also false for a directory path, so a folder name is reported
                    // as not found.
                    if (!File.Exists(edFileName.Text))
                    {
                        MessageBox.Show(this, "Assigned data file is not found", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The typed path is split for CSV, e.g. "D:\imports\sales.csv" gives FilePath
                    // "D:\imports" and FileName "sales.csv".
                    if (m_TestProvider is CSVDataProvider)
                    {
                        (m_TestProvider as CSVDataProvider).Settings.FilePath = Path.GetDirectoryName(edFileName.Text);
                        (m_TestProvider as CSVDataProvider).Settings.FileName = Path.GetFileName(edFileName.Text);
                        // For a table source the table is named by the file name alone.
                        if (m_TestProvider.SourceIsTable())
                        {
                            m_TestProvider.SetSource(Path.GetFileName(edFileName.Text), true);
                        }
                    }
                    else if (m_TestProvider is XCelDataProvider)
                    {
                        (m_TestProvider as XCelDataProvider).FileName = edFileName.Text;
                        if (m_TestProvider.SourceIsTable())
                        {
                            // A sheet is required only for table sources; the combo is enabled by
                            // default, so in practice an empty sheet name is always reported here.
                            if (cmbFTabulka.Enabled && cmbFTabulka.Text == string.Empty)
                            {
                                MessageBox.Show("Not assigned sheet", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            (m_TestProvider as XCelDataProvider).SetSource(cmbFTabulka.Text, true);
                        }
                    }
                    else if (m_TestProvider is AccesDataProvider)
                    {
                        (m_TestProvider as AccesDataProvider).DatabaseName = edFileName.Text;
                        // Access follows the Excel rule, with a table name in place of a sheet.
                        if (m_TestProvider.SourceIsTable())
                        {
                            if (cmbFTabulka.Enabled && cmbFTabulka.Text == string.Empty)
                            {
                                MessageBox.Show("Not assigned data table", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            (m_TestProvider as AccesDataProvider).SetSource(cmbFTabulka.Text, true);
                        }
                    }
                    else if (m_TestProvider is XMLDataProvider)
                    {
                    }
                }
                // servery
                else
                {
                    // Server sources need a database, and a table when the table combo is enabled;
                    // the server box is not checked for emptiness here.
                    if (m_TestProvider is MSSqlDataProvider)
                    {
                        if (cmbTabulka.Enabled && cmbTabulka.Text == string.Empty)
                        {
                            MessageBox.Show("Not assigned data table", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        if (cmbDatabase.Text == string.Empty)
                        {
                            MessageBox.Show("Not assigned source database", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        (m_TestProvider as MSSqlDataProvider).Server = edServer.Text;
                        (m_TestProvider as MSSqlDataProvider).DatabaseName = cmbDatabase.Text;
                        // The table source is set only when the clone reports a table source,
                        // matching how ChangeDataSource enabled the table controls.
                        if (m_TestProvider.SourceIsTable())
                        {
                            m_TestProvider.SetSource(cmbTabulka.Text, true);
                        }
                    }
                }
            }
            // test zdroje            
            try
            {
                // The connection test runs against the clone with everything just written into it;
                // any exception keeps the dialog open with the message, so OK is reached only
                // after a successful test.
                m_TestProvider.TestConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("Error open data source:\n{0}", ex.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Setting DialogResult to OK is what makes ShowDialog in ChangeDataSource return OK
            // and trigger the copy-back.
            DialogResult = DialogResult.OK;
            Close();
        }
        
        #endregion

        #region btnSTable_Click

        /// <summary>
        /// Nalezení názvů tabulek
        /// </summary>
        private void btnSTable_Click(object sender, EventArgs e)
        {
            // Ignored without a clone, like the other Fill handlers.
            if (m_TestProvider != null)
            {
                List<string> sIname = null;
                try
                {
                    // The typed server and database are pushed into the clone before GetTables,
                    // so the list comes from the selected source. The clone is thrown away on
                    // Cancel, so this has no effect on the caller.
                    if (m_TestProvider is MSSqlDataProvider)
                    {
                        (m_TestProvider as MSSqlDataProvider).Server = edServer.Text;
                        (m_TestProvider as MSSqlDataProvider).DatabaseName = cmbDatabase.Text;
                    }
                    // Exceptions from connecting or listing go to the catch below, and the combo
                    // keeps its previous items.
                    sIname = m_TestProvider.GetTables();                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("Error reading list of tables:\n{0}", ex.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The list is replaced on each refresh, and a single result is selected
                // automatically.
                cmbTabulka.Items.Clear();
                foreach (string name in sIname)
                    cmbTabulka.Items.Add(name);
                MessageBox.Show("List of tables was refreshed");
                if (cmbTabulka.Items.Count == 1)
                    cmbTabulka.SelectedIndex = 0;
            }
        }

        #endregion

        #region btnSDatabase_Click

        /// <summary>
        /// Nalezení názvů databází
        /// </summary>
        private void btnSDatabase_Click(object sender, EventArgs e)
        {
            // Ignored without a clone.
            if (m_TestProvider != null)
            {
                List<string> sIDatabase = null;
                try
                {
                    // The list comes from whatever server the clone already holds; unlike
                    // btnSTable_Click, this handler does not copy edServer.Text into the clone
                    // first.
                    sIDatabase = (m_TestProvider as MSSqlDataProvider).GetDataBases();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, String.Format("Error read list of databases on the server:\n{0}", ex.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The database list is replaced on each refresh, and a single result is selected
                // automatically, so the table Fill can follow straight away.
                cmbDatabase.Items.Clear();
                foreach (string name in sIDatabase)
                    cmbDatabase.Items.Add(name);
                MessageBox.Show("List of databases was refreshed");
                if (cmbDatabase.Items.Count == 1)
                    cmbDatabase.SelectedIndex = 0;
            }
        }

        #endregion

        #endregion
    }
}
