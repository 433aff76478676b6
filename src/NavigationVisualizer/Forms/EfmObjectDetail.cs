using System.Data;
using System.Windows.Forms;

namespace NavigationVisualizer.Forms
{
    /// <summary>
    /// Read-only grid with the detail rows of a concept's objects (its extent).
    /// </summary>
    public partial class EfmObjectDetail : Form
    {
        public EfmObjectDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the given object table modally over the owner.
        /// </summary>
        public static void ShowConceptObjects(Form owner, DataTable objects)
        {
            using (EfmObjectDetail frm = new EfmObjectDetail())
            {
                frm.gridObjects.DataSource = objects;
                frm.lblCount.Text = string.Format("Objects: {0}", objects == null ? 0 : objects.Rows.Count);
                frm.ShowDialog(owner);
            }
        }
    }
}
