using System;
using System.Windows.Forms;

namespace LANRERIA.CommonForms
{
    /// <summary>
    /// Modal dialog with a multi-line text: read-only with a Close button (ShowText), or
    /// editable with OK and Cancel (EditShowText).
    /// </summary>
    public partial class EfmShowText : Form
    {
        public EfmShowText()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the text read-only; <paramref name="text"/> is left unchanged.
        /// </summary>
        public static void ShowText(Form owner, string caption, ref string text)
        {
            using (EfmShowText dlg = new EfmShowText())
            {
                dlg.Text = caption;
                dlg.tbText.ReadOnly = true;
                dlg.tbText.BackColor = System.Drawing.SystemColors.Window;
                dlg.tbText.Text = ToTextBoxLines(text);
                dlg.tbText.Select(0, 0);
                // Only one button closes the read-only view.
                dlg.btnCancel.Visible = false;
                dlg.btnOK.Text = "Close";
                dlg.CancelButton = dlg.btnOK;
                dlg.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Lets the user edit the text; <paramref name="text"/> receives the result only when the
        /// dialog is closed with OK.
        /// </summary>
        public static DialogResult EditShowText(Form owner, string caption, ref string text)
        {
            using (EfmShowText dlg = new EfmShowText())
            {
                dlg.Text = caption;
                dlg.tbText.Text = ToTextBoxLines(text);
                DialogResult res = dlg.ShowDialog(owner);
                if (res == DialogResult.OK)
                    text = dlg.tbText.Text;
                return res;
            }
        }

        /// <summary>
        /// The text box needs "\r\n" line breaks; a bare "\n" would not break the line.
        /// </summary>
        private static string ToTextBoxLines(string text)
        {
            return (text ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }
    }
}
