/*
 * Shows a modal bookmark picker and turns the choice into a slot index. OK returns 0 through 9,
 * where index 9 is the "0 Bookmark" entry, and Cancel returns -1.
 */
using System.Windows.Forms;

namespace NavigationVisualizer.Forms
{
    public partial class EfmAssignBookmark : Form
    {
        public EfmAssignBookmark()
        {
            InitializeComponent();
        }

        public static int ShowBookmarkAssign(Form owner)
        {
            using (EfmAssignBookmark frmAssign = new EfmAssignBookmark())
            {
                frmAssign.cmbBookmark.SelectedIndex = 0;
                DialogResult res = frmAssign.ShowDialog(owner);
                if (res == DialogResult.OK)
                {
                    return frmAssign.cmbBookmark.SelectedIndex;
                }
            }
            return -1;
        }
    }
}
