using System.Windows.Forms;

namespace LANRERIA.CommonForms.Forms
{
    /// <summary>
    /// Small borderless "please wait" window shown (non-modal) while a long operation runs.
    /// The caller shows it, refreshes it and closes it when the work is done.
    /// </summary>
    public partial class EfmWaitWindow : Form
    {
        public EfmWaitWindow()
        {
            InitializeComponent();
        }
    }
}
