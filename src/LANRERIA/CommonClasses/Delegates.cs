/*
 * Defines a callback that takes two integer arrays, ids and idtvs, and returns nothing.
 */
namespace LANRERIA.CommonClasses
{
    public delegate void UpdatePositionDelegate(int[] ids, int[] idtvs);
}
