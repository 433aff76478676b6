/*
 * Draws a node as a filled, outlined circle centred on X/Y and stores its bounding square in
 * rectangle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LatticeGraphControls
{
	[Serializable]
	public class CircleNode : BaseNode
	{
		public CircleNode()
		{
		}

		public CircleNode(Point location, int diameter)
			: base(location, diameter)
		{
			nodeType = NodeType.CircleNode;
		}

		protected override void DrawNormal(Graphics graphics)
		{
			// Integer halving trims odd diameters: a diameter of 7 draws a 6-pixel circle, yet
			// rectangle still records 7.
			int halfDiameter = Diameter / 2;
			int x = X - halfDiameter;
			int y = Y - halfDiameter;

			graphics.FillEllipse(brush, x, y, halfDiameter * 2, halfDiameter * 2);
			graphics.DrawEllipse(pen, x, y, halfDiameter * 2, halfDiameter * 2);

			rectangle.X = x;
			rectangle.Y = y;
			rectangle.Width = Diameter;
			rectangle.Height = Diameter;
		}
	}
}
