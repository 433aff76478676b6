using System;
using System.Windows.Forms;
using LANRERIA.TruthValues;

namespace ResidualLatticeEditor.Forms
{
    /// <summary>
    /// Small dialog that edits one truth value of a given type (Integer, Double or String).
    /// </summary>
    public partial class EfmTVEditor : Form
    {
        private TypeTruthValueEnum m_Type = TypeTruthValueEnum.String;
        private object m_Value = null;

        public EfmTVEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the dialog preset with current (null for a new value); on OK value holds the
        /// entered text converted to the type, otherwise current.
        /// </summary>
        public static DialogResult GetTruthValue(Form owner, out object value, object current, TypeTruthValueEnum type)
        {
            using (EfmTVEditor editor = new EfmTVEditor())
            {
                editor.m_Type = type;
                editor.m_Value = current;
                editor.lblType.Text = string.Format("Truth value ({0})", type);
                editor.edValue.Text = (current == null) ? string.Empty : Convert.ToString(current);
                DialogResult res = editor.ShowDialog(owner);
                value = (res == DialogResult.OK) ? editor.m_Value : current;
                return res;
            }
        }

        /// <summary>
        /// Converts the text to the value type; returns false when it does not parse.
        /// </summary>
        private bool TryGetValue(out object value)
        {
            string text = edValue.Text.Trim();
            value = null;
            if (m_Type == TypeTruthValueEnum.Integer)
            {
                int i;
                if (!int.TryParse(text, out i))
                    return false;
                value = i;
            }
            else if (m_Type == TypeTruthValueEnum.Double)
            {
                double d;
                if (!double.TryParse(text, out d))
                    return false;
                value = d;
            }
            else
                value = edValue.Text;
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            object value;
            if (!TryGetValue(out value))
            {
                MessageBox.Show(this, string.Format("The value is not of type {0}", m_Type), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                edValue.Focus();
                return;
            }
            m_Value = value;
            this.DialogResult = DialogResult.OK;
        }
    }
}
