namespace LANRERIA.ResidualLatticeNS.Operations
{
    /// <summary>
    /// Операция связывания степеней
    /// </summary>
    public class Maping
    {
        private int m_FromDegreeId = 1;
        /// <summary>
        /// Исходная степень
        /// </summary>
        public int FromDegreeId
        {
            get { return m_FromDegreeId; }
            set { m_FromDegreeId = value; }
        }

        private int m_ToDegreeId = 1;
        /// <summary>
        /// Результирующая степень
        /// </summary>
        public int ToDegreeId
        {
            get { return m_ToDegreeId; }
            set { m_ToDegreeId = value; }
        }
    }
}
