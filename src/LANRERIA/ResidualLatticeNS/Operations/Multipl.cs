namespace LANRERIA.ResidualLatticeNS.Operations
{
    /// <summary>
    /// Данные, описывающие результат умножения
    /// </summary>
    public class Multipl
    {
        /// <summary>
        /// FirstDegreeId × SecondDegreeId = ResultDegreeId.
        /// </summary>
        private int m_FirstDegreeId = -1;
        /// <summary>
        /// Степень, для которой производится умножение
        /// </summary>
        public int FirstDegreeId
        {
            get { return m_FirstDegreeId; }
            set { m_FirstDegreeId = value; }
        }

        private int m_SecondDegreeId = -1;
        /// <summary>
        /// Степень, на которую производится умножение
        /// </summary>
        public int SecondDegreeId
        {
            get { return m_SecondDegreeId; }
            set { m_SecondDegreeId = value; }
        }

        private int m_ResultDegreeId = -1;
        /// <summary>
        /// Степень, полученная в результате умножения
        /// </summary>
        public int ResultDegreeId
        {
            get { return m_ResultDegreeId; }
            set { m_ResultDegreeId = value; }
        }
    }
}
