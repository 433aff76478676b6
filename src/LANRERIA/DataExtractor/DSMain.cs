using System.Data;
using System.Data.SqlClient;

namespace LANRERIA.DataExtractor
{
    /// <summary>
    /// Hlavní dataset s připojením k pracovní databázi.
    /// </summary>
    public class DSMain : DataSet
    {
        private SqlConnection m_Connection = new SqlConnection();

        public SqlConnection Connection
        {
            get { return m_Connection; }
            set { m_Connection = value; }
        }
    }
}
