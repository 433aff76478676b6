using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LANRERIA.Navigation.BaseClass;

namespace NavigationVisualizer.Forms
{
    /// <summary>
    /// Detail of one concept: its attributes (intent) in a list and its objects (extent) in a
    /// grid, with their counts related to all attributes and all objects of the lattice.
    /// </summary>
    public partial class EfmConceptDetail : Form
    {
        public EfmConceptDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the concept detail modally. allAttributes is the attribute count of the bottom
        /// concept and allObjects the object count of the top concept, i.e. the totals of the
        /// lattice.
        /// </summary>
        public static void ShowConceptDetail(Form owner, List<ConceptAttribute> attributes, DataTable objects, int allAttributes, int allObjects)
        {
            using (EfmConceptDetail frm = new EfmConceptDetail())
            {
                frm.FillAttributes(attributes);
                frm.gridObjects.DataSource = objects;

                int atrCount = attributes == null ? 0 : attributes.Count;
                int objCount = objects == null ? 0 : objects.Rows.Count;
                frm.lblAttributes.Text = string.Format("Attributes: {0} of {1}{2}", atrCount, allAttributes,
                    allAttributes != 0 ? string.Format(" ({0:F}%)", atrCount / (double)allAttributes * 100) : string.Empty);
                frm.lblObjects.Text = string.Format("Objects: {0} of {1}{2}", objCount, allObjects,
                    allObjects != 0 ? string.Format(" ({0:F}%)", objCount / (double)allObjects * 100) : string.Empty);
                frm.ShowDialog(owner);
            }
        }

        /// <summary>
        /// One row per attribute; fuzzy attributes also show their truth value.
        /// </summary>
        private void FillAttributes(List<ConceptAttribute> attributes)
        {
            lvAttributes.BeginUpdate();
            try
            {
                lvAttributes.Items.Clear();
                if (attributes == null)
                    return;
                foreach (ConceptAttribute cnA in attributes)
                {
                    ListViewItem item = new ListViewItem(cnA.ToStringNoFV());
                    FuzzyConceptAttribute fcnA = cnA as FuzzyConceptAttribute;
                    item.SubItems.Add(fcnA != null && fcnA.TruthValue != null ? fcnA.TruthValue.ToString() : string.Empty);
                    item.SubItems.Add(cnA.Description);
                    item.Tag = cnA;
                    lvAttributes.Items.Add(item);
                }
            }
            finally { lvAttributes.EndUpdate(); }
        }
    }
}
