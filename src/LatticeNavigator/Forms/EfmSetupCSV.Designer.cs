namespace LatticeNavigator.Forms
{
    partial class EfmSetupCSV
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
            this.btnOK = new System.Windows.Forms.Button();
            this.flRows = new System.Windows.Forms.FlowLayoutPanel();
            this.grbColumns = new System.Windows.Forms.GroupBox();
            this.btnAddRow = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnReadAll = new System.Windows.Forms.Button();
            this.btnShowSource = new System.Windows.Forms.Button();
            this.grbColumns.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(398, 382);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // flRows
            // 
            this.flRows.AutoScroll = true;
            this.flRows.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.flRows.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flRows.Location = new System.Drawing.Point(6, 17);
            this.flRows.Name = "flRows";
            this.flRows.Size = new System.Drawing.Size(374, 410);
            this.flRows.TabIndex = 14;
            this.flRows.WrapContents = false;
            // 
            // grbColumns
            // 
            this.grbColumns.Controls.Add(this.flRows);
            this.grbColumns.Location = new System.Drawing.Point(6, 7);
            this.grbColumns.Name = "grbColumns";
            this.grbColumns.Size = new System.Drawing.Size(386, 435);
            this.grbColumns.TabIndex = 16;
            this.grbColumns.TabStop = false;
            this.grbColumns.Text = "Definition columns of import";
            // 
            // btnAddRow
            // 
            this.btnAddRow.Location = new System.Drawing.Point(398, 24);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Size = new System.Drawing.Size(75, 23);
            this.btnAddRow.TabIndex = 15;
            this.btnAddRow.Text = "New column";
            this.btnAddRow.UseVisualStyleBackColor = true;
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(398, 411);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnClearAll
            // 
            this.btnClearAll.Location = new System.Drawing.Point(398, 53);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(75, 23);
            this.btnClearAll.TabIndex = 18;
            this.btnClearAll.Text = "Clear All";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnReadAll
            // 
            this.btnReadAll.Location = new System.Drawing.Point(398, 82);
            this.btnReadAll.Name = "btnReadAll";
            this.btnReadAll.Size = new System.Drawing.Size(75, 23);
            this.btnReadAll.TabIndex = 19;
            this.btnReadAll.Text = "Read All";
            this.btnReadAll.UseVisualStyleBackColor = true;
            this.btnReadAll.Click += new System.EventHandler(this.btnReadAll_Click);
            // 
            // btnShowSource
            // 
            this.btnShowSource.Location = new System.Drawing.Point(400, 127);
            this.btnShowSource.Name = "btnShowSource";
            this.btnShowSource.Size = new System.Drawing.Size(75, 23);
            this.btnShowSource.TabIndex = 20;
            this.btnShowSource.Text = "Show";
            this.btnShowSource.UseVisualStyleBackColor = true;
            this.btnShowSource.Click += new System.EventHandler(this.btnShowSource_Click);
            // 
            // EfmSetupCSV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(479, 451);
            this.Controls.Add(this.btnShowSource);
            this.Controls.Add(this.btnReadAll);
            this.Controls.Add(this.btnClearAll);
            this.Controls.Add(this.btnAddRow);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grbColumns);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EfmSetupCSV";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings for import from CSV files";
            this.Shown += new System.EventHandler(this.EfmSetupCSV_Shown);
            this.grbColumns.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.FlowLayoutPanel flRows;
        private System.Windows.Forms.GroupBox grbColumns;
        private System.Windows.Forms.Button btnAddRow;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.Button btnReadAll;
        private System.Windows.Forms.Button btnShowSource;
    }
}
