using System;
using System.Windows.Forms;

namespace LANRERIA.CommonForms.Forms
{
    /// <summary>
    /// Modal dialog listing error messages, one block per error, in a read-only text box.
    /// </summary>
    public partial class EfmErrorDlg : Form
    {
        public EfmErrorDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the errors modally over the owner, with the caption as the window title.
        /// </summary>
        public static void ShowErrors(Form owner, string caption, string[] errors)
        {
            using (EfmErrorDlg dlg = new EfmErrorDlg())
            {
                dlg.Text = caption;
                if (errors != null)
                {
                    // A message may hold "\n" line breaks; the text box needs "\r\n".
                    string[] lines = new string[errors.Length];
                    for (int i = 0; i < errors.Length; i++)
                        lines[i] = (errors[i] ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                    dlg.tbErrors.Text = string.Join(Environment.NewLine + Environment.NewLine, lines);
                    dlg.tbErrors.Select(0, 0);
                }
                dlg.ShowDialog(owner);
            }
        }
    }
}
