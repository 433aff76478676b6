namespace LANRERIA.TruthValuesEditor.Forms
{
    partial class EfmNewGroup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ComboBox cmbTyp;
		private System.Windows.Forms.TextBox edName;
		private System.Windows.Forms.Label lbllabel1;
		private System.Windows.Forms.Label lbllabel2;
        private System.Windows.Forms.TextBox edPoznamka;
		private System.Windows.Forms.Label lbllabel3;
		private System.Windows.Forms.NumericUpDown edValuesCount;
		private System.Windows.Forms.Label lblPoEt;
        private System.Windows.Forms.Panel paGroupValues;
		private System.Windows.Forms.NumericUpDown edRound;
		private System.Windows.Forms.NumericUpDown edDo;
		private System.Windows.Forms.NumericUpDown edOd;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblOd;
		private System.Windows.Forms.CheckBox chkPouzit;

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
            this.cmbTyp = new System.Windows.Forms.ComboBox();
            this.edName = new System.Windows.Forms.TextBox();
			this.lbllabel1 = new System.Windows.Forms.Label();
			this.lbllabel2 = new System.Windows.Forms.Label();
			this.edPoznamka = new System.Windows.Forms.TextBox();
            this.lbllabel3 = new System.Windows.Forms.Label();
			this.edValuesCount = new System.Windows.Forms.NumericUpDown();
			this.lblPoEt = new System.Windows.Forms.Label();
			this.paGroupValues = new System.Windows.Forms.Panel();
			this.chkPouzit = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblOd = new System.Windows.Forms.Label();
			this.edRound = new System.Windows.Forms.NumericUpDown();
			this.edDo = new System.Windows.Forms.NumericUpDown();
			this.edOd = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.edValuesCount)).BeginInit();
			this.paGroupValues.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edRound)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edDo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edOd)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(317, 204);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Zrušit";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(236, 204);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// cmbTyp
			// 
			this.cmbTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTyp.FormattingEnabled = true;
			this.cmbTyp.Location = new System.Drawing.Point(270, 23);
			this.cmbTyp.Name = "cmbTyp";
			this.cmbTyp.Size = new System.Drawing.Size(122, 21);
			this.cmbTyp.TabIndex = 1;
			this.cmbTyp.SelectedValueChanged += new System.EventHandler(this.cmbTyp_SelectedValueChanged);
			// 
			// edName
			// 
			this.edName.Location = new System.Drawing.Point(10, 23);
			this.edName.Name = "edName";
			this.edName.Size = new System.Drawing.Size(254, 20);
			this.edName.TabIndex = 0;
			// 
			// lbllabel1
			// 
			this.lbllabel1.AutoSize = true;
			this.lbllabel1.Location = new System.Drawing.Point(11, 7);
			this.lbllabel1.Name = "lbllabel1";
			this.lbllabel1.Size = new System.Drawing.Size(113, 13);
			this.lbllabel1.TabIndex = 4;
			this.lbllabel1.Text = "Název skupiny hodnot";
			// 
			// lbllabel2
			// 
			this.lbllabel2.AutoSize = true;
			this.lbllabel2.Location = new System.Drawing.Point(267, 7);
			this.lbllabel2.Name = "lbllabel2";
			this.lbllabel2.Size = new System.Drawing.Size(61, 13);
			this.lbllabel2.TabIndex = 5;
			this.lbllabel2.Text = "Typ hodnot";
			// 
			// edPoznamka
			// 
			this.edPoznamka.Location = new System.Drawing.Point(10, 112);
			this.edPoznamka.Multiline = true;
			this.edPoznamka.Name = "edPoznamka";
			this.edPoznamka.Size = new System.Drawing.Size(381, 83);
			this.edPoznamka.TabIndex = 2;
			// 
			// lbllabel3
			// 
			this.lbllabel3.AutoSize = true;
			this.lbllabel3.Location = new System.Drawing.Point(7, 96);
			this.lbllabel3.Name = "lbllabel3";
			this.lbllabel3.Size = new System.Drawing.Size(57, 13);
			this.lbllabel3.TabIndex = 7;
			this.lbllabel3.Text = "Poznámka";
			// 
			// edValuesCount
			// 
			this.edValuesCount.Location = new System.Drawing.Point(6, 17);
			this.edValuesCount.Name = "edValuesCount";
			this.edValuesCount.Size = new System.Drawing.Size(54, 20);
			this.edValuesCount.TabIndex = 8;
			// 
			// lblPoEt
			// 
			this.lblPoEt.AutoSize = true;
			this.lblPoEt.Location = new System.Drawing.Point(3, 1);
			this.lblPoEt.Name = "lblPoEt";
			this.lblPoEt.Size = new System.Drawing.Size(71, 13);
			this.lblPoEt.TabIndex = 9;
			this.lblPoEt.Text = "Počet hodnot";
			// 
			// paGroupValues
			// 
			this.paGroupValues.Controls.Add(this.chkPouzit);
			this.paGroupValues.Controls.Add(this.label2);
			this.paGroupValues.Controls.Add(this.label1);
			this.paGroupValues.Controls.Add(this.lblOd);
			this.paGroupValues.Controls.Add(this.edRound);
			this.paGroupValues.Controls.Add(this.edDo);
			this.paGroupValues.Controls.Add(this.edOd);
			this.paGroupValues.Controls.Add(this.lblPoEt);
			this.paGroupValues.Controls.Add(this.edValuesCount);
			this.paGroupValues.Enabled = false;
			this.paGroupValues.Location = new System.Drawing.Point(5, 51);
			this.paGroupValues.Name = "paGroupValues";
			this.paGroupValues.Size = new System.Drawing.Size(393, 42);
			this.paGroupValues.TabIndex = 10;
			// 
			// chkPouzit
			// 
			this.chkPouzit.AutoSize = true;
			this.chkPouzit.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkPouzit.Location = new System.Drawing.Point(329, 19);
			this.chkPouzit.Name = "chkPouzit";
			this.chkPouzit.Size = new System.Drawing.Size(57, 17);
			this.chkPouzit.TabIndex = 16;
			this.chkPouzit.Text = "Použít";
			this.chkPouzit.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(263, 2);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 13);
			this.label2.TabIndex = 15;
			this.label2.Text = "Zaokrouhlit";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(160, 1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(21, 13);
			this.label1.TabIndex = 14;
			this.label1.Text = "Do";
			// 
			// lblOd
			// 
			this.lblOd.AutoSize = true;
			this.lblOd.Location = new System.Drawing.Point(82, 2);
			this.lblOd.Name = "lblOd";
			this.lblOd.Size = new System.Drawing.Size(21, 13);
			this.lblOd.TabIndex = 13;
			this.lblOd.Text = "Od";
			// 
			// edRound
			// 
			this.edRound.Location = new System.Drawing.Point(265, 17);
			this.edRound.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.edRound.Name = "edRound";
			this.edRound.Size = new System.Drawing.Size(50, 20);
			this.edRound.TabIndex = 12;
			// 
			// edDo
			// 
			this.edDo.Location = new System.Drawing.Point(163, 17);
			this.edDo.Name = "edDo";
			this.edDo.Size = new System.Drawing.Size(73, 20);
			this.edDo.TabIndex = 11;
			// 
			// edOd
			// 
			this.edOd.Location = new System.Drawing.Point(84, 17);
			this.edOd.Name = "edOd";
			this.edOd.Size = new System.Drawing.Size(73, 20);
			this.edOd.TabIndex = 10;
			// 
			// EfmNewGroup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(400, 233);
			this.Controls.Add(this.paGroupValues);
			this.Controls.Add(this.lbllabel3);
			this.Controls.Add(this.edPoznamka);
			this.Controls.Add(this.lbllabel2);
			this.Controls.Add(this.lbllabel1);
			this.Controls.Add(this.edName);
			this.Controls.Add(this.cmbTyp);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EfmNewGroup";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Nová skupina pravdivostních hodnot";
			((System.ComponentModel.ISupportInitialize)(this.edValuesCount)).EndInit();
			this.paGroupValues.ResumeLayout(false);
			this.paGroupValues.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edRound)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edDo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edOd)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
    }
}
