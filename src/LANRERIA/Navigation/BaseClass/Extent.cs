/*
 * Holds the extent of a concept, its list of objects, which the constructor creates empty so
 * callers can add to ConceptObjects straight away.
 */
using System.Collections.Generic;

namespace LANRERIA.Navigation.BaseClass
{
    /// <summary>
    /// Rozsah konceptu ( objekty )
    /// </summary>
    public class Extent
    {
        private List<ConceptObject> m_ConceptObjects;

        public List<ConceptObject> ConceptObjects
        {
            get { return m_ConceptObjects; }
            set { m_ConceptObjects = value; }
        }

        public Extent()
        {
            m_ConceptObjects = new List<ConceptObject>();
        }
    }
}
