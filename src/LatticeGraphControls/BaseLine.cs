/*
 * Represents a drawable edge between two graph nodes that can bend through intermediate path
 * points. Assigning the end nodes registers the line in each node's connection lists, so nodes can
 * reach their outgoing and incoming lines. Drawing and hit testing build the same polyline,
 * running from the start node through the path points to the end node. Drawing also stores that
 * polyline's bounds in the inherited rectangle. Both drawing and hit testing are skipped unless an
 * endpoint lies in the visible rectangle or the line is selected.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;

namespace LatticeGraphControls
{
	[Serializable()]
    public class BaseLine : BaseShape
	{

		#region Class Members

		/// <summary>
		/// Endpoint fields; only the property setters, not direct field writes, register the line
		/// with the node.
		/// </summary>
		protected BaseNode			startNode;
		protected BaseNode			endNode;
		/// <summary>
		/// Intermediate bend points in order from start to end; when empty, the line is a straight
		/// segment.
		/// </summary>
		Nodes			pathPoints;
		#endregion

		#region Class Construction

		public BaseLine(Pen pen, BaseNode startNode,BaseNode endNode)
			:base(pen)
		{
			
			// Assigned through the setters so this line is added to the start node's
			// SuccessorsConnections and the end node's AncestorsConnections.
			StartNode = startNode;
			EndNode = endNode;
			
			pathPoints = new Nodes();
			this.pen.LineJoin = LineJoin.Round;
			this.pen.DashCap = DashCap.Round;
					

		}

		public BaseLine(BaseNode startNode,BaseNode endNode)
			: 
			this(new Pen(SystemColors.ControlText),startNode,endNode)
		{		
		}

		#endregion

		#region Class Properties

		[Browsable(false)]
		public Nodes PathPoints
		{
			get{ return pathPoints;}
			set{ pathPoints = value;}
		}

        [Browsable(false)]
		public override Point Location
		{
			get
			{
				// With bend points, the location is the last bend point; otherwise it is the point
				// Utils computes from the two node locations.
				if(pathPoints.Count > 0)
					
					return pathPoints[pathPoints.Count -1].Location;
				else
					return Utils.GetCenterOfPoints(startNode.Location, endNode.Location);
			}
		}

		[Browsable(false)]
		public BaseNode StartNode
		{
			get{ return startNode;}
			set
			{ 
				// The line is appended to the new node's list; nothing here removes it from a
				// previous start node.
				startNode = value;
				startNode.SuccessorsConnections.Add(this);
			}
		}

		[Browsable(false)]
		public BaseNode EndNode
		{
			get{ return endNode;}
			set
			{
				endNode = value;
				endNode.AncestorsConnections.Add(this);
			}
		}

		#endregion

		#region Class Methods

		protected  override void DrawNormal(Graphics graphics)
		{
			GraphicsPath p = GetGraphicsPath();
			// Bounds are refreshed on each normal draw and rounded outward to whole pixels.
			rectangle = Rectangle.Ceiling(p.GetBounds());
			graphics.DrawPath(this.pen,p);
		}
        
        public override Point GetConncetionPoint(Point point)
        {
            // Connections to a line attach at Location, whatever point is passed in.
            return this.Location;
        }

        private GraphicsPath GetGraphicsPath()
        {
            GraphicsPath p = new GraphicsPath();

            if (pathPoints.Count == 0)
                p.AddLine(StartNode.Location, EndNode.Location);
            else
            {
                // Two extra slots hold the endpoints around the bend points; for example, 2 bend
                // points give 4 points: start, bend 0, bend 1, end.
                Point[] points = new Point[pathPoints.Count + 2];
                points[0] = new Point(startNode.X, startNode.Y);
                points[points.Length - 1] = new Point(endNode.X, endNode.Y);

                for (int i = 1; i < points.Length - 1; i++)
                {
                    points[i] = new Point(pathPoints[i - 1].X, pathPoints[i - 1].Y);
                }

                p.AddLines(points);
            }

            return p;
        }
        
        public string GetAddedAttributeDescription()
        {
            return this.endNode.Concept.GetAncestorAddedAttributeNames(this.startNode.Concept);
        }

        [Browsable(false)]
        public BaseNote LineNote
        {
            // Returns the first child shape that is a note of type LineNote, or null if there is
            // none.
            get
            {
                foreach(BaseShape shape in shapes)
                    if (shape is BaseNote && ((BaseNote)shape).NoteType == NoteType.LineNote)
                        return (BaseNote)shape;
                return null;
            }
            set
            {
                // The assigned value is not used; any assignment removes the current line note, if
                // there is one, from shapes.
                BaseNote note = this.LineNote;
                if(note != null)
                    this.shapes.Remove(note);
            }
        }
		/// <summary>
		/// Measured on GetVector, so the straight distance between the nodes is used and bend
		/// points do not add length.
		/// </summary>
		public int GetLenght()
		{
			Point p = GetVector();
			return Utils.GetVectorLenght(p);
		}

		public Point GetNormalVector()
		{
            return Utils.GetNormalVector(GetVector());
		}
		
		public Point GetVector()
		{
			// Points from end to start: a start at (10,20) and an end at (4,8) give (6,12).
			return Point.Subtract(StartNode.Location,(Size)EndNode.Location);
		}
		public override void Draw(Graphics graphics, ChildrenShapesDrawingMode childrenMode, Rectangle visibleRectangle)
		{
			if(visibleRectangle.Contains(startNode.Location) || visibleRectangle.Contains(endNode.Location) || this.State == ShapeState.Selected)
				base.Draw(graphics,childrenMode,visibleRectangle);
		}

        public override BaseShape HitTest(Point point, Rectangle visibleRectangle)
        {
            if (visibleRectangle.Contains(startNode.Location) || visibleRectangle.Contains(endNode.Location) || this.State == ShapeState.Selected)
            {
                BaseShape shape = base.HitTest(point, visibleRectangle);
                if (shape != null)
                {
                    // A hit on a child shape, such as a note, takes precedence over the line
                    // itself.
                    if (shape != this)
                        return shape;

                    GraphicsPath p = GetGraphicsPath();
                    // The path is widened with a pen at least 5 wide, so a thin line can still be
                    // picked near its stroke.
                    Pen pen = new Pen(Color.Black, Math.Max(5f, this.Pen.Width));
                    p.Widen(pen);
                    if (p.IsVisible(point))
                    {
                        pen.Dispose();
                        p.Dispose();
                        return this;
                    }
                }

            }
            return null;
        }

		#endregion
		#region IDisposable Members

		public  override void Dispose()
		{
			// Disposing a line also disposes both of its nodes.
			if(StartNode!=null)
				StartNode.Dispose();
			if(EndNode!=null)
				EndNode.Dispose();
			base.Dispose();
		}

		#endregion


	}
}
