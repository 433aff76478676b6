using System;
using System.ComponentModel;
using System.Windows.Forms;
using LANRERIA.TruthValues;

namespace CommonForms.Forms
{
    /// <summary>
    /// Modal dialog choosing one truth value from a drop-down list.
    /// </summary>
    public partial class EfmTruthValue : Form
    {
        public EfmTruthValue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the values by <paramref name="displayMember"/> and preselects the one whose
        /// <paramref name="valueMember"/> equals <paramref name="current"/>. On OK,
        /// <paramref name="selected"/> is the chosen value's value member, otherwise null.
        /// </summary>
        public static DialogResult ShowComboValueSelect(Form owner, string label, string caption, TruthValue[] values,
            string displayMember, string valueMember, long current, out object selected)
        {
            selected = null;
            using (EfmTruthValue dlg = new EfmTruthValue())
            {
                dlg.Text = caption;
                dlg.lblValue.Text = label;
                dlg.cmbValues.DataSource = values;
                dlg.cmbValues.DisplayMember = displayMember;
                dlg.cmbValues.ValueMember = valueMember;
                dlg.cmbValues.SelectedIndex = IndexOfValue(values, valueMember, current);

                DialogResult res = dlg.ShowDialog(owner);
                if (res == DialogResult.OK && dlg.cmbValues.SelectedIndex >= 0)
                    selected = dlg.cmbValues.SelectedValue;
                return res;
            }
        }

        /// <summary>
        /// Index of the value whose value member equals <paramref name="current"/>; -1 when none.
        /// The member is compared as a number, so an int ID matches the long argument.
        /// </summary>
        private static int IndexOfValue(TruthValue[] values, string valueMember, long current)
        {
            if (values == null || values.Length == 0)
                return -1;
            PropertyDescriptor prop = TypeDescriptor.GetProperties(typeof(TruthValue)).Find(valueMember, false);
            if (prop == null)
                return -1;
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] == null)
                    continue;
                IConvertible v = prop.GetValue(values[i]) as IConvertible;
                if (v != null && Convert.ToInt64(v) == current)
                    return i;
            }
            return -1;
        }
    }
}
