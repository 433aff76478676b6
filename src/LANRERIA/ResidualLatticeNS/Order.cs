/*
 * Holds one ordered pair of truth-value IDs, a lesser and a greater degree, both starting at 1.
 * EfmOrders walks these pairs from lesser to greater to draw the order graph.
 */
namespace LANRERIA.ResidualLatticeNS {
    public class Order {
        /// <summary>
        /// stupen nizsi
        /// </summary>
        private int m_LessDegreeID = 1;
        public int LessDegreeID {
            get { return m_LessDegreeID; }
            set { m_LessDegreeID = value; }
        }

        /// <summary>
        /// stupen vyssi
        /// </summary>
        private int m_GreaterDegreeID = 1;
        public int GreaterDegreeID {
            get { return m_GreaterDegreeID; }
            set { m_GreaterDegreeID = value; }
        }
    }
}
