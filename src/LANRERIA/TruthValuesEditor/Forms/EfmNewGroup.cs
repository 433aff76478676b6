/*
 * Modal dialog that collects a name, value type and note for a truth-value group. GetNameTypeX
 * hands back the raw inputs, while GetNewTVGroup builds a TruthValuesGroup from them. When
 * chkPouzit is ticked, GetNewTVGroup generates the group from the count, range and rounding
 * fields. The combo's change handler reconfigures those fields per type and enables their panel
 * for Integer and Double only. Both public methods rebind the combo and clear the text boxes
 * before showing, so each call starts from a blank form.
 */
using System;
using System.Windows.Forms;
using LANRERIA.TruthValues;

namespace LANRERIA.TruthValuesEditor.Forms
{
    public partial class EfmNewGroup : Form
    {
        public EfmNewGroup()
        {
            InitializeComponent();
        }

		#region public methods
		public DialogResult GetNameTypeX(Control owner, out string name, out TypeTruthValueEnum ttEnum, out string pozn)
		{
			// Binding the enum array makes SelectedValue a boxed TypeTruthValueEnum, which the
			// casts below rely on.
			cmbTyp.DataSource = Enum.GetValues(typeof(TypeTruthValueEnum));
			this.edName.Text = "";
            edPoznamka.Text = "";
			edName.Focus();

			// Blocks until btnOK_Click or btnCancel_Click sets DialogResult; closing the window
			// any other way yields Cancel.
			DialogResult dlg = this.ShowDialog(owner);

			if (dlg == DialogResult.OK)
			{
				name = edName.Text;
				ttEnum = (TypeTruthValueEnum)cmbTyp.SelectedValue;
                pozn = edPoznamka.Text;
                return dlg;
			}
			else
			{
				// Out parameters must be assigned on every path, so a cancel returns empty strings
				// and the String type.
				name = "";
				ttEnum = TypeTruthValueEnum.String;
                pozn = "";
                return dlg;
			}
		}

		#region prepocitani na samostatnou metodu
		public DialogResult GetNewTVGroup(Control owner, out TruthValuesGroup truthValueGroup)
		{
			cmbTyp.DataSource = Enum.GetValues(typeof(TypeTruthValueEnum));
			this.edName.Text = "";
			edPoznamka.Text = "";
			edName.Focus();

			// Stays null unless the user confirms with OK.
			truthValueGroup = null;
			DialogResult dlg = this.ShowDialog(owner);

			if (dlg == DialogResult.OK)
			{
				TruthValuesGroup result = null;

				string groupName = this.edName.Text;
				TypeTruthValueEnum groupType = (TypeTruthValueEnum)this.cmbTyp.SelectedValue;
				string groupDescription = this.edPoznamka.Text;

				if (chkPouzit.Checked)
				{
					if (groupType == TypeTruthValueEnum.Integer)
					{
						// Decimal inputs are converted with Convert.ToInt32, which rounds; the
						// Integer setup uses zero decimal places, so no fraction is lost.
						result = TruthValuesGroup.CreateTruthValueGroup<int>(groupName, groupType,
							Convert.ToInt32(edValuesCount.Value),
							Convert.ToInt32(edOd.Value), Convert.ToInt32(edDo.Value), Convert.ToInt32(edRound.Value));
					}
					else if (groupType == TypeTruthValueEnum.Double)
					{
						result = TruthValuesGroup.CreateTruthValueGroup<double>(groupName, groupType,
							Convert.ToInt32(edValuesCount.Value),
							Convert.ToDouble(edOd.Value), Convert.ToDouble(edDo.Value),
							Convert.ToInt32(edRound.Value));
					}

					result.Description = groupDescription;
				}
				else
				{
					// Without generation the group is created from name and type only, so it
					// starts with no values.
					result = new TruthValuesGroup(groupName, groupType);
					result.Description = groupDescription;
				}

				truthValueGroup = result;
			}

			return dlg;
		}
		#endregion
		#endregion

		#region events
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult is what ShowDialog returns to the public methods above.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion


		/// <summary>
		/// Ranges are set before Value = 0 so that zero is always within bounds when assigned.
		/// </summary>
		private void cmbTyp_SelectedValueChanged(object sender, EventArgs e)
		{
			if ((TypeTruthValueEnum)cmbTyp.SelectedValue == TypeTruthValueEnum.Integer)
			{
				edOd.DecimalPlaces = 0;
				edOd.Minimum = int.MinValue;
				edOd.Maximum = int.MaxValue;
				edOd.Value = 0;
				edDo.DecimalPlaces = 0;
				edDo.Minimum = int.MinValue;
				edDo.Maximum = int.MaxValue;
				edDo.Value = 0;
				chkPouzit.Checked = false;
				edRound.Value = 0;
				edValuesCount.Value = 0;
				this.paGroupValues.Enabled = true;
			}
			else if ((TypeTruthValueEnum)cmbTyp.SelectedValue == TypeTruthValueEnum.Double)
			{
				// Two decimal places; the decimal(-1, -1, -1, sign, 0) bounds are the full
				// negative and positive decimal range.
				edOd.DecimalPlaces = 2;
				edOd.Minimum = new decimal(-1, -1, -1, true, (byte)0);
				edOd.Maximum = new decimal(-1, -1, -1, false, (byte)0);
				edOd.Value = 0;
				edDo.DecimalPlaces = 2;
				edDo.Minimum = new decimal(-1, -1, -1, true, (byte)0);
				edDo.Maximum = new decimal(-1, -1, -1, false, (byte)0);
				edDo.Value = 0;
				chkPouzit.Checked = false;
				// Double groups default to rounding 4, where edRound's designer maximum is 10.
				edRound.Value = 4;
				edValuesCount.Value = 0;
				this.paGroupValues.Enabled = true;
			}
			else
			{
				// Any other type zeroes and disables the generation fields, so chkPouzit cannot
				// stay ticked.
				this.edOd.Value = 0;
				this.edDo.Value = 0;
				this.edRound.Value = 0;
				this.edValuesCount.Value = 0;
				this.chkPouzit.Checked = false;
				this.paGroupValues.Enabled = false;
			}
		}
	}
}
