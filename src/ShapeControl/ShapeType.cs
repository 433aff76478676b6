/*
 * Lists the shape kinds, each pinned to an explicit integer from 0 to 13.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ShapeControl
{
  /// <summary>
  /// Because the values are explicit, a member keeps its number even if the members are reordered.
  /// </summary>
  public enum ShapeType
  {
    Rectangle = 0,
    RoundedRectangle = 1,
    Diamond = 2,
    Ellipse = 3,
    TriangleUp = 4,
    TriangleDown = 5,
    TriangleLeft = 6,
    TriangleRight = 7,
    BallonNE = 8,
    BallonNW = 9,
    BallonSW = 10,
    BallonSE = 11,
    CustomPolygon = 12,
    CustomPie = 13
  }
}
