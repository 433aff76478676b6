/*
 * Holds one attribute of a concept: a numeric ID, a description and a display name. The name
 * getter tries an explicitly set name first, then the name of a ContextAtribut kept as attribute
 * data, then a generated label. Both ToString and ToStringNoFV return that resolved name.
 */
using LANRERIA.ContextClasses;

namespace LANRERIA.Navigation.BaseClass
{
    /// <summary>
    /// Atribut konceptu
    /// </summary>
    public class ConceptAttribute
    {
        protected string m_Description;
        protected int m_AttributeID;
        /// <summary>
        /// Untyped attribute data; AttributeName reads it only when it holds a ContextAtribut.
        /// </summary>
        protected object m_AttributeData = null;
        protected string m_AttributeName = string.Empty;

        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        public int AttributeID
        {
            get { return m_AttributeID; }
            set { m_AttributeID = value; }
        }

        public string AttributeName
        {
            get
            {
                // Only an empty name falls through to the fallbacks; a null name is not equal to
                // string.Empty and is returned as null.
                if (m_AttributeName != string.Empty)
                {
                    return m_AttributeName;
                }
                ContextAtribut cat = m_AttributeData as ContextAtribut;
                if (cat != null)
                {
                    return cat.AtributeName;
                }
                // Example: ID 7 with an empty name and no ContextAtribut data gives "Attr(7)".
                return "Attr(" + m_AttributeID.ToString() + ")";
            }
            set { m_AttributeName = value; }
        }

        public ConceptAttribute(int aid, string name, string desc)
        {
            m_AttributeID = aid;
            m_AttributeName = name;
            m_Description = desc;
        }

        public override string ToString()
        {
            return AttributeName;
        }

        /// <summary>
        /// Jmeno atributu bez pravdivostni hodnoty
        /// </summary>
        public virtual string ToStringNoFV()
        {
            return AttributeName;
        }
    }
}
