/*
 * Builds an SVG document from graph lines, nodes and notes by turning each one into SVG element
 * strings, which are appended to a list in call order. While adding elements, it tracks the
 * largest x and largest y coordinate it has seen. Callers draw each item with DrawLine, DrawNode
 * or DrawNote and then call GetSVGPicture. That method writes the XML header, an svg element sized
 * from the tracked maxima plus a fixed margin, every collected element in order, and the closing
 * tag. Nothing clears the list or the maxima, so a later GetSVGPicture call still contains
 * everything drawn before it.
 */
using System;
using System.Collections.Generic;

using System.Text;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;


namespace LatticeGraphControls
{
    public class SVGPicture
    {
        /// <summary>
        /// Element strings in draw order. GetSVGPicture joins them unchanged, so an element drawn
        /// later paints over earlier ones.
        /// </summary>
        private List<string> m_GraphObjects;

        /// <summary>
        /// Margin added to the tracked maxima to form the svg size; for example, a maximum x of 300
        /// gives a width of "350px".
        /// </summary>
        private readonly int OffsetX = 50;
        private readonly int OffsetY = 50;

        public int Width;
        public int Height;

        /// <summary>
        /// Start far below normal coordinates so that the first UpdateMax call replaces them. If
        /// nothing is drawn, the svg size becomes -10000 + 50.
        /// </summary>
        private int m_maxX = -10000;
        private int m_maxY = -10000;

        /// <summary>
        /// Pixel padding between a note rectangle's left and top edges and its text. PosunX is also
        /// subtracted from the height when counting how many text rows fit.
        /// </summary>
        private readonly int PosunX = 3;
        private readonly int PosunY = 3;

        public SVGPicture()
        {
            m_GraphObjects = new List<string>();
        }

        private string GetHeaderTagsSvg()
        {
            return "<?xml version=\"1.0\" standalone=\"no\"?> <!DOCTYPE svg PUBLIC \"-//W3C//DTD SVG 1.1//EN\" \"http://www.w3.org/Graphics/SVG/1.1/DTD/svg11.dtd\">";
        }

        private string GetEndTagSvg()
        {
            return "</svg>";
        }

        /// <summary>
        /// Each maximum rises on its own, so the final x and y maxima may come from different
        /// points.
        /// </summary>
        private void UpdateMax(int x, int y)
        {
            if (x >= m_maxX)
                m_maxX = x;

            if (y >= m_maxY)
                m_maxY = y;
        }

        /// <summary>
        /// Emits a straight line when the line has no path points, otherwise a polyline through the
        /// start node, each path point in order, and the end node. The coordinates are the nodes'
        /// stored locations, not AbsoluteLocation. The line's note, if any, is drawn after the
        /// line.
        /// </summary>
        public void DrawLine(BaseLine line)
        {
            StringBuilder sb = new StringBuilder();
            if (line.PathPoints.Count == 0)
            {
                sb.Append(string.Format("<line x1=\"{0}\" y1=\"{1}\" x2=\"{2}\" y2=\"{3}\" stroke=\"rgb({4},{5},{6})\" stroke-width=\"{7}\" />",
                    line.StartNode.Location.X, line.StartNode.Location.Y,
                    line.EndNode.Location.X, line.EndNode.Location.Y,
                    line.LineColor.R, line.LineColor.G, line.LineColor.B, line.LineWidth));
                UpdateMax(line.StartNode.Location.X, line.StartNode.Location.Y);
                UpdateMax(line.EndNode.Location.X, line.EndNode.Location.Y);
            }
            else
            {
                sb.Append(string.Format("<polyline fill=\"none\" stroke=\"rgb({0},{1},{2})\" stroke-width=\"{3}\" points=\"",
                        line.LineColor.R, line.LineColor.G, line.LineColor.B, line.LineWidth));
                // Every coordinate pair is followed by a space, which SVG accepts inside a points
                // list.
                sb.Append(string.Format("{0},{1} ", line.StartNode.X, line.StartNode.Y));
                UpdateMax(line.StartNode.Location.X, line.StartNode.Location.Y);

                foreach (BaseNode node in line.PathPoints)
                {
                    sb.Append(string.Format("{0},{1} ", node.X, node.Y));
                    UpdateMax(node.X, node.Y);
                }

                sb.Append(string.Format("{0},{1} ", line.EndNode.X, line.EndNode.Y));
                UpdateMax(line.EndNode.Location.X, line.EndNode.Location.Y);
                sb.Append("\" />");
            }
            m_GraphObjects.Add(sb.ToString());

            if (line.LineNote != null)
                DrawNote(line.LineNote);
        }

        /// <summary>
        /// An invisible node, together with its description note, produces nothing. The shape is
        /// chosen by runtime type, and any node that is neither a triangle nor a square becomes a
        /// circle.
        /// </summary>
        public void DrawNode(BaseNode node)
        {
            if ( node.Visible)
            {
                if (node is TriangleNode)
                {
                    // x is the height of an equilateral triangle with side Diameter,
                    // sqrt(0.75·d²). For d = 20, x = 17 after truncation. The base spans X ± d/2
                    // at Y + x/2 and the apex sits at Y − x/2, so the triangle is centred on (X,
                    // Y).
                    int x = (int)(Math.Sqrt(0.75 * Math.Pow(node.Diameter, 2)));
                    m_GraphObjects.Add(
                        string.Format("<polygon fill=\"rgb({0},{1},{2})\" stroke=\"rgb({3},{4},{5})\" stroke-width=\"{6}\" points=\"{7},{8} {9},{10} {11},{12}\" />",
                        node.FillColor.R,
                        node.FillColor.G,
                        node.FillColor.B,
                        node.LineColor.R,
                        node.LineColor.G,
                        node.LineColor.B,
                        node.LineWidth,


                        node.X - node.Diameter / 2,
                        node.Y + x / 2,

                        node.X + node.Diameter / 2,
                        node.Y + x / 2,

                        node.X,
                        node.Y - x / 2
                        )
                    );

                    UpdateMax(node.X - node.Diameter / 2, node.Y + x / 2);
                    UpdateMax(node.X + node.Diameter / 2, node.Y + x / 2);
                    UpdateMax(node.X, node.Y - x / 2);
                }
                else if (node is SquareNode)
                {
                    // The top-left corner is the centre minus half the diameter, while width and
                    // height come from the node's Rectangle. Placeholder {10} is the height, so
                    // the argument order differs from the attribute order.
                    m_GraphObjects.Add(
                           string.Format("<rect x=\"{0}\" y=\"{1}\" width=\"{2}\" height=\"{10}\" fill=\"rgb({3},{4},{5})\" stroke=\"rgb({6},{7},{8})\" stroke-width=\"{9}\" />",
                            node.X - node.Diameter / 2, // x
                           node.Y - node.Diameter / 2, // y
                           node.Rectangle.Width, // width
                          node.FillColor.R,
                          node.FillColor.G,
                          node.FillColor.B,
                          node.LineColor.R,
                          node.LineColor.G,
                          node.LineColor.B,
                          node.LineWidth,
                          node.Rectangle.Height // height
                       )
                    );
                    // Records the centre plus the full rectangle size as the extent.
                    UpdateMax(node.X + node.Rectangle.Width, node.Y + node.Rectangle.Height);
                }
                else
                {
                    m_GraphObjects.Add(
                    string.Format("<circle cx=\"{0}\" cy=\"{1}\" r=\"{2}\" fill=\"rgb({3},{4},{5})\" stroke=\"rgb({6},{7},{8})\" stroke-width=\"{9}\" />",
                    node.X,
                    node.Y,
                    node.Diameter / 2,
                    node.FillColor.R,
                    node.FillColor.G,
                    node.FillColor.B,
                    node.LineColor.R,
                    node.LineColor.G,
                    node.LineColor.B,
                    node.LineWidth)
                 );

                    // Records the centre plus the full diameter as the extent.
                    UpdateMax(node.X + node.Diameter, node.Y + node.Diameter);
                }

                if (node.DescriptionNote != null)
                        DrawNote(node.DescriptionNote);
            }
        }

        /// <summary>
        /// A note whose pen width is 0 is skipped entirely. The brush is cast to SolidBrush, so any
        /// other brush type throws InvalidCastException.
        /// </summary>
        public void DrawNote(BaseNote note)
        {
            if (note.Pen.Width != 0)
            {
                Color noteBrushColor = ((SolidBrush)note.Brush).Color;

                Rectangle noteRectangle = note.Rectangle;
                // An owned note's rectangle is relative to its owner, so the owner's absolute
                // location is added. For example, an owner at (100,40) and a rectangle at (10,-30)
                // give (110,10).
                if (note.Owner != null)
                {
                    noteRectangle.X = note.Owner.AbsoluteLocation.X + note.Rectangle.X;
                    noteRectangle.Y = note.Owner.AbsoluteLocation.Y + note.Rectangle.Y;
                }
                
                m_GraphObjects.Add("<g>");
                // Opacity 0–255 is mapped to 0–1 with two decimals in the invariant culture, so
                // the separator is always a dot; 128 becomes "0.50".
                m_GraphObjects.Add(
                    string.Format("<rect x=\"{0}\" y=\"{1}\" width=\"{2}\" height=\"{10}\" fill=\"rgb({3},{4},{5})\" stroke=\"rgb({6},{7},{8})\" stroke-width=\"{9}\" opacity=\"{11}\"/>",
                    noteRectangle.Left,
                    noteRectangle.Top,
                    noteRectangle.Width,
                    noteBrushColor.R,
                    noteBrushColor.G,
                    noteBrushColor.B,
                    note.Pen.Color.R,
                    note.Pen.Color.G,
                    note.Pen.Color.B,
                    note.Pen.Width,
                    noteRectangle.Height, // height
                    ((double)note.Opacity/255).ToString("F", System.Globalization.CultureInfo.InvariantCulture)
                    )
                );
                UpdateMax(noteRectangle.X + noteRectangle.Width, noteRectangle.Y + noteRectangle.Height);

                //draw dashed line
                if (note.Owner != null && note.ShowLink)
                {
                    // The dashed link is drawn only when the owner's absolute location lies
                    // outside the note rectangle grown by 10 pixels on each side, so a note lying
                    // over its owner gets no connector. It runs from the note's edge point facing
                    // the owner to the owner's edge point facing the note, in brown with width 1.
                    Rectangle inflated = Rectangle.Inflate(noteRectangle, 10, 10);
                    if (!inflated.Contains (note.Owner.AbsoluteLocation))
                        m_GraphObjects.Add(
                            string.Format("<line x1=\"{0}\" y1=\"{1}\" x2=\"{2}\" y2=\"{3}\" style=\"stroke-dasharray: 4, 3\" stroke=\"rgb({4},{5},{6})\" stroke-width=\"{7}\" />",
                            note.GetConncetionPoint(note.Owner.AbsoluteLocation).X,
                            note.GetConncetionPoint(note.Owner.AbsoluteLocation).Y,
                            note.Owner.GetConncetionPoint(note.AbsoluteLocation).X,
                            note.Owner.GetConncetionPoint(note.AbsoluteLocation).Y,
                            Color.Brown.R,
                            Color.Brown.G,
                            Color.Brown.B,
                            1)
                        );

                }

                // Text is split on commas into items, which are spread over as many rows as fit in
                // the rectangle.
                if (note.Text != String.Empty)
                {
                    // draw note text
                    m_GraphObjects.Add(
                                string.Format("<text x=\"{0}\" y=\"{1}\" fill=\"rgb({2},{3},{4})\" font-size=\"{5}\" stroke-width=\"1\">",
                                 noteRectangle.X + PosunX,
                                noteRectangle.Y + PosunY,

                                note.FontColor.R,
                                note.FontColor.G,
                                note.FontColor.B,

                                note.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                )
                    );

                    // check inappropriate parameters like depth interval or note rectangle
                    int depth = Convert.ToInt32((noteRectangle.Height - PosunX) / note.Font.Size);
                    // depth is the number of font-size rows that fit in the height minus padding,
                    // and by is the number of items per row. For height 63 and font size 12, depth
                    // = 60/12 = 5. With 11 items, by = 11/5 = 2.
                    int length = note.Text.Split(',').Length;

                    // Dividing by 1 when depth is 0 avoids division by zero. by is forced to at
                    // least 1 when there are fewer items than rows.
                    int by = length / ((depth == 0) ? 1 : depth);
                    if (by == 0) by = 1;

                    // begin drawing by lines
                    int taken = 0;
                    // Each row takes by items, and the loop stops early once all items are taken.
                    // In the example, five rows take ten items and the eleventh remains.
                    for (int i = 0; i < depth; i++)
                    {
                        string line = string.Empty;
                        // take 'divider' lines
                        for (int j = 0; j < by; j++)
                        {
                            line += string.Format("{0},", note.Text.Split(',')[taken]);

                            taken++; // for remembering count of taken lines
                        }
                        // The trailing comma is removed only on the row that ends the text; other
                        // rows keep it.
                        if (taken == note.Text.Split(',').Length)   // if not, last character is ','
                            line = line.TrimEnd(',');

                        // Each tspan returns to the left padding and moves down by font size / 10
                        // em, so size 12 gives "1.20em". SecurityElement.Escape turns characters
                        // such as <, & and quotes into entities.
                        m_GraphObjects.Add(
                            string.Format("<tspan x=\"{0}\" dy=\"{2}em\">{1}</tspan>",
                            noteRectangle.X + PosunX,
                            System.Security.SecurityElement.Escape(line),
                            (note.Font.Size/10d).ToString("F", System.Globalization.CultureInfo.InvariantCulture)
                            )
                        );
                        if (taken >= note.Text.Split(',').Length)
                            break;
                    }

                    // Items left after the fitted rows all go on one final row, "k" in the
                    // example. When depth is 0, every item lands on this row.
                    if (taken < note.Text.Split(',').Length)
                    {
                        string line = String.Empty;
                        for (int i = taken; i < note.Text.Split(',').Length; i++)
                            line += note.Text.Split(',')[i] + ",";

                        m_GraphObjects.Add(
                            string.Format("<tspan x=\"{0}\" dy=\"{2}em\">{1}</tspan>",
                            noteRectangle.X + PosunX,
                            System.Security.SecurityElement.Escape(line.TrimEnd(',')),
                            (note.Font.Size/10d).ToString("F", System.Globalization.CultureInfo.InvariantCulture)
                            )
                        );
                    }

                    m_GraphObjects.Add("</text>");
                }

                m_GraphObjects.Add("</g>");
            }
        }

        /// <summary>
        /// Navigation shapes add nothing to the SVG.
        /// </summary>
        public void DrawNavShapes(BaseShape shape)
        {
            // do nothing
        }

        /// <summary>
        /// The XML declaration and DOCTYPE come first, then the svg element sized from the maxima
        /// plus the offsets. The elements follow with no separators between them.
        /// </summary>
        public string GetSVGPicture()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(GetHeaderTagsSvg());
            sb.Append(string.Format("<svg width=\"{0}px\" height=\"{1}px\" xmlns=\"http://www.w3.org/2000/svg\">", m_maxX + OffsetX, m_maxY + OffsetY));

            foreach (string item in m_GraphObjects)
            {
                sb.Append(item);
            }

            sb.Append(GetEndTagSvg());

            return sb.ToString();
        }
    }
}
