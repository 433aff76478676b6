namespace NavigationVisualizer.Forms
{
    partial class EfmConceptDetail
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
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.lvAttributes = new System.Windows.Forms.ListView();
            this.chAttribute = new System.Windows.Forms.ColumnHeader();
            this.chTruthValue = new System.Windows.Forms.ColumnHeader();
            this.chDescription = new System.Windows.Forms.ColumnHeader();
            this.lblAttributes = new System.Windows.Forms.Label();
            this.gridObjects = new System.Windows.Forms.DataGridView();
            this.lblObjects = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridObjects)).BeginInit();
            this.SuspendLayout();
            // 
            // splitMain
            // 
            this.splitMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitMain.Location = new System.Drawing.Point(10, 10);
            this.splitMain.Name = "splitMain";
            this.splitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.lvAttributes);
            this.splitMain.Panel1.Controls.Add(this.lblAttributes);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.gridObjects);
            this.splitMain.Panel2.Controls.Add(this.lblObjects);
            this.splitMain.Size = new System.Drawing.Size(572, 420);
            this.splitMain.SplitterDistance = 170;
            this.splitMain.TabIndex = 0;
            // 
            // lvAttributes
            // 
            this.lvAttributes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAttribute,
            this.chTruthValue,
            this.chDescription});
            this.lvAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAttributes.FullRowSelect = true;
            this.lvAttributes.Location = new System.Drawing.Point(0, 18);
            this.lvAttributes.Name = "lvAttributes";
            this.lvAttributes.Size = new System.Drawing.Size(572, 152);
            this.lvAttributes.TabIndex = 1;
            this.lvAttributes.UseCompatibleStateImageBehavior = false;
            this.lvAttributes.View = System.Windows.Forms.View.Details;
            // 
            // chAttribute
            // 
            this.chAttribute.Text = "Attribute";
            this.chAttribute.Width = 200;
            // 
            // chTruthValue
            // 
            this.chTruthValue.Text = "Truth value";
            this.chTruthValue.Width = 80;
            // 
            // chDescription
            // 
            this.chDescription.Text = "Description";
            this.chDescription.Width = 270;
            // 
            // lblAttributes
            // 
            this.lblAttributes.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAttributes.Location = new System.Drawing.Point(0, 0);
            this.lblAttributes.Name = "lblAttributes";
            this.lblAttributes.Size = new System.Drawing.Size(572, 18);
            this.lblAttributes.TabIndex = 0;
            this.lblAttributes.Text = "Attributes";
            // 
            // gridObjects
            // 
            this.gridObjects.AllowUserToAddRows = false;
            this.gridObjects.AllowUserToDeleteRows = false;
            this.gridObjects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridObjects.Location = new System.Drawing.Point(0, 18);
            this.gridObjects.Name = "gridObjects";
            this.gridObjects.ReadOnly = true;
            this.gridObjects.Size = new System.Drawing.Size(572, 228);
            this.gridObjects.TabIndex = 1;
            // 
            // lblObjects
            // 
            this.lblObjects.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblObjects.Location = new System.Drawing.Point(0, 0);
            this.lblObjects.Name = "lblObjects";
            this.lblObjects.Size = new System.Drawing.Size(572, 18);
            this.lblObjects.TabIndex = 0;
            this.lblObjects.Text = "Objects";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(507, 438);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // EfmConceptDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(592, 471);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.splitMain);
            this.MinimizeBox = false;
            this.Name = "EfmConceptDetail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Concept detail";
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridObjects)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitMain;
        private System.Windows.Forms.ListView lvAttributes;
        private System.Windows.Forms.ColumnHeader chAttribute;
        private System.Windows.Forms.ColumnHeader chTruthValue;
        private System.Windows.Forms.ColumnHeader chDescription;
        private System.Windows.Forms.Label lblAttributes;
        private System.Windows.Forms.DataGridView gridObjects;
        private System.Windows.Forms.Label lblObjects;
        private System.Windows.Forms.Button btnClose;
    }
}
