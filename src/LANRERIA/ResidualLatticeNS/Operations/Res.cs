namespace LANRERIA.ResidualLatticeNS.Operations
{
    /// <summary>
    /// Операция, для пополнения базы результатов вычитаний в кольцах остатков
    /// </summary>
    public class Res
    {
        /// <summary>
        /// FirstDegreeId − SecondDegreeId = ResultDegreeId.
        /// </summary>
        private int m_FirstDegreeId = -1;
        /// <summary>
        /// Уменьшаемая
        /// </summary>
        public int FirstDegreeId
        {
            get { return m_FirstDegreeId; }
            set { m_FirstDegreeId = value; }
        }

        private int m_SecondDegreeId = -1;
        /// <summary>
        /// Вычитаемая
        /// </summary>
        public int SecondDegreeId
        {
            get { return m_SecondDegreeId; }
            set { m_SecondDegreeId = value; }
        }

        private int m_ResultDegreeId = -1;
        /// <summary>
        /// Результат
        /// </summary>
        public int ResultDegreeId
        {
            get { return m_ResultDegreeId; }
            set { m_ResultDegreeId = value; }
        }
    }
}
