/*
 * Draws a node as an upward-pointing triangle centred on X/Y and records a bounding square the
 * size of the diameter in rectangle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LatticeGraphControls
{
	[Serializable]
	public class TriangleNode : BaseNode
	{
		public TriangleNode(Point location, int diameter)
			: base(location, diameter)
		{
			nodeType = NodeType.TriangleNode;
		}

		protected override void DrawNormal(Graphics graphics)
		{
			Point[] points = new Point[3];
			// Uses the equilateral height, side times √3/2: a diameter of 10 gives √75 truncated
			// to 8, so the apex sits 4 above Y and the base 4 below.
			int triangeHeigth = (int)Math.Sqrt(0.75 * Math.Pow(diameter, 2));
			points[0] = new Point(X - diameter / 2, Y + triangeHeigth / 2);
			points[1] = new Point(X + diameter / 2, Y + triangeHeigth / 2);
			points[2] = new Point(X, Y - triangeHeigth / 2);

			int xBound = X - diameter / 2;
			int yBound = Y - diameter / 2;

			GraphicsPath path = new GraphicsPath();
			path.AddPolygon(points);

			graphics.FillPath(brush, path);
			graphics.DrawPath(pen, path);

			rectangle.X = xBound;
			rectangle.Y = yBound;
			rectangle.Width = diameter;
			rectangle.Height = diameter;
		}
	}
}
