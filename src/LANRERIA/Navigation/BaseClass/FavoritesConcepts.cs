/*
 * Holds a serializable list of StoredConceptX entries that starts empty. Because the list uses the
 * base type, it can also hold FStoredConceptX instances.
 */
using System;
using System.Collections.Generic;

namespace LANRERIA.Navigation.BaseClass
{
    [Serializable]
    public class FavoritesConcepts
    {
        private List<StoredConceptX> m_FavoritesList;
        public List<StoredConceptX> FavoritesList
        {
            get { return m_FavoritesList; }
            set { m_FavoritesList = value; }
        }
        public FavoritesConcepts()
        {
            m_FavoritesList = new List<StoredConceptX>();
        }
    }
}
