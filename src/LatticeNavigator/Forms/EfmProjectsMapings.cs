/*
 * Lets the user edit a data provider's import column list in a modal dialog. The grid is bound
 * through bsSloupce to the provider's ImportColumns list, and the property grid shows whichever
 * column object is the current row. Buttons check or uncheck every column for import, add or
 * remove calculated columns, and preview the first 100 source rows either raw or transformed.
 * ShowColumnMappings is the entry point because it sets m_Provider, which every handler uses
 * without a null check. Edits go straight into the provider's own column objects, and nothing in
 * this form undoes them when the dialog is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LANRERIA.DataExtractor.DataProviders; 
using LANRERIA.DataExtractor;

namespace LatticeNavigator.Forms
{
    /// <summary>
    /// Formulář pro editaci mapování jednotlivých datových částí projektu (mapování sloupečků)
    /// </summary>
    public class EfmProjectsMapings : Form
    {
        private System.Windows.Forms.StatusStrip sbMain;
        private System.Windows.Forms.ToolStripStatusLabel sbtbText;
        private System.Windows.Forms.Label lbllabel9;
        private System.Windows.Forms.Button btnUncheckAll;
        private System.Windows.Forms.Button btnCheckAll;
        private System.Windows.Forms.Button btnShow100Modified;
        private System.Windows.Forms.Button btnShow100Orginal;
        private System.Windows.Forms.Button btnDeleteCalculated;
        private System.Windows.Forms.Button btnAddCalculated;
        private System.Windows.Forms.Label lbllabel6;
        private System.Windows.Forms.Label lbllabel7;
        private System.Windows.Forms.PropertyGrid pgrpropertyGrid;
        private System.Windows.Forms.DataGridView grSloupce;
        private System.Windows.Forms.DataGridViewCheckBoxColumn select;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Alias;
        private System.Windows.Forms.Panel pnlpanel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.BindingSource bsSloupce;
        private System.Windows.Forms.ToolTip ttptoolTip;

        /// <summary>
        /// Assigned only in ShowColumnMappings, and read by all handlers to reach the column list
        /// and the data-reading methods.
        /// </summary>
        BaseDataProvider m_Provider=null ;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Vytvoří novou instanci formuláře
        /// </summary>
        public EfmProjectsMapings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Zobrazí modální dialog pro editaci mapování sloupečků
        /// </summary>
        /// <param name="owner">Majitel formuláře</param>
        /// <param name="provider">Datový poskytovatel</param>
        public static DialogResult ShowColumnMappings(Form owner, ref BaseDataProvider provider)
        {
            // The null check comes before the form is built, so a missing provider creates no
            // window.
            if (provider==null )
                throw new ArgumentNullException("Datový poskytovatel není inicializován");

            // The using block disposes the form once ShowDialog returns; the caller gets only the
            // dialog result, while the column changes stay in the provider's objects.
            using (EfmProjectsMapings frm = new EfmProjectsMapings())
            {
                frm.m_Provider = provider;
                // Binds the list itself, not a copy, so ticks and aliases typed into the grid are
                // written straight into the ImportDataColumn objects.
                frm.bsSloupce.DataSource = frm.m_Provider.ImportColumns;

                // Runs before the dialog is shown, so the shared name list already matches this
                // provider while the dialog is open.
                frm.UpdateColumsForExpression ();
                frm.grSloupce.Refresh();

                DialogResult result = frm.ShowDialog(owner);
                return result;
            }
        }

        /// <summary>
        /// Clears and refills the shared ColumsList.ColumnsList with the source names of
        /// non-calculated columns only; for example, columns A, B and calculated UserCalcCol_3
        /// leave the list holding A and B.
        /// </summary>
        private void UpdateColumsForExpression()
        {
            ColumsList.ColumnsList.Clear();
            foreach(ImportDataColumn column in m_Provider.ImportColumns)
            {
                if (!column.Calculated)
                    ColumsList.ColumnsList.Add(column.SourceColumnName);
            }
                        
        }
        

        /// <summary>
        /// Sets SelectForImport on every column object, then repaints the grid so the check boxes
        /// show the new state; a null column list does nothing.
        /// </summary>
        private void ChangeStateCheckBox(bool stav)
        {
            if (m_Provider.ImportColumns!=null)
            {
                foreach (ImportDataColumn column in m_Provider.ImportColumns)
                    column.SelectForImport = stav;
                grSloupce.Refresh();
            }
        }

        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            ChangeStateCheckBox(true);
        }

        private void btnUncheckAll_Click(object sender, EventArgs e)
        {
            ChangeStateCheckBox(false);
        }

        private void btnShow100Orginal_Click(object sender, EventArgs e)
        {
            // With no columns there is nothing to preview; the cursor is saved before the wait
            // cursor and restored in finally, so the early return after a read error still
            // restores it.
            if ((m_Provider.ImportColumns == null) || (m_Provider.ImportColumns.Count == 0)) return;
            Cursor cur = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                System.Data.DataTable dt;
                try
                {
                    // A read failure is reported in a message box and ends the handler without
                    // opening the data window.
                    dt = m_Provider.GetFirst100Rows();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Chyba při čtení dat:\n" + ex.Message, "Zobrazení zdrojových dat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                EfmProjectData.ExecuteShowData(this, dt, "Orginal rows from data source", String.Empty);
            }
            finally
            {
                Cursor.Current = cur;
            }

        }

        /// <summary>
        /// Same flow as the original-rows preview, but the data comes from
        /// ImportDataFromSource(100), so the rows reflect the current mapping and calculated
        /// columns.
        /// </summary>
        private void btnShow100Modified_Click(object sender, EventArgs e)
        {
            if ((m_Provider.ImportColumns == null) || (m_Provider.ImportColumns.Count == 0)) return;
            Cursor cur = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                System.Data.DataTable dt;
                try
                {
                    dt = m_Provider.ImportDataFromSource(100);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Chyba při čtení dat:\n" + ex.Message, "Zobrazení zdrojových dat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                EfmProjectData.ExecuteShowData(this, dt, "Row imported from data source", String.Empty);
            }
            finally
            {
                Cursor.Current = cur;
            }
        }

        /// <summary>
        /// The property grid edits the same object as the grid row, so changes made in either place
        /// apply to the same column.
        /// </summary>
        private void grSloupce_SelectionChanged(object sender, EventArgs e)
        {
            if (grSloupce.CurrentRow!=null )
                pgrpropertyGrid.SelectedObject = grSloupce.CurrentRow.DataBoundItem ;
        }

        /// <summary>
        /// Paints calculated columns with a light blue background unless the cell is selected, in
        /// which case normal painting is left to run.
        /// </summary>
        private void grSloupce_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Negative row indexes are header cells, which have no bound column.
            if (e.RowIndex<0) return ;
            // Row index maps to the same position in the binding source's list, which holds the
            // provider's columns in grid order.
            ImportDataColumn column =((BindingSource)grSloupce.DataSource).CurrencyManager.List[e.RowIndex] as ImportDataColumn ;
            if (!column.Calculated) return;

            // Background is left out of the parts, so the blue rectangle filled just before is not
            // painted over.
            DataGridViewPaintParts parts = DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground |
                DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground  ;

            using (Brush bruth = new SolidBrush ( Color.LightBlue ))
            {
                if ((e.State & DataGridViewElementStates.Selected)==0)
                {
                    e.Graphics.FillRectangle(bruth, e.CellBounds);
                    e.Paint(e.ClipBounds, parts);
                    // Marking the event handled stops the grid from painting the cell again with
                    // its default background.
                    e.Handled = true;
                }
            }
         
               
        }

        private void btnAddCalculated_Click(object sender, EventArgs e)
        {
            // nastavení nového jména mappingu
            string str = "UserCalcCol_";
            // Names start from the count: with 5 columns the new one is UserCalcCol_6,
            // moving on to the next free number when that name is already used.
            int idx = m_Provider.ImportColumns.Count + 1;
            // The name check ignores case, so an existing "usercalccol_6" also pushes the new
            // column on to UserCalcCol_7.
            while (m_Provider.ImportColumns.Exists(c => String.Equals(c.SourceColumnName, str + idx.ToString(), StringComparison.OrdinalIgnoreCase)))
                idx++;
            
            //kontructor 
            ImportDataColumn column = new ImportDataColumn(str + idx.ToString(), typeof(String), String.Empty, true, -1);
            // Marking the column as calculated makes it paint blue, keeps it out of ColumsList,
            // and lets the delete button remove it.
            column.Calculated = true;
            column.AllowNull = true;

            // Added to the provider's own list, so it stays after the dialog closes.
            m_Provider.ImportColumns.Add(column);

            // Refreshing the currency manager for the list and the grid makes the new row appear.
            CurrencyManager cm =(CurrencyManager)  this.grSloupce.BindingContext[m_Provider.ImportColumns];
            cm.Refresh();
            grSloupce.Refresh();
            //nastavení aktuálního řádku v gridu - poslední atd
            bsSloupce.CurrencyManager.Refresh();
            // Moves to the new last row; with six columns the position becomes 5.
            bsSloupce.CurrencyManager.Position = bsSloupce.CurrencyManager.Count - 1;
            
        }

        private void btnDeleteCalculated_Click(object sender, EventArgs e)
        {
            // Removes only the current row, and only if it is a calculated column and the user
            // answers Yes; source columns are ignored without a message.
            ImportDataColumn column = ((BindingSource)grSloupce.DataSource).CurrencyManager.Current as ImportDataColumn;
            if (column == null) return;
            if (column.Calculated)
            {
                if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Chcete odstranit vypočtený sloupec", "Data extractor", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                    ((BindingSource)grSloupce.DataSource).CurrencyManager.RemoveAt(((BindingSource)grSloupce.DataSource).CurrencyManager.Position);
            }     
            
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EfmProjectsMapings));
            this.sbMain = new System.Windows.Forms.StatusStrip();
            this.sbtbText = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbllabel9 = new System.Windows.Forms.Label();
            this.btnUncheckAll = new System.Windows.Forms.Button();
            this.btnCheckAll = new System.Windows.Forms.Button();
            this.btnShow100Modified = new System.Windows.Forms.Button();
            this.btnShow100Orginal = new System.Windows.Forms.Button();
            this.btnDeleteCalculated = new System.Windows.Forms.Button();
            this.btnAddCalculated = new System.Windows.Forms.Button();
            this.lbllabel6 = new System.Windows.Forms.Label();
            this.lbllabel7 = new System.Windows.Forms.Label();
            this.pgrpropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.grSloupce = new System.Windows.Forms.DataGridView();
            this.select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Alias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsSloupce = new System.Windows.Forms.BindingSource(this.components);
            this.pnlpanel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ttptoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.sbMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grSloupce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSloupce)).BeginInit();
            this.pnlpanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sbMain
            // 
            this.sbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbtbText});
            this.sbMain.Location = new System.Drawing.Point(0, 407);
            this.sbMain.Name = "sbMain";
            this.sbMain.Size = new System.Drawing.Size(614, 22);
            this.sbMain.TabIndex = 0;
            this.sbMain.Text = "statusStrip1";
            // 
            // sbtbText
            // 
            this.sbtbText.Name = "sbtbText";
            this.sbtbText.Size = new System.Drawing.Size(599, 17);
            this.sbtbText.Spring = true;
            this.sbtbText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbllabel9
            // 
            this.lbllabel9.AutoSize = true;
            this.lbllabel9.Location = new System.Drawing.Point(336, 346);
            this.lbllabel9.Name = "lbllabel9";
            this.lbllabel9.Size = new System.Drawing.Size(99, 13);
            this.lbllabel9.TabIndex = 50;
            this.lbllabel9.Text = "Calculated columns";
            // 
            // btnUncheckAll
            // 
            this.btnUncheckAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUncheckAll.BackgroundImage")));
            this.btnUncheckAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnUncheckAll.Location = new System.Drawing.Point(302, 5);
            this.btnUncheckAll.Name = "btnUncheckAll";
            this.btnUncheckAll.Size = new System.Drawing.Size(22, 22);
            this.btnUncheckAll.TabIndex = 49;
            this.ttptoolTip.SetToolTip(this.btnUncheckAll, "Uncheck all columns");
            this.btnUncheckAll.UseVisualStyleBackColor = true;
            this.btnUncheckAll.Click += new System.EventHandler(this.btnUncheckAll_Click);
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCheckAll.BackgroundImage")));
            this.btnCheckAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCheckAll.ImageKey = "(none)";
            this.btnCheckAll.Location = new System.Drawing.Point(278, 5);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(22, 22);
            this.btnCheckAll.TabIndex = 48;
            this.ttptoolTip.SetToolTip(this.btnCheckAll, "Check all columns");
            this.btnCheckAll.UseVisualStyleBackColor = true;
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            // 
            // btnShow100Modified
            // 
            this.btnShow100Modified.Location = new System.Drawing.Point(176, 341);
            this.btnShow100Modified.Name = "btnShow100Modified";
            this.btnShow100Modified.Size = new System.Drawing.Size(149, 23);
            this.btnShow100Modified.TabIndex = 47;
            this.btnShow100Modified.Text = "Show 100 transformed rows";
            this.btnShow100Modified.UseVisualStyleBackColor = true;
            this.btnShow100Modified.Click += new System.EventHandler(this.btnShow100Modified_Click);
            // 
            // btnShow100Orginal
            // 
            this.btnShow100Orginal.Location = new System.Drawing.Point(5, 341);
            this.btnShow100Orginal.Name = "btnShow100Orginal";
            this.btnShow100Orginal.Size = new System.Drawing.Size(134, 23);
            this.btnShow100Orginal.TabIndex = 46;
            this.btnShow100Orginal.Text = "Show 100 orginal rows";
            this.btnShow100Orginal.UseVisualStyleBackColor = true;
            this.btnShow100Orginal.Click += new System.EventHandler(this.btnShow100Orginal_Click);
            // 
            // btnDeleteCalculated
            // 
            this.btnDeleteCalculated.Location = new System.Drawing.Point(522, 341);
            this.btnDeleteCalculated.Name = "btnDeleteCalculated";
            this.btnDeleteCalculated.Size = new System.Drawing.Size(85, 23);
            this.btnDeleteCalculated.TabIndex = 45;
            this.btnDeleteCalculated.Text = "Delete column";
            this.btnDeleteCalculated.UseVisualStyleBackColor = true;
            this.btnDeleteCalculated.Click += new System.EventHandler(this.btnDeleteCalculated_Click);
            // 
            // btnAddCalculated
            // 
            this.btnAddCalculated.Location = new System.Drawing.Point(441, 341);
            this.btnAddCalculated.Name = "btnAddCalculated";
            this.btnAddCalculated.Size = new System.Drawing.Size(75, 23);
            this.btnAddCalculated.TabIndex = 44;
            this.btnAddCalculated.Text = "Add column";
            this.btnAddCalculated.UseVisualStyleBackColor = true;
            this.btnAddCalculated.Click += new System.EventHandler(this.btnAddCalculated_Click);
            // 
            // lbllabel6
            // 
            this.lbllabel6.AutoSize = true;
            this.lbllabel6.Location = new System.Drawing.Point(328, 10);
            this.lbllabel6.Name = "lbllabel6";
            this.lbllabel6.Size = new System.Drawing.Size(96, 13);
            this.lbllabel6.TabIndex = 43;
            this.lbllabel6.Text = "Columns properties";
            // 
            // lbllabel7
            // 
            this.lbllabel7.AutoSize = true;
            this.lbllabel7.Location = new System.Drawing.Point(5, 10);
            this.lbllabel7.Name = "lbllabel7";
            this.lbllabel7.Size = new System.Drawing.Size(47, 13);
            this.lbllabel7.TabIndex = 42;
            this.lbllabel7.Text = "Columns";
            // 
            // pgrpropertyGrid
            // 
            this.pgrpropertyGrid.Location = new System.Drawing.Point(331, 28);
            this.pgrpropertyGrid.Name = "pgrpropertyGrid";
            this.pgrpropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.pgrpropertyGrid.Size = new System.Drawing.Size(276, 307);
            this.pgrpropertyGrid.TabIndex = 41;
            this.pgrpropertyGrid.ToolbarVisible = false;
            // 
            // grSloupce
            // 
            this.grSloupce.AllowUserToAddRows = false;
            this.grSloupce.AllowUserToDeleteRows = false;
            this.grSloupce.AllowUserToResizeRows = false;
            this.grSloupce.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grSloupce.AutoGenerateColumns = false;
            this.grSloupce.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grSloupce.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.select,
            this.ColumnName,
            this.Alias});
            this.grSloupce.DataSource = this.bsSloupce;
            this.grSloupce.Location = new System.Drawing.Point(5, 28);
            this.grSloupce.Name = "grSloupce";
            this.grSloupce.RowHeadersVisible = false;
            this.grSloupce.ShowCellErrors = false;
            this.grSloupce.ShowCellToolTips = false;
            this.grSloupce.ShowEditingIcon = false;
            this.grSloupce.ShowRowErrors = false;
            this.grSloupce.Size = new System.Drawing.Size(320, 307);
            this.grSloupce.TabIndex = 40;
            this.grSloupce.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grSloupce_CellPainting);
            this.grSloupce.SelectionChanged += new System.EventHandler(this.grSloupce_SelectionChanged);
            // 
            // select
            // 
            this.select.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.select.DataPropertyName = "SelectForImport";
            this.select.HeaderText = "Select";
            this.select.Name = "select";
            this.select.Width = 43;
            // 
            // ColumnName
            // 
            this.ColumnName.DataPropertyName = "SourceColumnName";
            this.ColumnName.HeaderText = "Source column name";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            this.ColumnName.Width = 150;
            // 
            // Alias
            // 
            this.Alias.DataPropertyName = "Alias";
            this.Alias.HeaderText = "Alias";
            this.Alias.Name = "Alias";
            // 
            // pnlpanel1
            // 
            this.pnlpanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlpanel1.Controls.Add(this.btnCancel);
            this.pnlpanel1.Controls.Add(this.btnOK);
            this.pnlpanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlpanel1.Location = new System.Drawing.Point(0, 370);
            this.pnlpanel1.Name = "pnlpanel1";
            this.pnlpanel1.Size = new System.Drawing.Size(614, 37);
            this.pnlpanel1.TabIndex = 51;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(532, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(451, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // EfmProjectsMapings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(614, 429);
            this.Controls.Add(this.pnlpanel1);
            this.Controls.Add(this.lbllabel9);
            this.Controls.Add(this.btnUncheckAll);
            this.Controls.Add(this.btnCheckAll);
            this.Controls.Add(this.btnShow100Modified);
            this.Controls.Add(this.btnShow100Orginal);
            this.Controls.Add(this.btnDeleteCalculated);
            this.Controls.Add(this.btnAddCalculated);
            this.Controls.Add(this.lbllabel6);
            this.Controls.Add(this.lbllabel7);
            this.Controls.Add(this.pgrpropertyGrid);
            this.Controls.Add(this.grSloupce);
            this.Controls.Add(this.sbMain);
            this.Name = "EfmProjectsMapings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mapping of source data columns";
            this.sbMain.ResumeLayout(false);
            this.sbMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grSloupce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSloupce)).EndInit();
            this.pnlpanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
