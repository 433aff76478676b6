/*
 * A scrollable, zoomable WinForms surface that converts between screen (client) coordinates and
 * document coordinates: screen = AutoScrollPosition + document × zoom, and document = (screen −
 * AutoScrollPosition) ÷ zoom. When Zoom changes, the scroll area is resized and the view scrolls
 * so the same document point stays at the centre. UpdateGraphics applies the same mapping to a
 * Graphics object, so drawing done in document coordinates lines up with DocumentX and DocumentY.
 * Mouse moves record the last pointer position in both coordinate systems.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NavigationVisualizer.Forms
{
    /// <summary>
    /// Displays Drawing elements
    /// </summary>
    public class DrawingCanvas : UserControl
    {
        private IContainer components = null;

        private float m_Zoom = 1;
        public float Zoom
        {
            get { return m_Zoom; }
            set 
            {
                // This is read before m_Zoom changes, because DocumentPoint divides by the current
                // zoom; after the change the same screen point would give a different document
                // point.
                Point centerOfCanvas = DocumentPoint(CenterOfCanvas);
                // The lower bound of 0.01 keeps UnZoomCoordinate from dividing by zero or a
                // negative zoom; at 0.01, a 5-pixel screen offset maps to 500 document units.
                if (value < 0.01)
                {
                    m_Zoom = 0.01f;
                }
                else
                {
                    m_Zoom = value;
                }
                // The scroll range must be enlarged before ScrollToPoint runs, so the new scroll
                // position can fit inside it.
                UpdateScrollMinSize();
                // Example at the default size of 516×417 with no scroll: the centre is (258,208).
                // When zoom goes from 1 to 2, that document point now appears on screen at
                // (516,416). Scrolling by (−258,−208) moves it back to the centre.
                ScrollToPoint(ScreenPoint(centerOfCanvas), CenterOfCanvas);
                Invalidate();
            }
        }


        private Point CenterOfCanvas
        {
            get { return new Point(Width / 2, Height / 2); }
        }

        public DrawingCanvas()
        {
            InitializeComponent();
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Moves the content so that whatever is under pointFrom ends up under pointTo. The
        /// returned amount is read back from AutoScrollPosition after the move, not taken from the
        /// requested displacement.
        /// </summary>
        public Point ScrollToPoint(Point pointFrom, Point pointTo)
        {
            // Calculate Displacement vector
            Point displacement = Point.Subtract(pointTo, (Size)pointFrom);
            // Calculate new position of autoScrollPosition
            Point newAutoScrollPosition = Point.Add(AutoScrollPosition, (Size)displacement);
            // Memorize actual AutoScrollPosition
            Point oldAutoScrollPosition = AutoScrollPosition;
            // Setting AutoScrollPosition to new Value
            SetDisplayRectLocation(newAutoScrollPosition.X, newAutoScrollPosition.Y);
            // Update ScrollBars
            AdjustFormScrollbars(true);
            // return relative scroll amount
            return Point.Subtract(AutoScrollPosition, (Size)oldAutoScrollPosition);
        }

        /// <summary>
        /// Outside the designer, no background is erased, so the paint code alone supplies
        /// everything on screen.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (DesignMode)
            {
                base.OnPaintBackground(e);
            }
            else
            {
                // Do stuff to increase performance =)
            }
        }

        private Point ScreenPoint(Point docuemntPoint)
        {
            return new Point(ScreenX(docuemntPoint.X), ScreenY(docuemntPoint.Y));
        }

        public Point DocumentPoint(Point screenPoint)
        {
            return new Point(DocumentX(screenPoint.X), DocumentY(screenPoint.Y));
        }

        /// <summary>
        /// AutoScrollPosition is zero or negative once the view scrolls. Example at zoom 2,
        /// scrolled 100 px right (X = −100): document x 80 gives screen −100 + 160 = 60, and
        /// DocumentX(60) gives (60 + 100) ÷ 2 = 80.
        /// </summary>
        private int ScreenX(int documentX)
        {
            return AutoScrollPosition.X + ZoomCoordinate(documentX);
        }

        private int ScreenY(int documentY)
        {
            return AutoScrollPosition.Y + ZoomCoordinate(documentY);
        }

        public int DocumentX(int absoluteX)
        {
            return UnZoomCoordinate(absoluteX - AutoScrollPosition.X);
        }

        /// <summary>
        /// The int cast truncates toward zero, so a round trip can lose part of a unit; at zoom 3,
        /// coordinate 10 becomes 3.
        /// </summary>
        public int UnZoomCoordinate(int coordinate)
        {
            return (int)(coordinate / m_Zoom);
        }

        private int ZoomCoordinate(int coordinate)
        {
            return (int)(coordinate * m_Zoom);
        }

        private int DocumentY(int absoluteY)
        {
            return UnZoomCoordinate(absoluteY - AutoScrollPosition.Y);
        }

        /// <summary>
        /// Returns the part of the document that is currently visible. When a scrollbar is shown,
        /// 20 px is subtracted for it: a horizontal bar reduces the height and a vertical bar
        /// reduces the width. At 516×417, zoom 1, no scroll and both bars shown, the result is
        /// (0,0,496,397).
        /// </summary>
        internal virtual Rectangle GetDocumentVisibleRectangle()
        {
            Point origin = new Point(0, 0);
            Point documentOrigin = DocumentPoint(origin);
            Size offset = new Size(20, 20);
            if (!HorizontalScroll.Visible)
            {
                offset.Height = 0;
            }
            if (!VerticalScroll.Visible)
            {
                offset.Width = 0;
            }
            Point documentOpposite = DocumentPoint(Point.Add(origin, Size.Subtract(Size, offset)));
            Size documentSize = (Size)Point.Subtract(documentOpposite, (Size)documentOrigin);
            return new Rectangle(documentOrigin.X, documentOrigin.Y, documentSize.Width, documentSize.Height);
        }

        /// <summary>
        /// The scroll area is the control's own size times the zoom, so at zoom 1 it exactly fills
        /// the control and at zoom 2 it is twice as wide and twice as tall.
        /// </summary>
        private void UpdateScrollMinSize()
        {
            AutoScrollMinSize = new Size((int)(Width * m_Zoom), (int)(Height * m_Zoom));
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DrawingCanvas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.DoubleBuffered = true;
            this.Name = "DrawingCanvas";
            this.Size = new System.Drawing.Size(516, 417);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DrawingCanvas_MouseMove);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.DrawingCanvas_Scroll);
            this.MouseHover += new EventHandler(DrawingCanvas_MouseHover);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// XPos and YPos hold the last pointer position in document coordinates; Last_XH and
        /// Last_YH hold it in client coordinates.
        /// </summary>
        private int m_XPos = 0;
        public int XPos { get { return m_XPos; } }

        private int m_YPos = 0;
        public int YPos { get { return m_YPos; } }

        private bool m_ActivateMouseHover = false;

        public bool ActiveHint
        {
            get { return m_ActivateMouseHover; }
            set { m_ActivateMouseHover = value; }
        }

        private void DrawingCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            m_XPos = DocumentX(e.X);
            m_YPos = DocumentY(e.Y);
            m_last_XH = e.X;
            m_last_YH = e.Y;
            // While hints are inactive, ResetMouseEventArgs re-arms hover tracking, so MouseHover
            // can fire again after the pointer next pauses.
            if (!m_ActivateMouseHover)
            {              
                ResetMouseEventArgs();
                m_ActivateMouseHover = false;
            }
        } 

        private int m_last_XH = 0;
        public int Last_XH { get { return m_last_XH; } }

        private int m_last_YH = 0;
        public int Last_YH { get { return m_last_YH; } }        

        /// <summary>
        /// Item positions on screen depend on AutoScrollPosition, so every scroll forces a full
        /// repaint.
        /// </summary>
        private void DrawingCanvas_Scroll(object sender, ScrollEventArgs e)
        {
            Invalidate();
        }

        internal void UpdateGraphics(ref Graphics graphics)
        {           
            // With the default prepend order, points are scaled first and then translated, giving
            // AutoScrollPosition + p × zoom, the same as ScreenPoint. If the order were reversed,
            // the scroll offset would also be multiplied by the zoom.
            graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            graphics.ScaleTransform(m_Zoom, m_Zoom);
        }

        internal Point GetRealPosition(Point pt)
        {
            return new Point(DocumentX(pt.X), DocumentY(pt.Y));
        }

        /// <summary>
        /// Wheel scrolling in the base class changes AutoScrollPosition, so the surface is
        /// repainted.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Invalidate();
        }

        private void DrawingCanvas_MouseHover(object sender, EventArgs e)
        {
        }
    }
}
