/*
 * Stores a concept as a description, an icon number and a list of long attribute IDs, without
 * holding the concept object itself. The constructor sets an empty description, icon 0 and an
 * empty ID list.
 */
using System;
using System.Collections.Generic;

namespace LANRERIA.Navigation.BaseClass
{
    [Serializable]
    public class StoredConceptX
    {
        private string m_Description;
        /// <summary>
        /// An ID used for icon of concept
        /// </summary>
        private int m_IconID;
        private List<long> m_AttributesIDs; 
        
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
        public int IconID
        {
            get { return m_IconID; }
            set { m_IconID = value; }
        }
        public List<long> AttributesIDs
        {
            get { return m_AttributesIDs; }
            set { m_AttributesIDs = value; }
        }

        /// <summary>
        /// These defaults let callers add IDs and read Description without first checking for null.
        /// </summary>
        public StoredConceptX()
        {
            m_IconID = 0;
            m_Description = string.Empty;
            m_AttributesIDs = new List<long>();
        }
    }
}
