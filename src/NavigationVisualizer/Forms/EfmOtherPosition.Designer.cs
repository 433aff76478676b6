namespace NavigationVisualizer.Forms
{
    partial class EfmOtherPosition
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lvAdded = new System.Windows.Forms.ListView();
            this.colDataHeader = new System.Windows.Forms.ColumnHeader();
            this.colDataDescription = new System.Windows.Forms.ColumnHeader();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpAdded = new System.Windows.Forms.TabPage();
            this.panel1.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpAdded.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblInfo);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 344);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(573, 31);
            this.panel1.TabIndex = 0;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblInfo.Location = new System.Drawing.Point(4, 10);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(0, 13);
            this.lblInfo.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(409, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(490, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lvAdded
            // 
            this.lvAdded.CheckBoxes = true;
            this.lvAdded.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDataHeader,
            this.colDataDescription});
            this.lvAdded.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAdded.Location = new System.Drawing.Point(3, 3);
            this.lvAdded.Name = "lvAdded";
            this.lvAdded.Size = new System.Drawing.Size(559, 312);
            this.lvAdded.TabIndex = 1;
            this.lvAdded.UseCompatibleStateImageBehavior = false;
            this.lvAdded.View = System.Windows.Forms.View.Details;
            // 
            // colDataHeader
            // 
            this.colDataHeader.Text = "";
            this.colDataHeader.Width = 379;
            // 
            // colDataDescription
            // 
            this.colDataDescription.Text = "";
            this.colDataDescription.Width = 174;
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpAdded);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(573, 344);
            this.tcMain.TabIndex = 2;
            // 
            // tpAdded
            // 
            this.tpAdded.Controls.Add(this.lvAdded);
            this.tpAdded.Location = new System.Drawing.Point(4, 22);
            this.tpAdded.Name = "tpAdded";
            this.tpAdded.Padding = new System.Windows.Forms.Padding(3);
            this.tpAdded.Size = new System.Drawing.Size(565, 318);
            this.tpAdded.TabIndex = 0;
            this.tpAdded.Text = "Added object or attributes on the path";
            this.tpAdded.UseVisualStyleBackColor = true;
            // 
            // EfmOtherPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 375);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EfmOtherPosition";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select items for next navigation way";
            this.Shown += new System.EventHandler(this.EfmOtherPosition_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tcMain.ResumeLayout(false);
            this.tpAdded.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ListView lvAdded;
        private System.Windows.Forms.ColumnHeader colDataHeader;
        private System.Windows.Forms.ColumnHeader colDataDescription;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpAdded;
        private System.Windows.Forms.Label lblInfo;
    }
}
