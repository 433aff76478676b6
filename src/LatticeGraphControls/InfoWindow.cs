using System.Windows.Forms;
using System.Drawing;

namespace LatticeGraphControls
{
  /// <summary>
  /// Empty is the zero value, so an unset SelectionStates reads as no selection.
  /// </summary>
  public enum SelectionStates
  { 
    Empty,
    OneSelected,
    TwoSelected,
    MoreThanTwoSelected,
    Dragging,
  };

  public enum NodeType
  {
    CircleNode,
    SquareNode,
    TriangleNode
  };

  public enum NoteType
  {
    StandaloneNote,
    ConceptNote,
    LineNote
  };

  public enum NavigationText { NodeDescription, LineDescription };
  /// <summary>
  /// None is the zero value and so the default for an unassigned MouseEvent.
  /// </summary>
  public enum MouseEvent { None, Move, MoveLeft, DownLeft, UpLeft };
  /// <summary>
  /// Custom is listed first, so it is the default value of a new DescriptionType.
  /// </summary>
  public enum DescriptionType
  {   
    Custom,
    oIDs_aIDs,
    /// <summary>
    /// object concept IDs
    /// </summary>
    oIDs,
    /// <summary>
    /// attribute concept IDs
    /// </summary>
    aIDs,
    /// <summary>
    /// concept ID
    /// </summary>
    conceptID,
    /// <summary>
    /// concept attribute and objects names
    /// </summary>
    oNames_aNames,
    /// <summary>
    ///concept object  names
    /// </summary>
    oNames,
    /// <summary>
    /// concept attribute names
    /// </summary>
    aNames,
    /// <summary>
    /// object concept IDs and attribute counts
    /// </summary>
    oIDs_aCount,
    /// <summary>
    /// object concept names and attribute counts 
    /// </summary>
    oNames_aCount,
    /// <summary>
    /// object counts and attribute concept IDs  
    /// </summary>
    oCount_aIDs,
    /// <summary>
    /// object counts and attribute concept names  
    /// </summary>
    oCount_aNames
  };

  public interface IDrawable
  {
    /// <summary>
    /// childrenMode decides whether children are drawn before the shape, after it, or not at all.
    /// </summary>
    void Draw(System.Drawing.Graphics graphics,
        LatticeGraphControls.ChildrenShapesDrawingMode childrenMode,
        System.Drawing.Rectangle visibleRectangle);
  }


  public enum ChildrenShapesDrawingMode
  {
    /// <summary>
    ///Children will be drawn before the shape itself
    /// </summary>
    DrawChildrenFirst,
    /// <summary>
    ///The shape will be drawn before its children. Since the drawing goes from child to parent, this draws the shape above its children, as if in front of the children. 
    /// </summary>
    DrawChildrenLast,
    /// <summary>
    ///The children will not be drawn at all. Use this to create a commontly used shape parameter pattern. 
    /// </summary>
    DoNotDrawChildren
  };

  public enum ShapeState
  {
    /// <summary>
    /// Normal is the zero value, so a new ShapeState is neither highlighted nor selected.
    /// </summary>
    Normal, Highlighted, Selected
  };
}
