/*
 * Groups a Concept, a text description and a DataTable. It sets no defaults, so each member stays
 * null until assigned, and unlike StoredConceptX it has no Serializable attribute.
 */
using System.Data;
namespace LANRERIA.Navigation.BaseClass
{
    public class StoredConcept
    {
        private Concept m_Concept;
        private string m_Description;
        private DataTable m_Data; 

        public System.Data.DataTable Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
        public Concept SConcept
        {
            get { return m_Concept; }
            set { m_Concept = value; }
        }
    }
}
