using System.Windows.Forms;

namespace LatticeNavigator.UserControls
{
    /// <summary>
    /// Details list whose truth value cells are edited through a combo box that the owning form
    /// places over the clicked cell (see EfmPridat and EfmShowAttributes): the form handles
    /// MouseUp, ItemCheck, ColumnWidthChanging and the owner-draw events itself.
    /// </summary>
    public class ListViewComboEditControl : ListView
    {
        public ListViewComboEditControl()
        {
        }
    }
}
