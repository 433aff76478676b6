/*
 * A modal dialog that collects a name, description, truth-value type and residual operation type
 * and builds a new ResidualLattice from them. The constructor fills both drop-downs from enums,
 * and picking a type in cmbTyp resets the range fields and enables the generation panel only for
 * Integer and Double. GetNewLattice shows the dialog and, on OK only, reads the controls, builds a
 * truth-value group, attaches it to the lattice and then calls CreateOrderForTV.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LANRERIA.TruthValues;
using LANRERIA.ResidualLatticeNS;

namespace LANRERIA.ResidualLatticeEditor.Forms
{
	public class EfmNewLattice : Form
	{
		private Button btnCancel;
		private Button btnOK;
		private ComboBox cmbTyp;
		private TextBox edName;
		private Label lbllabel1;
		private Label lbllabel2;
		private TextBox edPoznamka;
		private Label lbllabel3;
		private NumericUpDown edValuesCount;
		private Label lblPoEt;
		private Panel paGroupValues;
		private NumericUpDown edRound;
		private NumericUpDown edDo;
		private NumericUpDown edOd;
		private Label label2;
		private Label label1;
		private Label lblOd;
		private CheckBox chkPouzit;
		private ComboBox cmbTNorma;
		private Label lbllabel4;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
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
			this.cmbTNorma = new System.Windows.Forms.ComboBox();
			this.lbllabel4 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.edValuesCount)).BeginInit();
			this.paGroupValues.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edRound)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edDo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edOd)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(316, 237);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(235, 237);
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
			this.cmbTyp.Location = new System.Drawing.Point(268, 23);
			this.cmbTyp.Name = "cmbTyp";
			this.cmbTyp.Size = new System.Drawing.Size(122, 21);
			this.cmbTyp.TabIndex = 1;
			this.cmbTyp.SelectedValueChanged += new System.EventHandler(this.cmbTyp_SelectedValueChanged);
			// 
			// edName
			// 
			this.edName.Location = new System.Drawing.Point(10, 23);
			this.edName.Name = "edName";
			this.edName.Size = new System.Drawing.Size(242, 20);
			this.edName.TabIndex = 0;
			// 
			// lbllabel1
			// 
			this.lbllabel1.AutoSize = true;
			this.lbllabel1.Location = new System.Drawing.Point(8, 7);
			this.lbllabel1.Name = "lbllabel1";
			this.lbllabel1.Size = new System.Drawing.Size(68, 13);
			this.lbllabel1.TabIndex = 4;
			this.lbllabel1.Text = "Lattice name";
			// 
			// lbllabel2
			// 
			this.lbllabel2.AutoSize = true;
			this.lbllabel2.Location = new System.Drawing.Point(265, 7);
			this.lbllabel2.Name = "lbllabel2";
			this.lbllabel2.Size = new System.Drawing.Size(89, 13);
			this.lbllabel2.TabIndex = 5;
			this.lbllabel2.Text = "Truth values type";
			// 
			// edPoznamka
			// 
			this.edPoznamka.Location = new System.Drawing.Point(9, 145);
			this.edPoznamka.Multiline = true;
			this.edPoznamka.Name = "edPoznamka";
			this.edPoznamka.Size = new System.Drawing.Size(381, 83);
			this.edPoznamka.TabIndex = 2;
			// 
			// lbllabel3
			// 
			this.lbllabel3.AutoSize = true;
			this.lbllabel3.Location = new System.Drawing.Point(6, 129);
			this.lbllabel3.Name = "lbllabel3";
			this.lbllabel3.Size = new System.Drawing.Size(133, 13);
			this.lbllabel3.TabIndex = 7;
			this.lbllabel3.Text = "Residual lattice description";
			// 
			// edValuesCount
			// 
			this.edValuesCount.Location = new System.Drawing.Point(85, 17);
			this.edValuesCount.Name = "edValuesCount";
			this.edValuesCount.Size = new System.Drawing.Size(54, 20);
			this.edValuesCount.TabIndex = 1;
			// 
			// lblPoEt
			// 
			this.lblPoEt.AutoSize = true;
			this.lblPoEt.Location = new System.Drawing.Point(82, 1);
			this.lblPoEt.Name = "lblPoEt";
			this.lblPoEt.Size = new System.Drawing.Size(35, 13);
			this.lblPoEt.TabIndex = 9;
			this.lblPoEt.Text = "Count";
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
			this.paGroupValues.TabIndex = 0;
			// 
			// chkPouzit
			// 
			this.chkPouzit.AutoSize = true;
			this.chkPouzit.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkPouzit.Location = new System.Drawing.Point(3, 19);
			this.chkPouzit.Name = "chkPouzit";
			this.chkPouzit.Size = new System.Drawing.Size(70, 17);
			this.chkPouzit.TabIndex = 0;
			this.chkPouzit.Text = "Generate";
			this.chkPouzit.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(312, 1);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 13);
			this.label2.TabIndex = 15;
			this.label2.Text = "Round on";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(230, 1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(20, 13);
			this.label1.TabIndex = 14;
			this.label1.Text = "To";
			// 
			// lblOd
			// 
			this.lblOd.AutoSize = true;
			this.lblOd.Location = new System.Drawing.Point(160, 2);
			this.lblOd.Name = "lblOd";
			this.lblOd.Size = new System.Drawing.Size(30, 13);
			this.lblOd.TabIndex = 13;
			this.lblOd.Text = "From";
			// 
			// edRound
			// 
			this.edRound.Location = new System.Drawing.Point(314, 16);
			this.edRound.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.edRound.Name = "edRound";
			this.edRound.Size = new System.Drawing.Size(50, 20);
			this.edRound.TabIndex = 4;
			// 
			// edDo
			// 
			this.edDo.Location = new System.Drawing.Point(233, 17);
			this.edDo.Name = "edDo";
			this.edDo.Size = new System.Drawing.Size(60, 20);
			this.edDo.TabIndex = 3;
			// 
			// edOd
			// 
			this.edOd.Location = new System.Drawing.Point(162, 17);
			this.edOd.Name = "edOd";
			this.edOd.Size = new System.Drawing.Size(60, 20);
			this.edOd.TabIndex = 2;
			// 
			// cmbTNorma
			// 
			this.cmbTNorma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTNorma.FormattingEnabled = true;
			this.cmbTNorma.Location = new System.Drawing.Point(90, 99);
			this.cmbTNorma.Name = "cmbTNorma";
			this.cmbTNorma.Size = new System.Drawing.Size(151, 21);
			this.cmbTNorma.TabIndex = 1;
			// 
			// lbllabel4
			// 
			this.lbllabel4.AutoSize = true;
			this.lbllabel4.Location = new System.Drawing.Point(7, 104);
			this.lbllabel4.Name = "lbllabel4";
			this.lbllabel4.Size = new System.Drawing.Size(58, 13);
			this.lbllabel4.TabIndex = 12;
			this.lbllabel4.Text = "Operations";
			// 
			// EfmNewLattice
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(400, 266);
			this.Controls.Add(this.lbllabel4);
			this.Controls.Add(this.cmbTNorma);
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
			this.Name = "EfmNewLattice";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New residual lattice";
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

		private System.ComponentModel.IContainer components = null;

		public EfmNewLattice()
		{
			InitializeComponent();

			cmbTyp.DataSource =
				Enum.GetValues(typeof(TruthValues.TypeTruthValueEnum));

            cmbTNorma.DataSource =
                Enum.GetValues(typeof(LANRERIA.ResidualLatticeNS.ResidualOperationTypeEnum));
		}


		public static DialogResult GetNewLattice(Control owner,
			out ResidualLattice lattice)
		{
			// Stays null unless the user confirms with OK.
			lattice = null;
			using(EfmNewLattice form = new EfmNewLattice())
			{
				form.edName.Text = "";
				form.edPoznamka.Text = "";
				form.edName.Focus();

				DialogResult dialogResult = form.ShowDialog(owner);
				if( dialogResult == DialogResult.OK )
				{
					TruthValuesGroup gr = null;

					string name = form.edName.Text;
					TypeTruthValueEnum type = 
						(TypeTruthValueEnum)form.cmbTyp.SelectedValue;
					string note = form.edPoznamka.Text;

					// cmbTyp_SelectedValueChanged unchecks and disables this box for types other
					// than Integer and Double, so only those two types reach the generating
					// branches.
					if( form.chkPouzit.Checked )
					{
						if( type == TypeTruthValueEnum.Integer )
						{
							// edValuesCount keeps NumericUpDown's default range of 0 to 100. The
							// bounds have zero decimal places for Integer, so converting them to
							// int drops no fraction.
							gr = TruthValuesGroup.CreateTruthValueGroup<int>(
									"TvGroup",
									type,
									Convert.ToInt32(form.edValuesCount.Value),
									Convert.ToInt32(form.edOd.Value),
									Convert.ToInt32(form.edDo.Value),
									Convert.ToInt32(form.edRound.Value)
									);
						}
						else if( type == TypeTruthValueEnum.Double )
						{
							// Only the range bounds become double. The count and rounding stay
							// integers, and rounding is capped at 4 by edRound's maximum.
							gr = TruthValuesGroup.CreateTruthValueGroup<double>(
									"TvGroup",
									type,
									Convert.ToInt32(form.edValuesCount.Value),
									Convert.ToDouble(form.edOd.Value),
									Convert.ToDouble(form.edDo.Value),
									Convert.ToInt32(form.edRound.Value)
									);
						}
					}
					else
					{
						gr = new TruthValuesGroup("TvGroup", type);
					}

					lattice = new ResidualLattice();
                    lattice.OperationType = (LANRERIA.ResidualLatticeNS.ResidualOperationTypeEnum)form.cmbTNorma.SelectedValue;
					lattice.Name = name;
					lattice.Comment = note;
					lattice.AssignedTruthValues = gr;
					// Called after every property is set, including the assigned group.
					lattice.CreateOrderForTV();
				}
				// Callers must check for OK before using lattice. The using block disposes the
				// form only after its values have been read.
				return dialogResult;
			}
		}

		/// <summary>
		/// ShowDialog in GetNewLattice returns this value.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Integer sets bounds across the full Int32 range with defaults 0 to 100 and rounding 0.
		/// Double uses two decimals within ±999999, defaults 0 to 1 and rounding 4. Any other type
		/// zeroes all fields and disables the panel.
		/// </summary>
		private void cmbTyp_SelectedValueChanged(object sender, EventArgs e)
		{
			if( (TypeTruthValueEnum)cmbTyp.SelectedValue ==
				TypeTruthValueEnum.Integer )
			{
				edOd.DecimalPlaces = 0;
				edOd.Minimum = Int32.MinValue;
				edOd.Maximum = Int32.MaxValue;
				edOd.Value = 0;

				edDo.DecimalPlaces = 0;
				edDo.Minimum = Int32.MinValue;
				edDo.Maximum = Int32.MaxValue;
				edDo.Value = 100;

				chkPouzit.Checked = true;
				edRound.Value = 0;
				edValuesCount.Value = 0;
				paGroupValues.Enabled = true;
			}
			else if( (TypeTruthValueEnum)cmbTyp.SelectedValue ==
				TypeTruthValueEnum.Double )
			{
				edOd.DecimalPlaces = 2;
				edOd.Minimum = -999999;
				edOd.Maximum = 999999;
				edOd.Value = 0;

				edDo.DecimalPlaces = 2;
				edDo.Minimum = -999999;
				edDo.Maximum = 999999;
				edDo.Value = 1;

				chkPouzit.Checked = true;
				edRound.Value = 4;
				edValuesCount.Value = 0;
				paGroupValues.Enabled = true;
			}
			else
			{
				edOd.Value = 0;
				edDo.Value = 0;
				edRound.Value = 0;
				edValuesCount.Value = 0;
				paGroupValues.Enabled = false;
				chkPouzit.Checked = false;
			}
		}
	}
}
