namespace LatticeNavigator.Forms
{
    partial class EfmScaleAssignment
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
            this.chkFuzzy = new System.Windows.Forms.CheckBox();
            this.lblTruthValues = new System.Windows.Forms.Label();
            this.grbColumns = new System.Windows.Forms.GroupBox();
            this.lvColumns = new System.Windows.Forms.ListView();
            this.chColumn = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chObjectName = new System.Windows.Forms.ColumnHeader();
            this.chScale = new System.Windows.Forms.ColumnHeader();
            this.grbScale = new System.Windows.Forms.GroupBox();
            this.lblColumn = new System.Windows.Forms.Label();
            this.cmbScale = new System.Windows.Forms.ComboBox();
            this.lblAttributes = new System.Windows.Forms.Label();
            this.lbAttributes = new System.Windows.Forms.ListBox();
            this.lblScalesInfo = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbColumns.SuspendLayout();
            this.grbScale.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkFuzzy
            // 
            this.chkFuzzy.AutoSize = true;
            this.chkFuzzy.Location = new System.Drawing.Point(12, 12);
            this.chkFuzzy.Name = "chkFuzzy";
            this.chkFuzzy.Size = new System.Drawing.Size(95, 17);
            this.chkFuzzy.TabIndex = 0;
            this.chkFuzzy.Text = "Fuzzy scaling";
            this.chkFuzzy.UseVisualStyleBackColor = true;
            this.chkFuzzy.CheckedChanged += new System.EventHandler(this.chkFuzzy_CheckedChanged);
            // 
            // lblTruthValues
            // 
            this.lblTruthValues.Location = new System.Drawing.Point(130, 13);
            this.lblTruthValues.Name = "lblTruthValues";
            this.lblTruthValues.Size = new System.Drawing.Size(530, 17);
            this.lblTruthValues.TabIndex = 1;
            this.lblTruthValues.Text = "Truth values";
            // 
            // grbColumns
            // 
            this.grbColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grbColumns.Controls.Add(this.lvColumns);
            this.grbColumns.Location = new System.Drawing.Point(12, 38);
            this.grbColumns.Name = "grbColumns";
            this.grbColumns.Size = new System.Drawing.Size(400, 362);
            this.grbColumns.TabIndex = 2;
            this.grbColumns.TabStop = false;
            this.grbColumns.Text = "Imported columns";
            // 
            // lvColumns
            // 
            this.lvColumns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chColumn,
            this.chType,
            this.chObjectName,
            this.chScale});
            this.lvColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvColumns.FullRowSelect = true;
            this.lvColumns.GridLines = true;
            this.lvColumns.HideSelection = false;
            this.lvColumns.MultiSelect = false;
            this.lvColumns.Name = "lvColumns";
            this.lvColumns.TabIndex = 0;
            this.lvColumns.UseCompatibleStateImageBehavior = false;
            this.lvColumns.View = System.Windows.Forms.View.Details;
            this.lvColumns.SelectedIndexChanged += new System.EventHandler(this.lvColumns_SelectedIndexChanged);
            // 
            // chColumn
            // 
            this.chColumn.Text = "Column";
            this.chColumn.Width = 110;
            // 
            // chType
            // 
            this.chType.Text = "Type";
            this.chType.Width = 65;
            // 
            // chObjectName
            // 
            this.chObjectName.Text = "Object name";
            this.chObjectName.Width = 80;
            // 
            // chScale
            // 
            this.chScale.Text = "Scale";
            this.chScale.Width = 135;
            // 
            // grbScale
            // 
            this.grbScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.grbScale.Controls.Add(this.lblColumn);
            this.grbScale.Controls.Add(this.cmbScale);
            this.grbScale.Controls.Add(this.lblAttributes);
            this.grbScale.Controls.Add(this.lbAttributes);
            this.grbScale.Location = new System.Drawing.Point(420, 38);
            this.grbScale.Name = "grbScale";
            this.grbScale.Size = new System.Drawing.Size(260, 362);
            this.grbScale.TabIndex = 3;
            this.grbScale.TabStop = false;
            this.grbScale.Text = "Scale";
            // 
            // lblColumn
            // 
            this.lblColumn.Location = new System.Drawing.Point(8, 20);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(244, 30);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Column:";
            // 
            // cmbScale
            // 
            this.cmbScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScale.FormattingEnabled = true;
            this.cmbScale.Location = new System.Drawing.Point(8, 53);
            this.cmbScale.Name = "cmbScale";
            this.cmbScale.Size = new System.Drawing.Size(244, 21);
            this.cmbScale.TabIndex = 1;
            this.cmbScale.SelectedIndexChanged += new System.EventHandler(this.cmbScale_SelectedIndexChanged);
            // 
            // lblAttributes
            // 
            this.lblAttributes.AutoSize = true;
            this.lblAttributes.Location = new System.Drawing.Point(8, 84);
            this.lblAttributes.Name = "lblAttributes";
            this.lblAttributes.Size = new System.Drawing.Size(85, 13);
            this.lblAttributes.TabIndex = 2;
            this.lblAttributes.Text = "Scale attributes:";
            // 
            // lbAttributes
            // 
            this.lbAttributes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.lbAttributes.FormattingEnabled = true;
            this.lbAttributes.IntegralHeight = false;
            this.lbAttributes.Location = new System.Drawing.Point(8, 102);
            this.lbAttributes.Name = "lbAttributes";
            this.lbAttributes.Size = new System.Drawing.Size(244, 250);
            this.lbAttributes.TabIndex = 3;
            // 
            // lblScalesInfo
            // 
            this.lblScalesInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblScalesInfo.Location = new System.Drawing.Point(12, 410);
            this.lblScalesInfo.Name = "lblScalesInfo";
            this.lblScalesInfo.Size = new System.Drawing.Size(500, 30);
            this.lblScalesInfo.TabIndex = 4;
            this.lblScalesInfo.Text = "Available scales:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(524, 412);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(605, 412);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // EfmScaleAssignment
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(692, 447);
            this.Controls.Add(this.chkFuzzy);
            this.Controls.Add(this.lblTruthValues);
            this.Controls.Add(this.grbColumns);
            this.Controls.Add(this.grbScale);
            this.Controls.Add(this.lblScalesInfo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 350);
            this.Name = "EfmScaleAssignment";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assign scales to data columns";
            this.grbColumns.ResumeLayout(false);
            this.grbScale.ResumeLayout(false);
            this.grbScale.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chkFuzzy;
        private System.Windows.Forms.Label lblTruthValues;
        private System.Windows.Forms.GroupBox grbColumns;
        private System.Windows.Forms.ListView lvColumns;
        private System.Windows.Forms.ColumnHeader chColumn;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chObjectName;
        private System.Windows.Forms.ColumnHeader chScale;
        private System.Windows.Forms.GroupBox grbScale;
        private System.Windows.Forms.Label lblColumn;
        private System.Windows.Forms.ComboBox cmbScale;
        private System.Windows.Forms.Label lblAttributes;
        private System.Windows.Forms.ListBox lbAttributes;
        private System.Windows.Forms.Label lblScalesInfo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
