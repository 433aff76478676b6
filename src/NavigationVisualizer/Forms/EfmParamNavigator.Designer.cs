namespace NavigationVisualizer.Forms
{
    partial class EfmParamNavigator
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
            this.lblObjectNameCol = new System.Windows.Forms.Label();
            this.cmbObjectNameCol = new System.Windows.Forms.ComboBox();
            this.lblShowItemsCount = new System.Windows.Forms.Label();
            this.nudShowItemsCount = new System.Windows.Forms.NumericUpDown();
            this.lblMaxShowedObjects = new System.Windows.Forms.Label();
            this.nudMaxShowedObjects = new System.Windows.Forms.NumericUpDown();
            this.chbShowHint = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudShowItemsCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxShowedObjects)).BeginInit();
            this.SuspendLayout();
            // 
            // lblObjectNameCol
            // 
            this.lblObjectNameCol.AutoSize = true;
            this.lblObjectNameCol.Location = new System.Drawing.Point(12, 15);
            this.lblObjectNameCol.Name = "lblObjectNameCol";
            this.lblObjectNameCol.Size = new System.Drawing.Size(106, 13);
            this.lblObjectNameCol.TabIndex = 0;
            this.lblObjectNameCol.Text = "Object name column:";
            // 
            // cmbObjectNameCol
            // 
            this.cmbObjectNameCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbObjectNameCol.FormattingEnabled = true;
            this.cmbObjectNameCol.Location = new System.Drawing.Point(180, 12);
            this.cmbObjectNameCol.Name = "cmbObjectNameCol";
            this.cmbObjectNameCol.Size = new System.Drawing.Size(160, 21);
            this.cmbObjectNameCol.TabIndex = 1;
            // 
            // lblShowItemsCount
            // 
            this.lblShowItemsCount.AutoSize = true;
            this.lblShowItemsCount.Location = new System.Drawing.Point(12, 44);
            this.lblShowItemsCount.Name = "lblShowItemsCount";
            this.lblShowItemsCount.Size = new System.Drawing.Size(160, 13);
            this.lblShowItemsCount.TabIndex = 2;
            this.lblShowItemsCount.Text = "Differences shown per neighbour:";
            // 
            // nudShowItemsCount
            // 
            this.nudShowItemsCount.Location = new System.Drawing.Point(180, 42);
            this.nudShowItemsCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudShowItemsCount.Name = "nudShowItemsCount";
            this.nudShowItemsCount.Size = new System.Drawing.Size(80, 20);
            this.nudShowItemsCount.TabIndex = 3;
            // 
            // lblMaxShowedObjects
            // 
            this.lblMaxShowedObjects.AutoSize = true;
            this.lblMaxShowedObjects.Location = new System.Drawing.Point(12, 73);
            this.lblMaxShowedObjects.Name = "lblMaxShowedObjects";
            this.lblMaxShowedObjects.Size = new System.Drawing.Size(139, 13);
            this.lblMaxShowedObjects.TabIndex = 4;
            this.lblMaxShowedObjects.Text = "Max. objects in object list:";
            // 
            // nudMaxShowedObjects
            // 
            this.nudMaxShowedObjects.Location = new System.Drawing.Point(180, 71);
            this.nudMaxShowedObjects.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudMaxShowedObjects.Name = "nudMaxShowedObjects";
            this.nudMaxShowedObjects.Size = new System.Drawing.Size(80, 20);
            this.nudMaxShowedObjects.TabIndex = 5;
            // 
            // chbShowHint
            // 
            this.chbShowHint.AutoSize = true;
            this.chbShowHint.Location = new System.Drawing.Point(15, 102);
            this.chbShowHint.Name = "chbShowHint";
            this.chbShowHint.Size = new System.Drawing.Size(160, 17);
            this.chbShowHint.TabIndex = 6;
            this.chbShowHint.Text = "Show hints over the lattice";
            this.chbShowHint.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(184, 132);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(265, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // EfmParamNavigator
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(352, 167);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chbShowHint);
            this.Controls.Add(this.nudMaxShowedObjects);
            this.Controls.Add(this.lblMaxShowedObjects);
            this.Controls.Add(this.nudShowItemsCount);
            this.Controls.Add(this.lblShowItemsCount);
            this.Controls.Add(this.cmbObjectNameCol);
            this.Controls.Add(this.lblObjectNameCol);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EfmParamNavigator";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Navigator settings";
            ((System.ComponentModel.ISupportInitialize)(this.nudShowItemsCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxShowedObjects)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblObjectNameCol;
        private System.Windows.Forms.ComboBox cmbObjectNameCol;
        private System.Windows.Forms.Label lblShowItemsCount;
        private System.Windows.Forms.NumericUpDown nudShowItemsCount;
        private System.Windows.Forms.Label lblMaxShowedObjects;
        private System.Windows.Forms.NumericUpDown nudMaxShowedObjects;
        private System.Windows.Forms.CheckBox chbShowHint;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
