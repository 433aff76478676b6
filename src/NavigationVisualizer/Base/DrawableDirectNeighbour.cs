/*
 * Draws a small connection handle as a circle or, in top/bottom mode, as a square holding an
 * upward or downward chevron. Clicks are hit-tested against that shape's bounding rectangle. Its
 * ConnectionPoint is both the handle's centre and the point a DrawableConnection reads as one end
 * of its line, so MoveHandleTo also moves any line attached to it. Each of the three draw methods
 * uses the same shape logic and differs only in pen colour, pen width and fill colour.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NavigationVisualizer.Base
{
	public class DrawableDirectNeighbour : DrawableObject
	{
		#region Atributes

		/// <summary>
		/// Chooses the square chevron shape (true) or the circle (false); TopNode then sets which
		/// way the chevron points.
		/// </summary>
		bool						m_TopBottom	= false;
		bool						m_TopNode	= false;

		/// <summary>
		/// In circle mode this is the full width of the circle; in top/bottom mode it is half the
		/// square's side.
		/// </summary>
		int							m_Diameter	= 10;
		Point						m_ConnectionPoint;

		Color m_NormalFillColor	= Color.Gray;
		Color m_SelectedFillColor	= Color.Yellow;

		#endregion

		#region Properties
		/// <summary>
		/// Switching to top/bottom mode also shrinks m_Diameter to 8, for either value assigned. So
		/// a 10-wide circle becomes a square 16 wide.
		/// </summary>
		public bool TopBottom		{ get { return m_TopBottom;		} set { m_Diameter = 8; m_TopBottom = value;	} }
		public bool TopNode			{ get { return m_TopNode;		} set { m_TopNode  = value;						} }
		public Point ConnectionPoint	{ get { return m_ConnectionPoint;	} set { m_ConnectionPoint = value;			} }
		#endregion

		/// <summary>
		/// The data object is kept in m_StoredObject; ObjectInfo falls back to it when no
		/// Description is set.
		/// </summary>
		public DrawableDirectNeighbour(object dataObject)
		{
			m_Color				= Color.Black;
			m_ColorSelected		= Color.Blue;
			m_ColorHighlighted	= Color.Pink;

			m_PenWidth			= 2;
			m_SelectedPenWidth	= 3;
			m_StoredObject		= dataObject;
		}

		#region Overrides
		/// <summary>
		/// Tests against the shape's bounding rectangle, so the corners outside a circle also count
		/// as hits.
		/// </summary>
		public override bool HitTest(Point point)
		{
			Rectangle oblast; 
			if (TopBottom)
				oblast = GetTopBottomRectangle(); 
			else
				oblast = GetCircleRectangle();

			return oblast.Contains(point);
		}

		Rectangle GetCircleRectangle()
		{
			// Centres a square of side m_Diameter on the connection point. With the default 10 and
			// a point at (50,50), this gives (45,45,10,10).
			Rectangle oblast = new Rectangle(m_ConnectionPoint.X - m_Diameter / 2, m_ConnectionPoint.Y - m_Diameter / 2, m_Diameter , m_Diameter );
			return oblast;
		}
		Rectangle GetTopBottomRectangle()
		{
			// Centres a square of side 2 × m_Diameter on the point. With diameter 8 at (50,50),
			// this gives (42,42,16,16).
			Rectangle oblast = new Rectangle(m_ConnectionPoint.X - m_Diameter, m_ConnectionPoint.Y - m_Diameter, m_Diameter * 2, m_Diameter * 2);
			return oblast;
		}

		protected override void DrawNormal(Graphics graphics) 
 		{
			graphics.SmoothingMode = SmoothingMode.AntiAlias;

			Pen pen = new Pen(m_Color,m_PenWidth);
			Brush brush = new SolidBrush(m_NormalFillColor);
			Rectangle oblast; 
			
			// Each shape is filled first and outlined second, so the border stays on top of the
			// fill.
			if (m_TopBottom == false)
			{
				oblast = GetCircleRectangle();
				graphics.FillEllipse(brush, oblast);
				graphics.DrawEllipse(pen,oblast);
			}
			else 
			{
				oblast = GetTopBottomRectangle();
				if (TopNode) 
				{
					graphics.FillRectangle(brush, oblast);
					// For a top node, lines run from both bottom corners, raised 2, to the top
					// middle, lowered 2, forming an upward chevron. In the 16-wide square at
					// (42,42), the lines go from (42,56) and (58,56) to (50,44).
					graphics.DrawLine(pen, new Point(oblast.Left, oblast.Bottom - 2), new Point(oblast.Left + oblast.Width / 2, oblast.Top + 2));
					graphics.DrawLine(pen, new Point(oblast.Right, oblast.Bottom - 2), new Point(oblast.Left + oblast.Width / 2, oblast.Top + 2));
					graphics.DrawRectangle(pen,oblast);
				}
				else
				{
					graphics.FillRectangle(brush, oblast);
					// For a bottom node the chevron is mirrored: lines run from both top corners,
					// lowered 2, down to the bottom middle, raised 2.
					graphics.DrawLine(pen,new Point(oblast.Left,oblast.Top + 2 ), new Point(oblast.Left + oblast.Width / 2,oblast.Bottom - 2));
					graphics.DrawLine(pen,new Point(oblast.Right,oblast.Top + 2 ), new Point(oblast.Left + oblast.Width / 2, oblast.Bottom - 2));
					graphics.DrawRectangle(pen,oblast);
				}
			}

			pen.Dispose();
			brush.Dispose();

		}
		/// <summary>
		/// Keeps the normal gray fill and draws the outline with the highlight colour at the
		/// selected width.
		/// </summary>
		protected override void DrawHighlighted(Graphics graphics) 
		{
			graphics.SmoothingMode = SmoothingMode.AntiAlias;

			Pen pen				= new Pen(m_ColorHighlighted, m_SelectedPenWidth);
			Brush brush			= new SolidBrush(m_NormalFillColor);
			Rectangle oblast; 

			if (m_TopBottom == false)
			{
				oblast = GetCircleRectangle();
				graphics.FillEllipse(brush, oblast);
				graphics.DrawEllipse(pen,oblast);
			}
			else 
			{
				oblast = GetTopBottomRectangle();
				if (TopNode) 
				{
					graphics.FillRectangle(brush, oblast);
					graphics.DrawLine(pen, new Point(oblast.Left, oblast.Bottom - 2), new Point(oblast.Left + oblast.Width / 2, oblast.Top + 2));
					graphics.DrawLine(pen, new Point(oblast.Right, oblast.Bottom - 2), new Point(oblast.Left + oblast.Width / 2, oblast.Top + 2));
					graphics.DrawRectangle(pen,oblast);
				}
				else
				{
					graphics.FillRectangle(brush, oblast);
					graphics.DrawLine(pen,new Point(oblast.Left,oblast.Top + 2 ), new Point(oblast.Left + oblast.Width / 2,oblast.Bottom - 2));
					graphics.DrawLine(pen,new Point(oblast.Right,oblast.Top + 2 ), new Point(oblast.Left + oblast.Width / 2, oblast.Bottom - 2));
					graphics.DrawRectangle(pen,oblast);
				}
			}

			pen.Dispose();
			brush.Dispose();
		}
		/// <summary>
		/// The selected state is the only one that changes the fill, to yellow, along with a blue
		/// outline at the selected width.
		/// </summary>
		protected override void DrawSelected(Graphics graphics) 
		{
			graphics.SmoothingMode = SmoothingMode.AntiAlias;

			Pen pen				= new Pen(m_ColorSelected, m_SelectedPenWidth);
			Brush brush			= new SolidBrush(m_SelectedFillColor);
			Rectangle oblast; 

			if (m_TopBottom == false)
			{
				oblast = GetCircleRectangle();
				graphics.FillEllipse(brush, oblast);
				graphics.DrawEllipse(pen,oblast);
			}
			else 
			{
				oblast = GetTopBottomRectangle();
				if (TopNode) 
				{
					graphics.FillRectangle(brush, oblast);
					graphics.DrawLine(pen, new Point(oblast.Left, oblast.Bottom - 2), new Point(oblast.Left + oblast.Width / 2, oblast.Top + 2));
					graphics.DrawLine(pen, new Point(oblast.Right, oblast.Bottom - 2), new Point(oblast.Left + oblast.Width / 2, oblast.Top + 2));
					graphics.DrawRectangle(pen,oblast);
				}
				else
				{
					graphics.FillRectangle(brush, oblast);
					graphics.DrawLine(pen,new Point(oblast.Left,oblast.Top + 2 ), new Point(oblast.Left + oblast.Width / 2,oblast.Bottom - 2));
					graphics.DrawLine(pen,new Point(oblast.Right,oblast.Top + 2 ), new Point(oblast.Left + oblast.Width / 2, oblast.Bottom - 2));
					graphics.DrawRectangle(pen,oblast);
				}
			}

			pen.Dispose();
			brush.Dispose();
		}

		/// <summary>
		/// Moves the handle's centre to the given point, and any connection reading ConnectionPoint
		/// draws its line to the new spot.
		/// </summary>
		public override void MoveHandleTo(Point point)
		{
			m_ConnectionPoint = point;
		}

		public override string ObjectInfo()
		{
			// Uses its own Description when one is set, and otherwise the Description of the
			// stored data object read as a Concept.
			if (Description != string.Empty)
				return Description;
			if (m_StoredObject != null)
				return (m_StoredObject as LANRERIA.Navigation.BaseClass.Concept).Description;
			return string.Empty;
		}
		#endregion
	}
}
