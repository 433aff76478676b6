using System;

namespace LANRERIA.Navigation.BaseClass
{
    /// <summary>
    /// Concept Object.
    /// </summary>
    public class ConceptObject
    {
        #region === DATA MEMBER ===
            /// <summary>
            /// Unique ID.
            /// </summary>
            protected int m_ObjectID;
            /// <summary>
            /// Standard object description.
            /// </summary>
            private string m_Description; //standard object description
        #endregion === DATA MEMBER ===

        #region === PROPERTY ===
            /// <summary>
            /// Unique ID.
            /// </summary>
            public int ObjectID
            {
                get { return m_ObjectID; }
                set { m_ObjectID = value; }
            }
            /// <summary>
            /// Standard object description.
            /// </summary>
            public string Description
            {
                // Only an exact empty string falls back to the generated name; a null description
                // is returned as null. With ID 7 and an empty description the text is "ObjID_7".
                get { return (m_Description == String.Empty ) ?
                    String.Format("ObjID_{0}", m_ObjectID) :
                    m_Description;
                }
                set { m_Description = value; }
            }
        #endregion === PROPERTY ===

        #region === METHODS ===
            /// <summary>
            /// Return string.
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return Description;
            }

            /// <summary>
            /// Return string without fuzzy valuation.
            /// Will call only from crisply lattice.
            /// </summary>
            /// <returns>object description</returns>
            public virtual string ToStringNoFV()
            {
                // The crisp object has no degree, so both texts are the same here; the fuzzy
                // subclass overrides this to drop the degree.
                return ToString();
            }
        #endregion === METHODS ===

        #region === CONSTRUCTOR ===
            /// <summary>
            /// Initialize concept object.
            /// </summary>
            public ConceptObject() { }

            /// <summary>
            /// Initialize concept object.
            /// </summary>
            /// <param name="oid">unique ID</param>
            /// <param name="descr">standard description</param>
            public ConceptObject(int oid, String descr)
            {
                m_Description = descr;
                m_ObjectID = oid;
            }
        #endregion === CONSTRUCTOR ===
    }

    /// <summary>
    /// Fuzzy concept object.
    /// </summary>
    public class FuzzyConceptObject : ConceptObject
    {
        #region === DATA MEMBER ===
            /// <summary>
            /// Any object can be a degree; it is shown through its own ToString and is never
            /// compared by value.
            /// </summary>
            private object m_TruthValue = null; //degree of truth value
            /// <summary>
            /// Comparisons between degrees go through this ID, not the value object; -1 means no
            /// degree has been assigned.
            /// </summary>
            private long m_TruthValueID = -1; //truth value ID in list (e.g. TruthValuesList[i])
        #endregion === DATA MEMBER ===

        #region === PROPERTY ===
            /// <summary>
            /// Degree of truth value.
            /// </summary>
            public object TruthValue
            {
                get { return m_TruthValue; }
                set { m_TruthValue = value; }
            }
            /// <summary>
            /// Truth value ID in list (e.g. TruthValuesList[i])
            /// </summary>
            public long TruthValueID
            {
                get { return m_TruthValueID; }
                set { m_TruthValueID = value; }
            }
        #endregion === PROPERTY ===

        #region === CONSTRUCTOR ===
            /// <summary>
            /// Initialize concept object.
            /// </summary>
            /// <param name="oid">unique ID</param>
            /// <param name="descr">object description</param>
            public FuzzyConceptObject(int oid, String descr)
            {
                // This goes through the Description setter, which stores the text as given, so the
                // effect is the same as the base constructor.
                m_ObjectID = oid;
                Description = descr;
            }

            /// <summary>
            /// Initialize concept object.
            /// </summary>
            /// <param name="oid">unique ID</param>
            /// <param name="descr">object description</param>
            /// <param name="tv">TruthValue</param>
            public FuzzyConceptObject(int oid, String descr, object tv)
                :base(oid, descr)
            {
                // TruthValueID keeps its -1 default here, so any code that compares by ID must set
                // it separately.
                m_TruthValue = tv;
            }
        #endregion === CONSTRUCTOR ===

        #region === PROCEDURE && FUNCTION ===
            /// <summary>
            /// Describe concept object.
            /// If TruthValue == null, then return Description of crisply lattice.
            /// Otherwise join both string.
            /// </summary>
            /// <returns>Object description.</returns>
            public override string ToString()
            {
                if (m_TruthValue == null)
                    return Description;
                // With description "A" and degree 0.5 this gives "A / 0.5".
                return string.Format("{0} / {1}", Description, m_TruthValue.ToString());
            }

            /// <summary>
            /// Describe concept object without fuzzy valuation.
            /// </summary>
            /// <returns>Object description.</returns>
            public override string ToStringNoFV()
            {
                return Description;
            }

            /// <summary>
            /// Clone concept object.
            /// </summary>
            /// <returns></returns>
            internal FuzzyConceptObject Clone()
            {
                // The new object does not share fields with this one, but TruthValue is passed as
                // the same reference.
                FuzzyConceptObject foc = new FuzzyConceptObject(ObjectID, Description);
                foc.TruthValue = TruthValue;
                foc.TruthValueID = TruthValueID;
                return foc;
            }
        #endregion === PROCEDURE && FUNCTION ===
    }
}
