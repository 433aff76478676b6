/*
 * Adds a second list of long IDs, AttributesTVIDs, to StoredConceptX. The base constructor runs
 * first, so both ID lists start empty.
 */
using System;
using System.Collections.Generic;

namespace LANRERIA.Navigation.BaseClass
{
    [Serializable]
    public class FStoredConceptX:StoredConceptX
    {
        private List<long> m_AttributesTVIDs; 
        
        public List<long> AttributesTVIDs
        {
            get { return m_AttributesTVIDs; }
            set { m_AttributesTVIDs = value; }
        }

        public FStoredConceptX()
            : base()
        {
            m_AttributesTVIDs = new List<long>();
        }
    }
}
