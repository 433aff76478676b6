/*
 * Defines the line style choices and the two gradient directions.
 */
using simpleline.assemblies;
using System.Drawing.Drawing2D;


namespace simpleline.assemblies
{
  public enum LineStyle
  {
    None = 0,
    Vertical = 1,
    Horizontal = 2, 
    Box = 3
  }

  /// <summary>
  /// Numbering starts at 1, so the default value 0 matches no member.
  /// </summary>
  public enum GradientDirection
  {
    Horizontal = 1,
    Vertical = 2
  }
}
