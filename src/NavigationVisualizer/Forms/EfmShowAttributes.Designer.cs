namespace NavigationVisualizer.Forms
{
    partial class EfmShowAttributes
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cmbLvCombo = new System.Windows.Forms.ComboBox();
            this.btnUncheckAll = new System.Windows.Forms.Button();
            this.lvAttributes = new LatticeNavigator.UserControls.ListViewComboEditControl();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colTruthValue = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(244, 313);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(163, 313);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // cmbLvCombo
            // 
            this.cmbLvCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLvCombo.FormattingEnabled = true;
            this.cmbLvCombo.Location = new System.Drawing.Point(58, 153);
            this.cmbLvCombo.Name = "cmbLvCombo";
            this.cmbLvCombo.Size = new System.Drawing.Size(180, 21);
            this.cmbLvCombo.TabIndex = 4;
            this.cmbLvCombo.Visible = false;
            this.cmbLvCombo.Leave += new System.EventHandler(this.cmbLvCombo_Leave);
            this.cmbLvCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbLvCombo_KeyPress);
            this.cmbLvCombo.SelectedValueChanged += new System.EventHandler(this.cmbLvCombo_SelectedValueChanged);
            // 
            // btnUncheckAll
            // 
            this.btnUncheckAll.ImageIndex = 0;
            this.btnUncheckAll.Location = new System.Drawing.Point(12, 312);
            this.btnUncheckAll.Name = "btnUncheckAll";
            this.btnUncheckAll.Size = new System.Drawing.Size(91, 24);
            this.btnUncheckAll.TabIndex = 6;
            this.btnUncheckAll.Text = "Uncheck All";
            this.btnUncheckAll.UseVisualStyleBackColor = true;
            this.btnUncheckAll.Visible = false;
            this.btnUncheckAll.Click += new System.EventHandler(this.btnUncheckAll_Click);
            // 
            // lvAttributes
            // 
            this.lvAttributes.CheckBoxes = true;
            this.lvAttributes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colTruthValue});
            this.lvAttributes.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvAttributes.FullRowSelect = true;
            this.lvAttributes.GridLines = true;
            this.lvAttributes.Location = new System.Drawing.Point(0, 0);
            this.lvAttributes.MultiSelect = false;
            this.lvAttributes.Name = "lvAttributes";
            this.lvAttributes.OwnerDraw = true;
            this.lvAttributes.Size = new System.Drawing.Size(322, 307);
            this.lvAttributes.TabIndex = 3;
            this.lvAttributes.UseCompatibleStateImageBehavior = false;
            this.lvAttributes.View = System.Windows.Forms.View.Details;
            this.lvAttributes.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvAttributes_DrawSubItem);
            this.lvAttributes.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvAttributes_ItemCheck);
            this.lvAttributes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvAttributes_MouseUp);
            this.lvAttributes.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvAttributes_ColumnClick);
            this.lvAttributes.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvAttributes_DrawColumnHeader);
            this.lvAttributes.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvAttributes_ColumnWidthChanging);
            // 
            // colName
            // 
            this.colName.Text = "Attribute name";
            this.colName.Width = 144;
            // 
            // colTruthValue
            // 
            this.colTruthValue.Text = "Truth value";
            this.colTruthValue.Width = 143;
            // 
            // EfmShowAttributes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 340);
            this.Controls.Add(this.btnUncheckAll);
            this.Controls.Add(this.cmbLvCombo);
            this.Controls.Add(this.lvAttributes);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EfmShowAttributes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select attributes used for navigation";
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private LatticeNavigator.UserControls.ListViewComboEditControl lvAttributes;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colTruthValue;
        private System.Windows.Forms.ComboBox cmbLvCombo;
        private System.Windows.Forms.Button btnUncheckAll;
    }
}
