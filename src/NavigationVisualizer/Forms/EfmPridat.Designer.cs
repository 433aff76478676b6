using System;
namespace NavigationVisualizer.Forms
{
    partial class EfmPridat
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnUncheckAll = new System.Windows.Forms.Button();
            this.lblAllObject = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbMain = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cmbLvCombo = new System.Windows.Forms.ComboBox();
            this.lvObjects = new LatticeNavigator.UserControls.ListViewComboEditControl();
            this.colObject = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colTruthValue = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grObject = new System.Windows.Forms.DataGridView();
            this.chkChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmiCheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiUncheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblFilteredRows = new System.Windows.Forms.Label();
            this.btnClearFilter = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.grFilter = new System.Windows.Forms.DataGridView();
            this.colColumns = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colOperation = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpojeni = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            this.tbMain.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grObject)).BeginInit();
            this.pmMenu.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnUncheckAll);
            this.panel1.Controls.Add(this.lblAllObject);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 345);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(592, 38);
            this.panel1.TabIndex = 0;
            // 
            // btnUncheckAll
            // 
            this.btnUncheckAll.Location = new System.Drawing.Point(323, 7);
            this.btnUncheckAll.Name = "btnUncheckAll";
            this.btnUncheckAll.Size = new System.Drawing.Size(75, 23);
            this.btnUncheckAll.TabIndex = 3;
            this.btnUncheckAll.Text = "Uncheck all";
            this.btnUncheckAll.UseVisualStyleBackColor = true;
            this.btnUncheckAll.Visible = false;
            this.btnUncheckAll.Click += new System.EventHandler(btnUncheckAll_Click);
            // 
            // lblAllObject
            // 
            this.lblAllObject.AutoSize = true;
            this.lblAllObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblAllObject.Location = new System.Drawing.Point(8, 14);
            this.lblAllObject.Name = "lblAllObject";
            this.lblAllObject.Size = new System.Drawing.Size(0, 13);
            this.lblAllObject.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(432, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(513, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tbMain
            // 
            this.tbMain.Controls.Add(this.tabPage1);
            this.tbMain.Controls.Add(this.tabPage2);
            this.tbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMain.Location = new System.Drawing.Point(0, 0);
            this.tbMain.Name = "tbMain";
            this.tbMain.SelectedIndex = 0;
            this.tbMain.Size = new System.Drawing.Size(592, 345);
            this.tbMain.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cmbLvCombo);
            this.tabPage1.Controls.Add(this.lvObjects);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(584, 319);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Simple list objects";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cmbLvCombo
            // 
            this.cmbLvCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLvCombo.FormattingEnabled = true;
            this.cmbLvCombo.Location = new System.Drawing.Point(262, 90);
            this.cmbLvCombo.Name = "cmbLvCombo";
            this.cmbLvCombo.Size = new System.Drawing.Size(121, 21);
            this.cmbLvCombo.TabIndex = 2;
            this.cmbLvCombo.Visible = false;
            this.cmbLvCombo.Leave += new System.EventHandler(cmbLvCombo_Leave);
            this.cmbLvCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cmbLvCombo_KeyPress);
            this.cmbLvCombo.SelectedValueChanged += new System.EventHandler(cmbLvCombo_SelectedValueChanged);
            // 
            // lvObjects
            // 
            this.lvObjects.CheckBoxes = true;
            this.lvObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colObject,
            this.colTruthValue});
            this.lvObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvObjects.FullRowSelect = true;
            this.lvObjects.GridLines = true;
            this.lvObjects.Location = new System.Drawing.Point(3, 3);
            this.lvObjects.MultiSelect = false;
            this.lvObjects.Name = "lvObjects";
            this.lvObjects.OwnerDraw = true;
            this.lvObjects.Size = new System.Drawing.Size(578, 313);
            this.lvObjects.TabIndex = 1;
            this.lvObjects.UseCompatibleStateImageBehavior = false;
            this.lvObjects.View = System.Windows.Forms.View.Details;
            this.lvObjects.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(lvObjects_DrawColumnHeader);
            this.lvObjects.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(lvObjects_ItemCheck);
            this.lvObjects.MouseUp += new System.Windows.Forms.MouseEventHandler(listViewComboEditControl1_MouseUp);
            this.lvObjects.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(lvObjects_ColumnClick);
            this.lvObjects.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(lvObjects_ColumnWidthChanging);
            this.lvObjects.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(lvObjects_DrawSubItem);
            // 
            // colObject
            // 
            this.colObject.Text = "Context object";
            this.colObject.Width = 426;
            // 
            // colTruthValue
            // 
            this.colTruthValue.Text = "Truth value";
            this.colTruthValue.Width = 126;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grObject);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(584, 319);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Object query";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grObject
            // 
            this.grObject.AllowUserToAddRows = false;
            this.grObject.AllowUserToDeleteRows = false;
            this.grObject.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkChecked});
            this.grObject.ContextMenuStrip = this.pmMenu;
            this.grObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grObject.Location = new System.Drawing.Point(3, 199);
            this.grObject.MultiSelect = false;
            this.grObject.Name = "grObject";
            this.grObject.RowHeadersVisible = false;
            this.grObject.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grObject.Size = new System.Drawing.Size(578, 117);
            this.grObject.TabIndex = 1;
            // 
            // chkChecked
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.NullValue = false;
            this.chkChecked.DefaultCellStyle = dataGridViewCellStyle2;
            this.chkChecked.Frozen = true;
            this.chkChecked.HeaderText = "Select";
            this.chkChecked.Name = "chkChecked";
            this.chkChecked.Width = 43;
            // 
            // pmMenu
            // 
            this.pmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmiCheckAll,
            this.pmiUncheckAll});
            this.pmMenu.Name = "pmMenu";
            this.pmMenu.Size = new System.Drawing.Size(139, 48);
            // 
            // pmiCheckAll
            // 
            this.pmiCheckAll.Name = "pmiCheckAll";
            this.pmiCheckAll.Size = new System.Drawing.Size(138, 22);
            this.pmiCheckAll.Text = "Check all";
            this.pmiCheckAll.Click += new System.EventHandler(pmiCheckAll_Click);
            // 
            // pmiUncheckAll
            // 
            this.pmiUncheckAll.Name = "pmiUncheckAll";
            this.pmiUncheckAll.Size = new System.Drawing.Size(138, 22);
            this.pmiUncheckAll.Text = "Uncheck all";
            this.pmiUncheckAll.Click += new System.EventHandler(pmiUncheckAll_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.lblFilteredRows);
            this.panel2.Controls.Add(this.btnClearFilter);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.grFilter);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(578, 196);
            this.panel2.TabIndex = 0;
            // 
            // lblFilteredRows
            // 
            this.lblFilteredRows.AutoSize = true;
            this.lblFilteredRows.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblFilteredRows.Location = new System.Drawing.Point(173, 172);
            this.lblFilteredRows.Name = "lblFilteredRows";
            this.lblFilteredRows.Size = new System.Drawing.Size(0, 13);
            this.lblFilteredRows.TabIndex = 5;
            // 
            // btnClearFilter
            // 
            this.btnClearFilter.Enabled = false;
            this.btnClearFilter.Location = new System.Drawing.Point(82, 167);
            this.btnClearFilter.Name = "btnClearFilter";
            this.btnClearFilter.Size = new System.Drawing.Size(75, 23);
            this.btnClearFilter.TabIndex = 4;
            this.btnClearFilter.Text = "Clear filter";
            this.btnClearFilter.UseVisualStyleBackColor = true;
            this.btnClearFilter.Click += new System.EventHandler(btnClearFilter_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(4, 167);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(72, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "Show filter";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(button2_Click);
            // 
            // grFilter
            // 
            this.grFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colColumns,
            this.colOperation,
            this.colValue,
            this.colSpojeni});
            this.grFilter.Location = new System.Drawing.Point(3, 23);
            this.grFilter.Name = "grFilter";
            this.grFilter.RowHeadersWidth = 31;
            this.grFilter.Size = new System.Drawing.Size(571, 138);
            this.grFilter.TabIndex = 2;
            // 
            // colColumns
            // 
            this.colColumns.Frozen = true;
            this.colColumns.HeaderText = "Column";
            this.colColumns.Name = "colColumns";
            // 
            // colOperation
            // 
            this.colOperation.Frozen = true;
            this.colOperation.HeaderText = "Operation";
            this.colOperation.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "Like"});
            this.colOperation.Name = "colOperation";
            this.colOperation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colOperation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colOperation.Width = 78;
            // 
            // colValue
            // 
            this.colValue.HeaderText = "Value";
            this.colValue.Name = "colValue";
            this.colValue.Width = 82;
            // 
            // colSpojeni
            // 
            this.colSpojeni.HeaderText = "Join condition";
            this.colSpojeni.Items.AddRange(new object[] {
            "",
            "AND",
            "OR"});
            this.colSpojeni.Name = "colSpojeni";
            this.colSpojeni.Width = 78;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(500, 167);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Apply";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(4, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Object filter";
            // 
            // EfmPridat
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(592, 383);
            this.Controls.Add(this.tbMain);
            this.Controls.Add(this.panel1);
            this.Name = "EfmPridat";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select objects for navigation";
            this.Load += new System.EventHandler(EfmPridat_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tbMain.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grObject)).EndInit();
            this.pmMenu.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Data.DataView m_ViewData;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabControl tbMain;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView grObject;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView grFilter;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.DataGridViewComboBoxColumn colColumns;
        private System.Windows.Forms.DataGridViewComboBoxColumn colOperation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn colSpojeni;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnClearFilter;
        private LatticeNavigator.UserControls.ListViewComboEditControl lvObjects;
        private System.Windows.Forms.ContextMenuStrip pmMenu;
        private System.Windows.Forms.ToolStripMenuItem pmiCheckAll;
        private System.Windows.Forms.ToolStripMenuItem pmiUncheckAll;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkChecked;
        private System.Windows.Forms.ColumnHeader colObject;
        private System.Windows.Forms.ColumnHeader colTruthValue;
        private System.Collections.Generic.List<LANRERIA.TruthValues.TruthValue> m_listTruthValues = null;
        private System.Windows.Forms.ListViewItem m_lvItem = null;
        private System.Windows.Forms.ComboBox cmbLvCombo;
        private System.Windows.Forms.Label lblAllObject;
        private System.Windows.Forms.Label lblFilteredRows;
        private System.Windows.Forms.Button btnUncheckAll;
    }
}
