/*
 * Holds the settings for building a new ring: which StresserTypeEnum option to use, a name, an SID
 * and a list of degree mappings, each pairing a from-degree with a to-degree. Clone makes a copy
 * in which every mapping is a new Maping object, so later edits to one Stresser's mappings do not
 * reach the other.
 */
using System.Collections.Generic;

namespace LANRERIA.ResidualLatticeNS.Operations
{
    /// <summary>
    /// Представляет параметры для создания нового кольца
    /// </summary>
    public class Stresser
    {
        private StresserTypeEnum m_Which = StresserTypeEnum.Stresser_G;
        /// <summary>
        /// Определяет, что используется при создании нового кольца
        /// </summary>
        public StresserTypeEnum Which
        {
            get { return m_Which; }
            set { m_Which = value; }
        }

        /// <summary>
        /// The constructor creates an empty list, so a new Stresser never starts with null; the
        /// setter stores whatever reference it is given, so a list assigned here is shared with the
        /// caller.
        /// </summary>
        private List<Maping> m_Mappings;
        /// <summary>
        /// Отображения степеней
        /// </summary>
        public List<Maping> Mappings
        {
            get { return m_Mappings; }
            set { m_Mappings = value; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public Stresser()
        {
            m_Mappings = new List<Maping>();
        }

        /// <summary>
        /// Клонирование
        /// </summary>
        /// <returns>Полная копия</returns>
        public Stresser Clone()
        {
            // The new instance already owns an empty m_Mappings list from its constructor, and the
            // loop below fills that list.
            Stresser stresser = new Stresser();
            stresser.m_Which = this.m_Which;
            stresser.m_Name = this.m_Name;
            stresser.m_SID = this.m_SID;
            Maping map = null;

            // Iterating m_Mappings requires the list to be non-null, which holds unless the
            // Mappings setter was given null.
            foreach (Maping item in m_Mappings)
            {
                // A new Maping is made for each entry rather than adding the same reference, so
                // the clone and the original do not share mapping objects.
                map = new Maping();
                map.FromDegreeId = item.FromDegreeId;
                map.ToDegreeId = item.ToDegreeId;
                stresser.m_Mappings.Add(map);
            }

            return stresser;
        }

        private string m_Name;

        /// <summary>
        /// Название
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        private long m_SID = 0;

        public long SID
        {
            get { return m_SID; }
            set { m_SID = value; }
        }
    }
}
