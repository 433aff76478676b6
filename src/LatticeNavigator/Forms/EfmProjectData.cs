using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using LANRERIA.CommonForms;
using LANRERIA.ContextClasses;

namespace LatticeNavigator.Forms
{
    /// <summary>
    /// Viewer of project data and contexts: the general grid viewer <see cref="EfmShowData"/>
    /// with the program's entry points (modal table, modeless list of objects, categorized
    /// context).
    /// </summary>
    public class EfmProjectData : EfmShowData
    {
        public EfmProjectData()
        {
        }

        /// <summary>
        /// Shows the table modally with the caption as title and the info line above the grid.
        /// </summary>
        public static void ExecuteShowData(Form owner, DataTable data, string caption, string info)
        {
            using (EfmProjectData frm = new EfmProjectData())
            {
                frm.SetData(data, caption, info);
                frm.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Shows the items of a list modelessly, one row per item and one column per property
        /// name (with the given header); returns the open viewer so the caller can close it later.
        /// </summary>
        public static EfmProjectData ExecuteShowDataListNoModal(Form owner, IList items, string caption, string info,
            string[] headers, string[] properties)
        {
            EfmProjectData frm = new EfmProjectData();
            frm.SetData(null, caption, info);
            frm.FillList(items, headers, properties);
            frm.Show(owner);
            return frm;
        }

        /// <summary>
        /// Shows a categorized context modally; the info line names the category and how many of
        /// all its objects the table holds.
        /// </summary>
        public static void ExecuteShowDataK(Form owner, DataTable data, CategorizedContextDefs defs,
            string caption, string info, long allObjectsCount)
        {
            string line = string.Format("Category: {0}    Objects: {1} of {2}",
                defs != null ? defs.CategoryName : string.Empty,
                data != null ? data.Rows.Count : 0,
                allObjectsCount);
            if (!string.IsNullOrEmpty(info))
                line = info + " - " + line;

            using (EfmProjectData frm = new EfmProjectData())
            {
                frm.SetData(data, caption, line);
                frm.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Fills the grid unbound from the items' properties; a property is looked up by name
        /// ignoring case, and a name the item lacks leaves its cells empty.
        /// </summary>
        private void FillList(IList items, string[] headers, string[] properties)
        {
            dgvData.AutoGenerateColumns = false;
            dgvData.Columns.Clear();
            for (int i = 0; i < properties.Length; i++)
            {
                string header = (headers != null && i < headers.Length) ? headers[i] : properties[i];
                dgvData.Columns.Add(properties[i], header);
            }
            if (items == null)
                return;

            foreach (object item in items)
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(item);
                object[] values = new object[properties.Length];
                for (int i = 0; i < properties.Length; i++)
                {
                    PropertyDescriptor pd = props.Find(properties[i], true);
                    values[i] = pd != null ? pd.GetValue(item) : null;
                }
                dgvData.Rows.Add(values);
            }
        }
    }
}
