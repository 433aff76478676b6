/*
 * Keeps the set of selected shapes and updates it from mouse input through the Act state machine,
 * which moves between empty, one, two, more-than-two selected and dragging states. Adding or
 * removing a shape also sets its State and raises an event, while plain pointer moves mark the
 * hovered shape, held separately in highlightedShape. Dragging moves every selected shape by the
 * snapped offset from startPoint and then advances startPoint. A plain click on an already
 * selected line inserts a hidden path node and starts dragging it.
 */
using System.Collections.Generic;
using System.Drawing;

namespace LatticeGraphControls
{
	public class ShapesSelection
	{
		public delegate void SelectionEventHandler(object sender, SelectionEventArgs selectionArguments);
		public event SelectionEventHandler ShapeAddedToSelection;
		public event SelectionEventHandler ShapeHighlighted;
		public event SelectionEventHandler ShapesCleared;
		public event SelectionEventHandler ShapeUnhighlighted;
		public event SelectionEventHandler ShapeRemovedFromSelection;
		public event SelectionEventHandler PathNodeAdded;

		/// <summary>
		/// Last snapped drag position; each move shifts the shapes by the difference from it.
		/// </summary>
		private Point startPoint = Point.Empty;
		/// <summary>
		/// Value passed to Utils.Snap for every drag position and path node position.
		/// </summary>
		private Point snap = Point.Empty;

		private BaseShapesCollection shapes;

		/// <summary>
		/// Act keeps this in step with shapes.Count except while Dragging; AddShape, RemoveShape
		/// and ClearShapes change the shapes without touching it.
		/// </summary>
		public SelectionStates state;

		/// <summary>
		/// Shape currently marked as hovered; it is stored only if it was not selected at that
		/// moment.
		/// </summary>
		private BaseShape highlightedShape;
		/// <summary>
		/// Shape under the last left press; in OneSelected a drag starts from it instead of the
		/// shape now under the pointer, and Dragging resets it to null.
		/// </summary>
		private BaseShape lastClicked;

		public ShapesSelection()
		{
			shapes = new BaseShapesCollection();
		}

		public object[] GetShapesArray()
		{
			object[] shapesArray = new object[Shapes.Count];
			int i = 0;
			foreach (BaseShape shape in shapes)
			{
				shapesArray[i++] = shape;
			}
			return shapesArray;
		}

		public BaseShapesCollection Shapes
		{
			get
			{
				return shapes;
			}
		}

		/// <summary>
		/// A null shape clears the hover, a different shape replaces it, and the same shape again
		/// changes nothing.
		/// </summary>
		private void HandleHighlighting(BaseShape shape)
		{
			if (shape == null)
			{
				UnHighlightShape();
			}

			if (shape != null && shape != highlightedShape)
			{
				HighlightShape(shape);
			}
		}

		/// <summary>
		/// A shape that has since become selected keeps its Selected state and raises no event, but
		/// is still forgotten here.
		/// </summary>
		private void UnHighlightShape()
		{
			if (highlightedShape != null)
			{
				if (highlightedShape.State != ShapeState.Selected)
				{
					highlightedShape.State = ShapeState.Normal;
					OnUnHighlightShape(highlightedShape);
				}
				highlightedShape = null;
			}
		}

		protected void OnShapeRemovedFromSelection(BaseShape shape)
		{
			if (ShapeRemovedFromSelection != null)
			{
				ShapeRemovedFromSelection(this, new SelectionEventArgs(shape));
			}
		}

		protected void OnShapeAddedToSelection(BaseShape shape)
		{
			if (ShapeAddedToSelection != null)
			{
				ShapeAddedToSelection(this, new SelectionEventArgs(shape));
			}
		}

		protected void OnHighlightShape(BaseShape shape)
		{
			if (ShapeHighlighted != null)
			{
				ShapeHighlighted(this, new SelectionEventArgs(shape));
			}
		}

		/// <summary>
		/// Aligns every selected shape to the first one's X and keeps each Y; fewer than two shapes
		/// leaves everything unchanged.
		/// </summary>
		public void EvenVertically()
		{
			if (Shapes.Count > 1)
			{
				Point targetLocation = Shapes[0].AbsoluteLocation;
				int x = targetLocation.X;
				foreach (BaseShape shape in Shapes)
				{
					shape.AbsoluteLocation = new Point(x, shape.AbsoluteLocation.Y);
				}
			}
		}

		public void EvenHorizontally()
		{
			if (Shapes.Count > 1)
			{
				Point targetLocation = Shapes[0].AbsoluteLocation;
				int y = targetLocation.Y;
				foreach (BaseShape shape in Shapes)
				{
					shape.AbsoluteLocation = new Point(shape.AbsoluteLocation.X, y);
				}
			}
		}

		protected void OnShapesCleared(BaseShape shape)
		{
			if (ShapesCleared != null)
			{
				ShapesCleared(this, new SelectionEventArgs(shape));
			}
		}

		protected void OnUnHighlightShape(BaseShape shape)
		{
			if (ShapeUnhighlighted != null)
			{
				ShapeUnhighlighted(this, new SelectionEventArgs(shape));
			}
		}

		protected void OnPathNodeAdded(BaseShape shape)
		{
			if (PathNodeAdded != null)
			{
				PathNodeAdded(this, new SelectionEventArgs(shape));
			}
		}

		private void HighlightShape(BaseShape shape)
		{
			// Clears the previous hover first, so an unselected shape that was hovered returns to
			// Normal.
			UnHighlightShape();
			if (shape.State != ShapeState.Selected)
			{
				shape.State = ShapeState.Highlighted;
				highlightedShape = shape;
				OnHighlightShape(highlightedShape);
			}
		}

		public void AddShape(BaseShape shape)
		{
			shape.State = ShapeState.Selected;
			shapes.Add(shape);
			OnShapeAddedToSelection(shape);
		}

		public void RemoveShape(BaseShape shape)
		{
			RemoveShape(shape, true);
		}

		public void RemoveShape(BaseShape shape, bool raiseEvent)
		{
			// The shape is set to Normal even if it was not in the selection.
			shape.State = ShapeState.Normal;
			shapes.Remove(shape);
			if (raiseEvent)
			{
				OnShapeRemovedFromSelection(shape);
			}
		}

		public void ClearShapes()
		{
			// Each shape is reset to Normal before the list is emptied, and the event carries a
			// null shape.
			foreach (BaseShape shape in shapes)
			{
				shape.State = ShapeState.Normal;
			}
			shapes.Clear();
			OnShapesCleared(null);
		}

		public void MoveFromStartPoint(Point newLocation)
		{
			// Example: with startPoint (10,10) and a snapped location of (15,12), each shape moves
			// by (5,2) and startPoint becomes (15,12).
			newLocation = Utils.Snap(snap, newLocation);
			Point movePoint = Point.Subtract(newLocation, (Size)startPoint);
			// When snapping maps the pointer back onto startPoint, no shape moves and startPoint
			// stays unchanged.
			if (movePoint != Point.Empty)
			{
				foreach (BaseShape shape in shapes)
				{
					shape.Move(movePoint);
				}
				SetStartPoint(newLocation);
			}
		}

		/// <summary>
		/// Advances the state machine for one mouse event; clickedShape is the shape under the
		/// pointer or null. Returns the event and the resulting state as text, such as "DownLeft
		/// OneSelected".
		/// </summary>
		public string Act(Point location, MouseEvent mouseEvent, bool ctrl, BaseShape clickedShape)
		{
			switch (state)
			{
				case SelectionStates.Empty:
					{
						if (mouseEvent == MouseEvent.DownLeft)
						{
							// Stored even when null, so a later drag in OneSelected falls back to
							// the shape under the pointer.
							lastClicked = clickedShape;
							if (clickedShape != null)
							{
								AddShape(clickedShape);
								state = SelectionStates.OneSelected;
							}
						}
						else if (mouseEvent == MouseEvent.Move)
						{
							HandleHighlighting(clickedShape);
						}
						break;
					}
				case SelectionStates.OneSelected:
					{
						// dragging 
						if (mouseEvent == MouseEvent.MoveLeft)
						{
							// Using the pressed shape lets a drag continue after the pointer
							// leaves it; dragging from empty space or an unselected shape does not
							// start a drag.
							if (lastClicked != null)
							{
								clickedShape = lastClicked;
							}

							if (Contains(clickedShape))
							{
								StartDraggingSelection(location);
							}
						}
						else if (mouseEvent == MouseEvent.Move)
						{
							HandleHighlighting(clickedShape);
						}
						else if (mouseEvent == MouseEvent.DownLeft)
						{
							lastClicked = clickedShape;
							// Ctrl toggles the clicked shape: removing the only selected shape
							// empties the selection, and adding another makes two.
							if (ctrl)
							{
								if (clickedShape != null)
								{
									if (Contains(clickedShape))
									{
										RemoveShape(clickedShape);
										state = SelectionStates.Empty;
									}
									else
									{
										AddShape(clickedShape);
										state = SelectionStates.TwoSelected;
									}
								}
							}
							else
							{
								if (clickedShape == null)
								{
									ClearShapes();
									state = SelectionStates.Empty;
								}
								else if (clickedShape is BaseLine && Contains(clickedShape))
								{
									// A plain click on the selected line adds a hidden path node
									// of size 5 at the snapped point, makes it the only selection
									// and starts dragging it straight away.
									BaseLine line = (BaseLine)clickedShape;

									// add path node...
									Point nodePosition = Utils.Snap(snap, location);
									BaseNode pathNode = new CircleNode(nodePosition, 5);
									pathNode.Visible = false;
									line.PathPoints.Add(pathNode);
									// The selection is cleared after the node joins the line, so
									// the line is deselected and only the node moves during the
									// drag.
									ClearShapes();
									AddShape(pathNode);
									OnPathNodeAdded(pathNode);
									StartDraggingSelection(location);
								}
								else
								{
									// A plain click on another shape, or on a node, replaces the
									// selection with that shape.
									ClearShapes();
									AddShape(clickedShape);
									state = SelectionStates.OneSelected;
								}
							}
						}
						break;
					}
				case SelectionStates.TwoSelected:
					{
						// Unlike OneSelected, any left drag moves the whole selection, wherever
						// the press landed.
						if (mouseEvent == MouseEvent.MoveLeft)
						{
							StartDraggingSelection(location);
						}
						else if (mouseEvent == MouseEvent.Move)
						{
							HandleHighlighting(clickedShape);
						}
						else if (mouseEvent == MouseEvent.DownLeft)
						{
							lastClicked = clickedShape;
							if (ctrl)
							{
								if (clickedShape != null)
								{
									if (Contains(clickedShape))
									{
										RemoveShape(clickedShape);
										state = SelectionStates.OneSelected;
									}
									else
									{
										AddShape(clickedShape);
										state = SelectionStates.MoreThanTwoSelected;
									}
								}
							}
							else
							{
								if (clickedShape == null)
								{
									ClearShapes();
									state = SelectionStates.Empty;
								}
								else
								{
									ClearShapes();
									AddShape(clickedShape);
									state = SelectionStates.OneSelected;
								}
							}
						}
						break;
					}
				case SelectionStates.MoreThanTwoSelected:
					{
						if (mouseEvent == MouseEvent.MoveLeft)
						{
							StartDraggingSelection(location);
						}
						else if (mouseEvent == MouseEvent.Move)
						{
							HandleHighlighting(clickedShape);
						}
						else if (mouseEvent == MouseEvent.DownLeft)
						{
							lastClicked = clickedShape;
							if (ctrl)
							{
								if (clickedShape != null)
								{
									// The count test comes first, so removing one of exactly three
									// drops to TwoSelected; with more shapes the state stays
									// MoreThanTwoSelected.
									if (shapes.Count == 3 && Contains(clickedShape))
									{
										RemoveShape(clickedShape);
										state = SelectionStates.TwoSelected;
									}
									else if (Contains(clickedShape)) // remove
									{
										RemoveShape(clickedShape);
										state = SelectionStates.MoreThanTwoSelected;
									}
									else // add
									{
										AddShape(clickedShape);
										state = SelectionStates.MoreThanTwoSelected;
									}
								}
							}
							else
							{
								if (clickedShape == null)
								{
									ClearShapes();
									state = SelectionStates.Empty;
								}
								else
								{
									ClearShapes();
									AddShape(clickedShape);
									state = SelectionStates.OneSelected;
								}
							}
						}
						break;
					}
				case SelectionStates.Dragging:
					{
						// last clicked
						lastClicked = null;
						// dragging
						if (mouseEvent == MouseEvent.MoveLeft)
						{
							MoveFromStartPoint(location);
						}
						else if (mouseEvent == MouseEvent.UpLeft)
						{
							// Releasing returns to the state that matches the selection size; with
							// zero shapes the state stays Dragging.
							if (shapes.Count > 2)
							{
								state = SelectionStates.MoreThanTwoSelected;
							}
							else if (shapes.Count == 1)
							{
								state = SelectionStates.OneSelected;
							}
							else if (shapes.Count == 2)
							{
								state = SelectionStates.TwoSelected;
							}
						}
						break;
					}
			}
			return mouseEvent.ToString() + " " + state.ToString();
		}

		public bool Empty
		{
			get
			{
				return shapes.Count == 0;
			}
		}

		/// <summary>
		/// The start is snapped in the same way as each new location in MoveFromStartPoint, so
		/// offsets are measured between snapped points.
		/// </summary>
		public void StartDraggingSelection(Point location)
		{
			SetStartPoint(Utils.Snap(snap, location));
			state = SelectionStates.Dragging;
		}

		public void SetStartPoint(Point location)
		{
			startPoint = location;
		}

		public Point StartPoint
		{
			set
			{
				startPoint = value;
			}
			get
			{
				return startPoint;
			}
		}

		public bool Contains(BaseShape shape)
		{
			foreach (BaseShape baseShape in shapes)
			{
				if (shape == baseShape) return true;
			}
			return false;
		}

		public Point Snap
		{
			get
			{
				return snap;
			}
			set
			{
				snap = value;
			}
		}
	}
}
