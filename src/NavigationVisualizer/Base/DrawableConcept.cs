/*
 * Draws a concept node as a rounded box centred on a connection point: a header with the concept's
 * ID, a body with object and attribute counts and, for fuzzy concepts, a lower section with crisp
 * counts. Each of the three Draw overrides first measures the texts on the given Graphics to size
 * the box. It then rebuilds the rectangle around the connection point, paints the frame and writes
 * the text at offsets taken from the measured heights. The rectangle cached in m_Rect is shared by
 * drawing, hit testing and moving, so it follows every change of connection point or measured
 * size.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace NavigationVisualizer.Base
{
    /// <summary>
    /// Kreslitelný koncept
    /// </summary>
    public class DrawableConcept : DrawableObject
    {
        private Color m_NormalFillColor = SystemColors.Window;
        private Color m_SelectedFillColor = SystemColors.Info;

        /// <summary>
        /// Box size in pixels. Both stay 0 until SetRectangleMaxSize runs inside a Draw call, so
        /// any rectangle built before the first paint is zero-sized and sits on the connection
        /// point.
        /// </summary>
        private int m_Width = 0;
        private int m_Height = 0;

        /// <summary>
        /// Padding constant. It is added to the widest text for the box width and to the text
        /// heights for non-fuzzy boxes, and it is the vertical offset of the header and body text
        /// from the top.
        /// </summary>
        private const int coWidth = 10;
        /// <summary>
        /// Corner radius for every rounded rectangle; text also starts coRadius + 1 pixels in from
        /// the left edge.
        /// </summary>
        private const int coRadius = 4;

        /// <summary>
        /// Measured text heights for the ID line, the crisp counts block and the counts block.
        /// Drawing uses the header and extended heights to place the inner frame, the separator and
        /// the crisp text.
        /// </summary>
        private int m_HeaderHeight = 0;
        private int m_ExtendedHeight = 0;
        private int m_DetailHeight = 0;


        /// <summary>
        /// The header font is fixed; the body font comes from the constructor arguments.
        /// </summary>
        private string m_HeaderFontName = "Arial";
        private int m_HeaderFontSize = 8;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DrawableConcept()
            : base()
        {
            // Pen widths and state colours kept by the base class for this node type.
            m_PenWidth = 1;
            m_SelectedPenWidth = 2;
            m_ColorSelected = Color.Blue;
            m_ColorHighlighted = Color.Pink;
        }

        /// <summary>
        /// Konstruktor s parametry
        /// </summary>
        public DrawableConcept(object objektKonceptu, Point bodPripojeni, string fontName, int fontSize)
            : this()
        {
            m_StoredObject = objektKonceptu;
            // Assigned through the property so m_Rect is rebuilt. Sizes are still 0 here, so the
            // box gets its real size only at the first paint.
            ConnectionPoint = bodPripojeni;
            m_FontSize = fontSize;
            m_FontName = fontName;
        }

        /// <summary>
        /// Bod pripojeni uzlu
        /// </summary>
        public Point ConnectionPoint
        {
            get
            {
                return m_ConnectionPoint;
            }
            set
            {
                m_ConnectionPoint = value;
                // Every move re-centres m_Rect on the new point, using the width and height from
                // the last measurement.
                SetupRectangleOfObject();
            }
        }
        private Point m_ConnectionPoint;

        private Rectangle RectangleOfObject
        {
            get
            {
                // The rectangle is built here only while its X, Y and Width and the measured
                // m_Height are all zero; otherwise the cached rectangle is returned as is.
                if (m_Rect.X == 0 && m_Rect.Y == 0 && m_Rect.Width == 0 && m_Height == 0)
                    m_Rect = new Rectangle(m_ConnectionPoint.X - m_Width / 2,
                        m_ConnectionPoint.Y - m_Height / 2, m_Width, m_Height);
                return m_Rect;
            }
        }

        private Rectangle m_Rect;

        /// <summary>
        /// Centres an m_Width by m_Height rectangle on the connection point. Integer halving drops
        /// the odd pixel: width 101 at X 200 gives Left 150 and Right 251.
        /// </summary>
        private void SetupRectangleOfObject()
        {
            m_Rect = new Rectangle(m_ConnectionPoint.X - m_Width / 2,
                        m_ConnectionPoint.Y - m_Height / 2, m_Width, m_Height);
        }

        private string m_FontName;
        private int m_FontSize;

        /// <summary>
        /// Builds one closed figure from four quarter arcs, one per corner; GraphicsPath joins
        /// consecutive arcs with straight edges. A radius of 0 or less gives a plain rectangle
        /// instead.
        /// </summary>
        private GraphicsPath GetRoundedRect(RectangleF baseRect, Single radius)
        {
            if (radius <= 0.0F)
            {
                GraphicsPath mPath = new GraphicsPath();
                mPath.AddRectangle(baseRect);
                mPath.CloseFigure();
                return mPath;
            }

            // Diameter is twice the radius. 
            float diameter = radius * 2.0F;
            SizeF sizeF = new SizeF(diameter, diameter);
            // The arc box is a diameter-sized square that starts at the top-left corner and is
            // moved to each corner in turn, so radius 4 uses an 8 by 8 box.
            RectangleF arc = new RectangleF(baseRect.Location, sizeF);

            GraphicsPath path = new GraphicsPath();
            // Top Left
            path.AddArc(arc, 180, 90);

            // Top Right
            arc.X = baseRect.Right - diameter;
            // Angles are in degrees, measured clockwise from the positive x axis: 180 to 270 is
            // the top-left corner, 270 to 360 the top-right, and so on around the box.
            path.AddArc(arc, 270, 90);

            // Bottom Right
            arc.Y = baseRect.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            // Bottom Left
            arc.X = baseRect.Left;
            path.AddArc(arc, 90, 90);

            // Closing the figure adds the left edge from the end of the last arc back to the start
            // of the first.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Converts the integer arguments to float and hands them to the float overload.
        /// </summary>
        public void FillRoundRectangle(System.Drawing.Brush brush, int x, int y, int width, int height, int radius, Graphics canvas)
        {
            float x_ = Convert.ToSingle(x);
            float y_ = Convert.ToSingle(y);
            float width_ = Convert.ToSingle(width);
            float height_ = Convert.ToSingle(height);
            float radius_ = Convert.ToSingle(radius);
            FillRoundRectangle(brush, x_, y_, width_, height_, radius_, canvas);

        }
        /// <summary>
        /// A new path is built on every call and filled with the caller's brush.
        /// </summary>
        public void FillRoundRectangle(System.Drawing.Brush brush, float x, float y, float width, float height, float radius, Graphics canvas)
        {
            // Create a new rectangle based on the input coordinates and dimensions
            RectangleF baseRect = new RectangleF(x, y, width, height);

            // Retrieve a path for the outline of the rounded rectangle
            GraphicsPath path = GetRoundedRect(baseRect, radius);

            // Fill the rounded rectangle using the passed in brush
            canvas.FillPath(brush, path);

        }

        /// <summary>
        /// Converts the integer arguments to float and hands them to the float overload.
        /// </summary>
        public void DrawRoundRectangle(System.Drawing.Pen pen, int x, int y, int width, int height, int radius, Graphics canvas)
        {
            float x_ = Convert.ToSingle(x);
            float y_ = Convert.ToSingle(y);
            float width_ = Convert.ToSingle(width);
            float height_ = Convert.ToSingle(height);
            float radius_ = Convert.ToSingle(radius);
            DrawRoundRectangle(pen, x_, y_, width_, height_, radius_, canvas);

        }
        public void DrawRoundRectangle(System.Drawing.Pen pen, float x, float y, float width, float height, float radius, Graphics canvas)
        {
            // Create a new rectangle based on the input coordinates and dimensions
            RectangleF baseRect = new RectangleF(x, y, width, height);

            // Retrieve a path for the outline of the rounded rectangle
            GraphicsPath path = GetRoundedRect(baseRect, radius);

            // Draw the rounded rectangle using the passed in pen
            canvas.DrawPath(pen, path);

        }

        /// <summary>
        /// Measures the three text blocks on the target Graphics and sizes the box from them, so
        /// the size follows the surface that is drawing. The height adds 18 pixels for fuzzy
        /// concepts, which leaves room for the separator, and coWidth for all others.
        /// </summary>
        private void SetRectangleMaxSize(Graphics canvas)
        {
            Font fontHead = new Font(this.m_HeaderFontName, this.m_HeaderFontSize, FontStyle.Bold);
            StringFormat smf = new StringFormat();
            smf.LineAlignment = StringAlignment.Near;
            SizeF size = canvas.MeasureString(this.ConceptIDText, fontHead);
            m_HeaderHeight = (int)size.Height;

            Font fontRow = new Font(m_FontName, m_FontSize);
            SizeF sizeRow = canvas.MeasureString(this.GetConceptInfo, fontRow);
            m_DetailHeight = (int)sizeRow.Height;

            SizeF sizeFuzzy = canvas.MeasureString(this.GetFuzzyConceptInfo, fontRow);
            m_ExtendedHeight = (int)sizeFuzzy.Height;

            // Example: a header of 90 by 14, counts 28 high, and crisp text of 120 by 28 give
            // height 14 + 28 + 28 + 18 = 88 and width 120 + 10 = 130. Casting to int truncates the
            // fractions.
            m_Height = (int)(size.Height + sizeRow.Height + sizeFuzzy.Height + (this.IsFuzzy ? 18 : DrawableConcept.coWidth));
            m_Width = (int)(Math.Max(Math.Max(size.Width, sizeRow.Width), sizeFuzzy.Width) + DrawableConcept.coWidth);
        }

        private bool IsFuzzy
        {
            get
            {
                // Switches on the extra spacing, the separator line and the crisp text.
                return this.m_StoredObject is LANRERIA.Navigation.BaseClass.FuzzyConcept;
            }
        }

        private string ConceptIDText
        {
            get
            {
                // FuzzyConcept is tested before Concept, so it takes precedence. Any other stored
                // object, or null, gives the plain header "Concept".
                if (this.m_StoredObject is LANRERIA.Navigation.BaseClass.FuzzyConcept)
                {
                    return string.Format("Fuzzy concept (ID: {0} )", (this.m_StoredObject as LANRERIA.Navigation.BaseClass.FuzzyConcept).OID);
                }
                else if (this.m_StoredObject is LANRERIA.Navigation.BaseClass.Concept)
                {
                    return string.Format("Concept (ID: {0} )", (this.m_StoredObject as LANRERIA.Navigation.BaseClass.Concept).OID);
                }
                else
                    return "Concept";
            }
        }

        private string GetConceptInfo
        {
            get
            {
                // Produces two lines, object count and attribute count, read through a Concept
                // cast. A null stored object gives an empty string.
                if (this.m_StoredObject != null)
                    return string.Format("Objects: {0}\nAttributes: {1}",
                        (this.m_StoredObject as LANRERIA.Navigation.BaseClass.Concept).ObjectsCount, 
                        (this.m_StoredObject as LANRERIA.Navigation.BaseClass.Concept).AttributesCount);
                return string.Empty;
            }
        }

        private string GetFuzzyConceptInfo
        {
            get
            {
                // Produces two lines of crisp counts, for fuzzy concepts only. Otherwise it is
                // empty, and SetRectangleMaxSize still measures that empty text.
                if ((this.m_StoredObject != null) && (this.m_StoredObject is LANRERIA.Navigation.BaseClass.FuzzyConcept))
                    return string.Format("Crisply objects: {0}\nCrisply attributes: {1}",
                        (this.m_StoredObject as LANRERIA.Navigation.BaseClass.FuzzyConcept).CrisplyObjectsCount,
                        (this.m_StoredObject as LANRERIA.Navigation.BaseClass.FuzzyConcept).CrisplyAttributesCount);

                return string.Empty;
            }
        }

        /// <summary>
        /// Fills the outer box, then the body under the header when a body brush is given, then
        /// outlines both. Fills come before outlines so they don't cover the strokes.
        /// </summary>
        private void DrawConceptFrame(Brush brushB, Brush brushF, Pen penB, Pen penF, Graphics canvas)
        {
            FillRoundRectangle(brushB,
                m_Rect.X,
                    m_Rect.Y,
                    m_Rect.Width,
                    m_Rect.Height, coRadius, canvas);

            // The body starts 6 pixels below the measured header: Y 100 and header 14 give a body
            // from 120 down to the bottom.
            int heightfrom = this.m_HeaderHeight + this.m_Rect.Y + 6;

            if (brushF != null)
            FillRoundRectangle(brushF,
                m_Rect.X,
                    heightfrom,
                    m_Rect.Width,
                    m_Rect.Height - this.m_HeaderHeight - 6, coRadius, canvas);

            DrawRoundRectangle(penB,
                m_Rect.X,
                m_Rect.Y,
                m_Rect.Width,
                m_Rect.Height, coRadius, canvas);

            DrawRoundRectangle(penF,
                m_Rect.X,
                heightfrom,
                m_Rect.Width,
                m_Rect.Height - this.m_HeaderHeight - 6, coRadius, canvas);

            // The separator sits the crisp text's height plus 8 pixels above the bottom. The crisp
            // text is drawn at that height plus 3, so it begins 5 pixels below the line.
            if (this.IsFuzzy)
            {
                int y0 = this.m_Rect.Bottom - 8 - this.m_ExtendedHeight;
                canvas.DrawLine(penF, this.m_Rect.X, y0, this.m_Rect.Right, y0);
            }
        }

        /// <summary>
        /// Normal state: inactive-caption header, info-coloured body (control-dark when the concept
        /// is hidden), and 1-pixel black outlines.
        /// </summary>
        protected override void DrawNormal(Graphics graphics)
        {
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            // Sizes must be measured first because the rectangle is built from them;
            // DrawConceptFrame then reads m_Rect and m_HeaderHeight directly.
            this.SetRectangleMaxSize(graphics);
            this.SetupRectangleOfObject();

            Pen penB = new Pen(Color.Black, 1);
            Pen penF = new Pen(Color.Black, 1);
            Brush brushB = new SolidBrush(SystemColors.InactiveCaption);
            Brush brushF = null;

            // The body brush stays null when the stored object is not a Concept, and
            // DrawConceptFrame then skips the body fill.
            if (this.StoredObject as LANRERIA.Navigation.BaseClass.Concept != null)
                if (!(this.StoredObject as LANRERIA.Navigation.BaseClass.Concept).Hidden)
                    brushF = new SolidBrush(SystemColors.Info);
                else
                    brushF = new SolidBrush(SystemColors.ControlDark);

            this.DrawConceptFrame(brushB, brushF, penB, penF, graphics);

             //Write donw Concept ID
            Font fontHead = new Font(this.m_HeaderFontName, this.m_HeaderFontSize, FontStyle.Bold);
            StringFormat smf = new StringFormat();
            // With Center line alignment the header line is centred vertically on Rect.Y +
            // coWidth.
            smf.LineAlignment = StringAlignment.Center;
            graphics.DrawString(this.ConceptIDText,
                fontHead, System.Drawing.SystemBrushes.InactiveCaptionText,
                        this.m_Rect.X + DrawableConcept.coRadius+1,
                        this.m_Rect.Y + DrawableConcept.coWidth,
                        smf);

            Font fontRow = new Font(m_FontName, m_FontSize);
            // The same format object is reused with Near alignment, so the body text's top starts
            // coWidth plus the header height below the box top.
            smf.LineAlignment = StringAlignment.Near;

            graphics.DrawString(this.GetConceptInfo,
                fontRow,
                SystemBrushes.ControlText,
                    this.m_Rect.X + DrawableConcept.coRadius + 1,
                    this.m_Rect.Y + DrawableConcept.coWidth + this.m_HeaderHeight,
                    smf);

            if (this.IsFuzzy)
            {
                graphics.DrawString(this.GetFuzzyConceptInfo,
                    fontRow,
                    SystemBrushes.ControlText,
                        this.m_Rect.X + DrawableConcept.coRadius + 1,
                        this.m_Rect.Bottom - 3 - this.m_ExtendedHeight,
                        smf);
            }
        }

        /// <summary>
        /// Same layout as DrawNormal. Only the colours differ: an active-caption header and
        /// InfoText body text.
        /// </summary>
        protected override void DrawHighlighted(Graphics graphics)
        {
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.SetRectangleMaxSize(graphics);
            this.SetupRectangleOfObject();

            Pen penB = new Pen(Color.Black, 1);
            Pen penF = new Pen(Color.Black, 1);
            Brush brushB = new SolidBrush(SystemColors.ActiveCaption);
            Brush brushF = null;
            
            if (this.StoredObject as LANRERIA.Navigation.BaseClass.Concept != null)
                if (!(this.StoredObject as LANRERIA.Navigation.BaseClass.Concept).Hidden)
                    brushF = new SolidBrush(SystemColors.Info);
                else
                    brushF = new SolidBrush(SystemColors.ControlDark);

            this.DrawConceptFrame(brushB, brushF, penB, penF, graphics);

            //Write donw Concept ID
            Font fontHead = new Font(this.m_HeaderFontName, this.m_HeaderFontSize, FontStyle.Bold);
            StringFormat smf = new StringFormat();
            smf.LineAlignment = StringAlignment.Center;
            graphics.DrawString(this.ConceptIDText,
                fontHead, System.Drawing.SystemBrushes.ActiveCaptionText,
                        this.m_Rect.X + DrawableConcept.coRadius + 1,
                        this.m_Rect.Y + DrawableConcept.coWidth,
                        smf);

            Font fontRow = new Font(this.m_FontName, this.m_FontSize);
            smf.LineAlignment = StringAlignment.Near;

            graphics.DrawString(this.GetConceptInfo,
                fontRow,
                SystemBrushes.InfoText,
                this.m_Rect.X + DrawableConcept.coRadius + 1,
                this.m_Rect.Y + DrawableConcept.coWidth + this.m_HeaderHeight,
                    smf);
            
            if (this.IsFuzzy)
            {
                graphics.DrawString(this.GetFuzzyConceptInfo,
                fontRow,
                SystemBrushes.InfoText,
                    this.m_Rect.X + DrawableConcept.coRadius + 1,
                    this.m_Rect.Bottom - 3 - this.m_ExtendedHeight,
                        smf);
            }
        }

        /// <summary>
        /// Same layout again, with 2-pixel red outlines, a window-coloured body for visible
        /// concepts and WindowText body text.
        /// </summary>
        protected override void DrawSelected(Graphics graphics)
        {
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.SetRectangleMaxSize(graphics);
            this.SetupRectangleOfObject();

            Pen penB = new Pen(Color.Red, 2);
            Pen penF = new Pen(Color.Red, 2);
            Brush brushB = new SolidBrush(SystemColors.ActiveCaption);
            Brush brushF = null;

            if (this.StoredObject as LANRERIA.Navigation.BaseClass.Concept != null)
                if (!(this.StoredObject as LANRERIA.Navigation.BaseClass.Concept).Hidden)
                    brushF = new SolidBrush(SystemColors.Window);
                else
                    brushF = new SolidBrush(System.Drawing.SystemColors.ControlDark);

            this.DrawConceptFrame(brushB, brushF, penB, penF, graphics);
            
            //Write donw Concept ID
            Font fontHead = new Font(this.m_HeaderFontName, this.m_HeaderFontSize, FontStyle.Bold);
            StringFormat smf = new StringFormat();
            smf.LineAlignment = StringAlignment.Center;
            graphics.DrawString(this.ConceptIDText,
                fontHead, System.Drawing.SystemBrushes.ActiveCaptionText,
                        this.m_Rect.X + DrawableConcept.coRadius + 1,
                        this.m_Rect.Y + DrawableConcept.coWidth,
                        smf);

            Font fontRow = new Font(m_FontName, m_FontSize);
            smf.LineAlignment = StringAlignment.Near;

            graphics.DrawString(this.GetConceptInfo,
                fontRow,
                SystemBrushes.WindowText,
                    this.m_Rect.X + DrawableConcept.coRadius + 1,
                    this.m_Rect.Y + DrawableConcept.coWidth + this.m_HeaderHeight,
                    smf);

            if (this.IsFuzzy)
            {
                graphics.DrawString(this.GetFuzzyConceptInfo,
                    fontRow,
                    SystemBrushes.WindowText,
                        this.m_Rect.X + DrawableConcept.coRadius + 1,
                        this.m_Rect.Bottom - 3 - this.m_ExtendedHeight,
                        smf);
            }
        }

        public override string ObjectInfo()
        {
            // A non-empty Description from the base class wins. Otherwise the stored concept's
            // description is used, with the crisp info on a new line for fuzzy concepts. With
            // nothing stored the result is empty.
            if (Description != string.Empty)
                return Description;
            else if (m_StoredObject != null)
            {
                string info = (this.m_StoredObject as LANRERIA.Navigation.BaseClass.Concept).Description;
                if (this.m_StoredObject is LANRERIA.Navigation.BaseClass.FuzzyConcept)
                    info += "\n" + (this.m_StoredObject as LANRERIA.Navigation.BaseClass.FuzzyConcept).CrisplyInfo;
                return info;
            }
            return string.Empty;
        }

        public override bool HitTest(Point point)
        {
            // Tests against the rectangle from the last paint or move. Rectangle.Contains leaves
            // out the right and bottom edge pixels.
            Rectangle r = this.RectangleOfObject;
            bool isDone = r.Contains(point);
            return isDone;
        }

        public override void MoveHandleTo(Point point)
        {
            // Dragging moves the centre; the ConnectionPoint setter re-centres m_Rect to match.
            ConnectionPoint = point;
        }
    }
}
