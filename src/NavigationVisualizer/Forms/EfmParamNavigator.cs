using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NavigationVisualizer.Properties;

namespace NavigationVisualizer.Forms
{
    /// <summary>
    /// Dialog for the navigator view settings (Properties.Settings): hover hints, the column that
    /// names objects, and how many items and objects the lists show. OK saves the settings.
    /// </summary>
    public partial class EfmParamNavigator : Form
    {
        public EfmParamNavigator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the settings dialog. columns are the columns of the object detail; one of them
        /// can be chosen as the object name column (the empty entry means none).
        /// </summary>
        public static DialogResult ShowVisualizerParams(Form owner, List<DataColumn> columns)
        {
            using (EfmParamNavigator frm = new EfmParamNavigator())
            {
                Settings st = Settings.Default;

                frm.cmbObjectNameCol.Items.Add(string.Empty);
                if (columns != null)
                {
                    foreach (DataColumn dc in columns)
                        frm.cmbObjectNameCol.Items.Add(dc.ColumnName);
                }
                int ix = frm.cmbObjectNameCol.Items.IndexOf(st.ObjectNameCol ?? string.Empty);
                frm.cmbObjectNameCol.SelectedIndex = ix >= 0 ? ix : 0;

                frm.chbShowHint.Checked = st.ShowHint;
                frm.nudShowItemsCount.Value = ClampTo(frm.nudShowItemsCount, st.ShowItemsCount);
                frm.nudMaxShowedObjects.Value = ClampTo(frm.nudMaxShowedObjects, st.MaxShowedObjects);

                DialogResult dr = frm.ShowDialog(owner);
                if (dr == DialogResult.OK)
                {
                    st.ObjectNameCol = (string)frm.cmbObjectNameCol.SelectedItem ?? string.Empty;
                    st.ShowHint = frm.chbShowHint.Checked;
                    st.ShowItemsCount = (int)frm.nudShowItemsCount.Value;
                    st.MaxShowedObjects = (int)frm.nudMaxShowedObjects.Value;
                    st.Save();
                }
                return dr;
            }
        }

        private static decimal ClampTo(NumericUpDown nud, int value)
        {
            if (value < nud.Minimum) return nud.Minimum;
            if (value > nud.Maximum) return nud.Maximum;
            return value;
        }
    }
}
