using System.Collections.Generic;

namespace LANRERIA.Navigation.BaseClass
{
    /// <summary>
    /// Intent of concept.
    /// </summary>
    public class Intent
    {
        private List<ConceptAttribute> m_ConceptAttributes;
        /// <summary>
        /// Concept attributes.
        /// </summary>
        public List<ConceptAttribute> ConceptAttributes
        {
            get { return m_ConceptAttributes; }
            set { m_ConceptAttributes = value; }
        }

        /// <summary>
        /// Initialize new intent.
        /// </summary>
        public Intent()
        {
            // A new intent starts with an empty list, so the counts and text methods can walk it
            // without a null check.
            m_ConceptAttributes = new List<ConceptAttribute>();
        }
    }

}
