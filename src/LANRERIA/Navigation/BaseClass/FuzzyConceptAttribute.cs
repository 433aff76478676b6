/*
 * Extends a concept attribute with a truth value and that value's ID. ToString appends the value
 * to the name, while ToStringNoFV leaves it out. Clone copies all of these so a derived concept
 * can change a copy's truth value without touching the source attribute.
 */
namespace LANRERIA.Navigation.BaseClass
{
    /// <summary>
    /// Atribut fuzzy konceptu s pravdivostni hodnotou
    /// </summary>
    public class FuzzyConceptAttribute : ConceptAttribute
    {
        private object m_TruthValue = null;
        /// <summary>
        /// Starts at -1 until a truth value ID is assigned.
        /// </summary>
        private long m_TruthValueID = -1L;

        public object TruthValue
        {
            get { return m_TruthValue; }
            set { m_TruthValue = value; }
        }

        public long TruthValueID
        {
            get { return m_TruthValueID; }
            set { m_TruthValueID = value; }
        }

        public FuzzyConceptAttribute(int aid, string name, string desc, object tv)
            : base(aid, name, desc)
        {
            m_TruthValue = tv;
        }

        public override string ToString()
        {
            return string.Format("{0} / {1} ", AttributeName, m_TruthValue);
        }

        public override string ToStringNoFV()
        {
            return AttributeName;
        }

        internal FuzzyConceptAttribute Clone()
        {
            // Passes the resolved AttributeName, so a fallback name becomes the copy's explicit
            // name; TruthValueID is not a constructor argument and is copied afterwards.
            FuzzyConceptAttribute att = new FuzzyConceptAttribute(AttributeID, AttributeName, Description, TruthValue);
            att.TruthValueID = TruthValueID;
            return att;
        }
    }
}
