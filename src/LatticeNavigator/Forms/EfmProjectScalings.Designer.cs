namespace LatticeNavigator.Forms
{
    partial class EfmProjectScalings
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
            this.grbColumns = new System.Windows.Forms.GroupBox();
            this.lvColumns = new System.Windows.Forms.ListView();
            this.chColumn = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chScale = new System.Windows.Forms.ColumnHeader();
            this.chKind = new System.Windows.Forms.ColumnHeader();
            this.chAttrCount = new System.Windows.Forms.ColumnHeader();
            this.grbAttributes = new System.Windows.Forms.GroupBox();
            this.lvAttributes = new System.Windows.Forms.ListView();
            this.chAttribute = new System.Windows.Forms.ColumnHeader();
            this.chValues = new System.Windows.Forms.ColumnHeader();
            this.chRows = new System.Windows.Forms.ColumnHeader();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.grbColumns.SuspendLayout();
            this.grbAttributes.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbColumns
            // 
            this.grbColumns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grbColumns.Controls.Add(this.lvColumns);
            this.grbColumns.Location = new System.Drawing.Point(12, 12);
            this.grbColumns.Name = "grbColumns";
            this.grbColumns.Size = new System.Drawing.Size(560, 180);
            this.grbColumns.TabIndex = 0;
            this.grbColumns.TabStop = false;
            this.grbColumns.Text = "Scaled columns";
            // 
            // lvColumns
            // 
            this.lvColumns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chColumn,
            this.chType,
            this.chScale,
            this.chKind,
            this.chAttrCount});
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
            this.chColumn.Width = 130;
            // 
            // chType
            // 
            this.chType.Text = "Type";
            this.chType.Width = 70;
            // 
            // chScale
            // 
            this.chScale.Text = "Scale";
            this.chScale.Width = 180;
            // 
            // chKind
            // 
            this.chKind.Text = "Kind";
            this.chKind.Width = 70;
            // 
            // chAttrCount
            // 
            this.chAttrCount.Text = "Attributes";
            this.chAttrCount.Width = 65;
            // 
            // grbAttributes
            // 
            this.grbAttributes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grbAttributes.Controls.Add(this.lvAttributes);
            this.grbAttributes.Location = new System.Drawing.Point(12, 198);
            this.grbAttributes.Name = "grbAttributes";
            this.grbAttributes.Size = new System.Drawing.Size(560, 200);
            this.grbAttributes.TabIndex = 1;
            this.grbAttributes.TabStop = false;
            this.grbAttributes.Text = "Scale attributes";
            // 
            // lvAttributes
            // 
            this.lvAttributes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAttribute,
            this.chValues,
            this.chRows});
            this.lvAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAttributes.FullRowSelect = true;
            this.lvAttributes.GridLines = true;
            this.lvAttributes.Name = "lvAttributes";
            this.lvAttributes.TabIndex = 0;
            this.lvAttributes.UseCompatibleStateImageBehavior = false;
            this.lvAttributes.View = System.Windows.Forms.View.Details;
            // 
            // chAttribute
            // 
            this.chAttribute.Text = "Attribute";
            this.chAttribute.Width = 150;
            // 
            // chValues
            // 
            this.chValues.Text = "Scale values";
            this.chValues.Width = 300;
            // 
            // chRows
            // 
            this.chRows.Text = "Data rows";
            this.chRows.Width = 70;
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo.Location = new System.Drawing.Point(12, 410);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(470, 20);
            this.lblInfo.TabIndex = 2;
            this.lblInfo.Text = "Scaled columns:";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(497, 406);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // EfmProjectScalings
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(584, 441);
            this.Controls.Add(this.grbColumns);
            this.Controls.Add(this.grbAttributes);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 350);
            this.Name = "EfmProjectScalings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Project scalings";
            this.grbColumns.ResumeLayout(false);
            this.grbAttributes.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grbColumns;
        private System.Windows.Forms.ListView lvColumns;
        private System.Windows.Forms.ColumnHeader chColumn;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chScale;
        private System.Windows.Forms.ColumnHeader chKind;
        private System.Windows.Forms.ColumnHeader chAttrCount;
        private System.Windows.Forms.GroupBox grbAttributes;
        private System.Windows.Forms.ListView lvAttributes;
        private System.Windows.Forms.ColumnHeader chAttribute;
        private System.Windows.Forms.ColumnHeader chValues;
        private System.Windows.Forms.ColumnHeader chRows;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnClose;
    }
}
