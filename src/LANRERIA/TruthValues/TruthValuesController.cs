using System;
using LANRERIA.CommonClasses;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LANRERIA.TruthValues
{
    /// <summary>
    /// Řadič pro práci se skupinami a pravdivostními hodnotami
    /// </summary>
    [Serializable]
    public class TruthValuesController : IXmlDeserializable
    {
        /// <summary>
        /// Skupiny pravdivostních hodnot
        /// </summary>
        private List<TruthValuesGroup> m_Groups;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public TruthValuesController()
        {
            // Starts empty so GroupCount and the deserialization pass work before any group is
            // added.
            m_Groups = new List<TruthValuesGroup>(); 
        }

        /// <summary>
        /// Skupiny pravdivostních hodnot
        /// </summary>
        [XmlElement("TruthValuesGroups")]
        public List<TruthValuesGroup> TruthValuesGroup
        {
            get { return m_Groups; }
        }

        /// <summary>
        /// Počet hodnot pravdivosti
        /// </summary>
        public int GroupCount
        {
            get { return m_Groups.Count; }
        }

        /// <summary>
        /// Typ is not written to XML, so after loading it is rebuilt from the first value's
        /// concrete type; an empty group falls back to String.
        /// </summary>
        void IXmlDeserializable.InitAfterDeserialize()
        {
            foreach (TruthValuesGroup group in m_Groups)
            {
                if (group.ValuesCount > 0)
                {
                    if (group.TruthValues[0] is TruthValueConcrete<int>)
                    {
                        group.Typ = TypeTruthValueEnum.Integer;
                    }
                    else if (group.TruthValues[0] is TruthValueConcrete<double>)
                    {
                        group.Typ = TypeTruthValueEnum.Double;
                    }
                    else
                    {
                        group.Typ = TypeTruthValueEnum.String;
                    }
                }
                else group.Typ = TypeTruthValueEnum.String;
            }
        }

        /// <summary>
        /// Smaže skupinu pravdivostních hodnot
        /// </summary>
        /// <param name="tvg">Skupina pravdivostních hodnot</param>
        public void DeleteGroup(TruthValuesGroup tvg)
        {
            // A null group is rejected; removing a group that is not in the list does nothing.
            if (tvg == null) throw new ArgumentNullException("Nepřiřazená skupina pravdivostních hodnot");
            m_Groups.Remove(tvg);
        }

        /// <summary>
        /// Přidá skupinu pravdivostních hodnot
        /// </summary>
        /// <param name="tvg">Skupina pravdivostních hodnot</param>
        public void AddGroup(TruthValuesGroup tvg)
        {
            // Only null is rejected; the same group instance can be added more than once.
            if (tvg == null) throw new ArgumentNullException("Nepřiřazená skupina pravdivostních hodnot");
            m_Groups.Add(tvg);
        }

    }
}
