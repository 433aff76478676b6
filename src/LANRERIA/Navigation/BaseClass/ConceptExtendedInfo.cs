/*
 * Holds a named concept entry: a name, a description, an expression string, a ForAllFunction
 * choice, Extent and Active flags, and a loosely typed Value. Only Value is left out of XML
 * serialization, so a save and reload keeps the other settings but drops the current value.
 * ToString shows the entry by its Name.
 */
using System.Xml.Serialization;
namespace LANRERIA.Navigation.BaseClass
{
    public class ConceptExtendedInfo
    {
        private string m_Name;
        private string m_Description;
        private string m_ExpressionString;
        /// <summary>
        /// Starts at FnCount until a caller or deserialization sets another value.
        /// </summary>
        private GlobalFunctionEnum m_ForAll = GlobalFunctionEnum.FnCount;
        private bool m_Extent;
        private bool m_Active = false;
        private object m_Value;

        public GlobalFunctionEnum ForAllFunction
        {
            get { return m_ForAll; }
            set { m_ForAll = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
        public string ExpressionString
        {
            get { return m_ExpressionString; }
            set { m_ExpressionString = value; }
        }
        public bool Extent
        {
            get { return m_Extent; }
            set { m_Extent = value; }
        }
        public bool Active
        {
            get { return m_Active; }
            set { m_Active = value; }
        }
        /// <summary>
        /// XmlSerializer skips this member, so Value comes back null after deserialization.
        /// </summary>
        [XmlIgnore]
        public object Value
        {
            get 
            { 
                return m_Value;
            }
            set 
            {
                m_Value = value;
            }
        }

        /// <summary>
        /// Returns null when no Name has been set.
        /// </summary>
        public override string ToString()
        {
            return m_Name;
        }
    }
}
