using System;
using System.Collections.Generic;

namespace LANRERIA.ResidualLatticeNS
{
    /// <summary>
    /// Контроллер
    /// </summary>
    [Serializable]
    public class ResidualLatticeController
    {
        private List<ResidualLattice> m_Lattices = null;

        /// <summary>
        /// Массив решеток
        /// </summary>
        public List<ResidualLattice> Lattices
        {
            get { return m_Lattices; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public ResidualLatticeController()
        {
            m_Lattices = new List<ResidualLattice>();
        }

        /// <summary>
        /// Определяет, присутствует ли в контроллере решетка 
        /// с указанным содержимым. Ищет по экземпляру объекта.
        /// </summary>
        /// <param name="lattice">Решетка, для поиска</param>
        /// <returns>Есть ли такой элемент</returns>
        public bool Exists(ResidualLattice lattice)
        {
            return (m_Lattices.LastIndexOf(lattice) >= 0);
        }

        /// <summary>
        /// Клонирует контроллер. Клонируются все решетки.
        /// </summary>
        /// <returns>Полная копия контроллера</returns>
        public ResidualLatticeController Clone()
        {
            ResidualLatticeController controller = new ResidualLatticeController();
            foreach (ResidualLattice item in this.Lattices)
            {
                controller.Lattices.Add(item.Clone());
            }
            return controller;
        }
    }
}
