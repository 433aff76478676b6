using System.Data;
using System.Windows.Forms;

namespace LANRERIA.CommonForms
{
    /// <summary>
    /// Read-only viewer of a data table in a grid, with the caption as the window title and an
    /// optional description line above the grid.
    /// </summary>
    public partial class EfmShowData : Form
    {
        public EfmShowData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the grid to the data source (a DataTable, a DataView or a list) and sets the
        /// caption and the description; an empty description hides its line.
        /// </summary>
        public void SetData(object dataSource, string caption, string description)
        {
            Text = caption;
            lblDescription.Text = description ?? string.Empty;
            lblDescription.Visible = !string.IsNullOrEmpty(description);
            dgvData.DataSource = dataSource;
        }

        /// <summary>
        /// Shows the table. With <paramref name="modal"/> true the call returns when the viewer is
        /// closed; otherwise the viewer stays open beside the owner and disposes itself on close.
        /// </summary>
        public static void ExecuteShowData(Form owner, DataTable data, string caption, string description, bool modal)
        {
            EfmShowData frm = new EfmShowData();
            frm.SetData(data, caption, description);
            if (modal)
            {
                using (frm)
                {
                    frm.ShowDialog(owner);
                }
            }
            else
            {
                frm.Show(owner);
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
