using System.Windows.Forms;

namespace LANRERIA.CommonForms.Forms
{
    /// <summary>
    /// Modal dialog asking for one line of text (a name) with OK and Cancel.
    /// </summary>
    public partial class EfmEditTextBox : Form
    {
        public EfmEditTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Asks for a text. The text box starts with the value of <paramref name="text"/>, which
        /// receives the edited text only when the dialog is closed with OK.
        /// </summary>
        public static DialogResult MsgBoxAskForText(Form owner, string label, string caption, ref string text)
        {
            using (EfmEditTextBox dlg = new EfmEditTextBox())
            {
                dlg.Text = caption;
                dlg.lblText.Text = label;
                dlg.tbText.Text = text ?? string.Empty;
                dlg.tbText.SelectAll();
                DialogResult res = dlg.ShowDialog(owner);
                if (res == DialogResult.OK)
                    text = dlg.tbText.Text;
                return res;
            }
        }
    }
}
