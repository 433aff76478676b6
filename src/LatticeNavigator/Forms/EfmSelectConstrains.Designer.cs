namespace LatticeNavigator.Forms
{
    partial class EfmSelectConstrains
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
            this.lblPath = new System.Windows.Forms.Label();
            this.edPath = new System.Windows.Forms.TextBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.lvConstrains = new System.Windows.Forms.ListView();
            this.chFile = new System.Windows.Forms.ColumnHeader();
            this.chFolder = new System.Windows.Forms.ColumnHeader();
            this.chSource = new System.Windows.Forms.ColumnHeader();
            this.lblContent = new System.Windows.Forms.Label();
            this.edContent = new System.Windows.Forms.TextBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(12, 15);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(39, 13);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "Folder:";
            // 
            // edPath
            // 
            this.edPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.edPath.Location = new System.Drawing.Point(60, 12);
            this.edPath.Name = "edPath";
            this.edPath.ReadOnly = true;
            this.edPath.Size = new System.Drawing.Size(420, 20);
            this.edPath.TabIndex = 1;
            // 
            // btnFolder
            // 
            this.btnFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFolder.Location = new System.Drawing.Point(487, 10);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(75, 23);
            this.btnFolder.TabIndex = 2;
            this.btnFolder.Text = "Folder...";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // lvConstrains
            // 
            this.lvConstrains.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvConstrains.CheckBoxes = true;
            this.lvConstrains.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chFile,
            this.chFolder,
            this.chSource});
            this.lvConstrains.FullRowSelect = true;
            this.lvConstrains.HideSelection = false;
            this.lvConstrains.Location = new System.Drawing.Point(12, 40);
            this.lvConstrains.MultiSelect = false;
            this.lvConstrains.Name = "lvConstrains";
            this.lvConstrains.Size = new System.Drawing.Size(550, 200);
            this.lvConstrains.TabIndex = 3;
            this.lvConstrains.UseCompatibleStateImageBehavior = false;
            this.lvConstrains.View = System.Windows.Forms.View.Details;
            this.lvConstrains.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvConstrains_ItemChecked);
            this.lvConstrains.SelectedIndexChanged += new System.EventHandler(this.lvConstrains_SelectedIndexChanged);
            // 
            // chFile
            // 
            this.chFile.Text = "Constraints file (checked = active)";
            this.chFile.Width = 200;
            // 
            // chFolder
            // 
            this.chFolder.Text = "Folder";
            this.chFolder.Width = 270;
            // 
            // chSource
            // 
            this.chSource.Text = "From";
            this.chSource.Width = 60;
            // 
            // lblContent
            // 
            this.lblContent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblContent.AutoSize = true;
            this.lblContent.Location = new System.Drawing.Point(12, 246);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(66, 13);
            this.lblContent.TabIndex = 4;
            this.lblContent.Text = "Constraints:";
            // 
            // edContent
            // 
            this.edContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.edContent.Location = new System.Drawing.Point(12, 262);
            this.edContent.Multiline = true;
            this.edContent.Name = "edContent";
            this.edContent.ReadOnly = true;
            this.edContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.edContent.Size = new System.Drawing.Size(550, 110);
            this.edContent.TabIndex = 5;
            this.edContent.WordWrap = false;
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo.Location = new System.Drawing.Point(12, 385);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(380, 20);
            this.lblInfo.TabIndex = 6;
            this.lblInfo.Text = "Constraints:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(406, 381);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(487, 381);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // EfmSelectConstrains
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(574, 416);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.edPath);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.lvConstrains);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.edContent);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 350);
            this.Name = "EfmSelectConstrains";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Navigation constraints";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.TextBox edPath;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.ListView lvConstrains;
        private System.Windows.Forms.ColumnHeader chFile;
        private System.Windows.Forms.ColumnHeader chFolder;
        private System.Windows.Forms.ColumnHeader chSource;
        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.TextBox edContent;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
