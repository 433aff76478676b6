/*
 * Displays and edits a graph of nodes, lines and notes drawn from a concept lattice, with
 * scrolling and zoom. Mouse handlers map control coordinates to document coordinates by undoing
 * scroll and zoom. They then hit-test the graph and pass the event to a ShapesSelection, whose
 * change events are raised again as SelectionChanged. Painting applies the same scroll and zoom
 * through a graphics transform. A one-second timer, restarted on every mouse move, reports the
 * concept under a resting pointer or adds a marker for an off-screen line end. LayoutDiagram turns
 * the Context's concepts and successor links into positioned nodes and lines through
 * DiagramWrapper, so a Context must be set, through InitializeWithContext, before layout or intent
 * navigation.
 */
namespace LatticeGraphControls
{
    using System.Windows.Forms;   

    using System;
    using System.Linq;
    using System.ComponentModel;
    using ConceptualAnalysisClasses;
    using System.Drawing;

    using System.Collections.Generic;
    using System.Collections;

    public class LatticeGraph : System.Windows.Forms.UserControl
    {
        #region private fields

        /// <summary>
        /// Modifier flag passed to every selection.Act call; set by any KeyDown and cleared by any
        /// KeyUp.
        /// </summary>
        private bool ctrlKey = false;
        private System.Drawing.Point draggingShapeOriginalLocation;
        private System.Drawing.Point draggingStartedFromLocation;
        /// <summary>
        /// The model being drawn and edited; InitializeWithContext, LoadGraph and the Graph setter
        /// replace it as a whole, and Configuration reads through to it.
        /// </summary>
        private Graph graph;
        /// <summary>
        /// Document coordinates of the last mouse press of any button; the default position for new
        /// notes.
        /// </summary>
        private System.Drawing.Point lastClickPosition;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addNoteHereToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateConceptDescriptionsToolStripMenuItem;
        private MyToolTip toolTip1;
        /// <summary>
        /// Document coordinates of the pointer at the last move; the navigation marker is placed
        /// here.
        /// </summary>
        private System.Drawing.Point lastHoveredLocation;
        /// <summary>
        /// Hover timer (1000 ms interval set in InitializeComponent) whose Tag holds the shape that
        /// was under the pointer at the last move.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private ToolStripMenuItem pmmiDeleteSelectedObject;
        private ToolStripMenuItem pmmiCreateLine;
        private ToolStripSeparator toolStripSeparator1;
        private ShapesSelection selection;
        /// <summary>
        /// Scale factor used by every coordinate conversion; 1 means no zoom, and the Zoom setter
        /// refuses values below 0.005.
        /// </summary>
        protected float zoom;
        private System.ComponentModel.IContainer components;

        event System.EventHandler selectionChangedHandler;
        /// <summary>
        /// The accessors combine and remove delegates on the private field, so raising code tests
        /// that field for null and calls it directly.
        /// </summary>
        public event System.EventHandler SelectionChanged
        {
            add
            {
                selectionChangedHandler = (System.EventHandler)System.Delegate.Combine(selectionChangedHandler, value);
            }
            remove
            {
                selectionChangedHandler = (System.EventHandler)System.Delegate.Remove(selectionChangedHandler, value);
            }
        }

        event System.EventHandler showConceptInfoHandler;
        /// <summary>
        /// Raised by OnShowConceptInfo with the Concept itself as sender and empty event args.
        /// </summary>
        public event System.EventHandler ShowConceptInfo
        {
            add
            {
                showConceptInfoHandler = (System.EventHandler)System.Delegate.Combine(showConceptInfoHandler, value);
            }
            remove
            {
                showConceptInfoHandler = (System.EventHandler)System.Delegate.Remove(showConceptInfoHandler, value);
            }
        }
        #endregion
    
        #region Select

        /// <summary>
        /// Each Select method clears the selection, marks every matching shape Selected and adds
        /// it, then sets the state to MoreThanTwoSelected whatever the count (also for zero or one
        /// shape), raises SelectionChanged with the shape array and repaints.
        /// </summary>
        public void SelectAllLines()
        {
            selection.ClearShapes();
            foreach (BaseShape shape in graph.Lines)
            {
                shape.State = ShapeState.Selected;
                selection.Shapes.Add(shape);
            }
            selection.state = SelectionStates.MoreThanTwoSelected;
            OnSelectionChanged(selection.GetShapesArray());
            inv();
        }

        public void SelectAllNotes()
        {
            selection.ClearShapes();
            BaseShapesCollection allNotes = graph.GetAllNotes();
            foreach (BaseShape shape in allNotes)
            {
                shape.State = ShapeState.Selected;
                selection.Shapes.Add(shape);
            }
            selection.state = SelectionStates.MoreThanTwoSelected;
            OnSelectionChanged(selection.GetShapesArray());
            inv();
        }

        public void SelectAllConceptNodes()
        {
            selection.ClearShapes();
            foreach (BaseShape shape in graph.Nodes)
            {
                // The cast requires every entry of graph.Nodes to be a BaseNode; nodes without a
                // Concept, such as hidden layout nodes, are left out.
                if (((BaseNode)shape).Concept != null)
                {
                    shape.State = ShapeState.Selected;
                    selection.Shapes.Add(shape);
                }
            }
            selection.state = SelectionStates.MoreThanTwoSelected;
            OnSelectionChanged(selection.GetShapesArray());
            inv();
        }

        public void SelectAllNodes()
        {
            selection.ClearShapes();
            foreach (BaseShape shape in graph.Nodes)
            {
                shape.State = ShapeState.Selected;
                selection.Shapes.Add(shape);
            }
            selection.state = SelectionStates.MoreThanTwoSelected;
            OnSelectionChanged(selection.GetShapesArray());
            inv();
        }

        public void SelectAll()
        {
            selection.ClearShapes();
            // Uses graph.Shapes, so nodes, lines and notes are all included.
            foreach (BaseShape shape in graph.Shapes)
            {
                shape.State = ShapeState.Selected;
                selection.Shapes.Add(shape);
            }
            selection.state = SelectionStates.MoreThanTwoSelected;
            OnSelectionChanged(selection.GetShapesArray());
            inv();
        }
        #endregion

        #region Public Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ShapesSelection Selection { get { return selection; } }
     
        /// <summary>
        /// Reads and writes the current graph's configuration, so replacing the graph also changes
        /// what this returns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LatticeGraphConfiguration Configuration
        {
            get
            {
                return graph.Configuration;
            }

            set
            {
                graph.Configuration = value;
            }
        }

        /// <summary>
        /// Replaces the current graph with an empty one bound to the context; it does not lay out
        /// the lattice, so LayoutDiagram has to be called afterwards to get nodes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public void InitializeWithContext(Context context)
        {
            // A null context fails here with a NullReferenceException before the explicit check on
            // Concepts.
            if (context.Concepts == null)
            {
                throw new Exception("You have to pass in Context with initialized Concepts collection");
            }
            // The old configuration is read before the old graph is disposed, so settings such as
            // snap and default shapes carry over.
            LatticeGraphConfiguration oldConfiguration = null;
            if (this.Graph != null)
            {
                oldConfiguration = this.Graph.Configuration;
                this.Graph.Dispose();
            }
            this.Graph = new Graph();
            // A new Graph is created; it keeps the control's configuration and canvas, as the
            // constructor sets them.
            if (oldConfiguration != null)
            {
                this.Graph.Configuration = oldConfiguration;
            }
            this.Graph.Canvas = this;
            // Context is set last, after Canvas; LayoutDiagram and ScroolToIntent read it from the
            // graph.
            this.Graph.Context = context;
        }
        #endregion
        
        #region ctor

        public LatticeGraph()
        {
            // Fields are set before InitializeComponent; the conversions and hit tests used by the
            // handlers wired there read zoom, graph and selection.
            draggingShapeOriginalLocation = System.Drawing.Point.Empty;
            draggingStartedFromLocation = System.Drawing.Point.Empty;
            graph = new Graph();
            lastClickPosition = System.Drawing.Point.Empty;
            lastHoveredLocation = System.Drawing.Point.Empty;
            selection = new ShapesSelection();
            zoom = 1;
            
            InitializeComponent();
            // Double buffering and painting only in WM_PAINT avoid flicker on the frequent full
            // invalidations done by inv().
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            
            // Configuration must exist before the next lines, because the Configuration property
            // reads graph.Configuration.
            graph.Configuration = new LatticeGraphConfiguration();
            // PathNodeAdded puts nodes created by the selection into the graph; the other three
            // events are all forwarded as SelectionChanged.
            selection.PathNodeAdded += new ShapesSelection.SelectionEventHandler(this.selection_PathNodeAdded);
            selection.ShapeAddedToSelection += new ShapesSelection.SelectionEventHandler(this.selection_SelectionChanged);
            selection.ShapeRemovedFromSelection += new ShapesSelection.SelectionEventHandler(this.selection_SelectionChanged);
            selection.ShapesCleared += new ShapesSelection.SelectionEventHandler(this.selection_SelectionChanged);
            // The subscription is on the configuration object present now; LoadConfiguration or
            // the Configuration setter put in another object without subscribing to it here.
            Configuration.ParametersChanged += new LatticeGraphConfiguration.ConfigChangedEventHandler(Configuration_ParametersChanged);
            
            graph.Canvas = this;
            // Copies the initial snap step; later changes arrive through
            // Configuration_ParametersChanged.
            selection.Snap = Configuration.Snap;
            // timer1 is created in InitializeComponent, so its Tick can only be wired after that
            // call.
            timer1.Tick += new System.EventHandler(this.timer1_Tick);
        }

        /// <summary>
        /// components owns the context menu, timer and tooltip; the graph is disposed separately
        /// because it is not in that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (graph != null)
                {
                    graph.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the context menu (create line, add note, a hidden "update descriptions" item,
        /// separator, delete), the hover timer and the tooltip, and wires the control's mouse, key
        /// and scroll events. The menu is shown by hand from MouseDown rather than through the
        /// ContextMenuStrip property.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LatticeGraphControls.LatticeGraph));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addNoteHereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateConceptDescriptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pmmiDeleteSelectedObject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new LatticeGraphControls.MyToolTip(this.components);
            this.pmmiCreateLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmmiCreateLine,
            this.addNoteHereToolStripMenuItem,
            this.updateConceptDescriptionsToolStripMenuItem,
            this.toolStripSeparator1,
            this.pmmiDeleteSelectedObject});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(239, 120);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // addNoteHereToolStripMenuItem
            // 
            this.addNoteHereToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addNoteHereToolStripMenuItem.Image")));
            this.addNoteHereToolStripMenuItem.Name = "addNoteHereToolStripMenuItem";
            this.addNoteHereToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.addNoteHereToolStripMenuItem.Text = "Add note at mouse position";
            this.addNoteHereToolStripMenuItem.Click += new System.EventHandler(this.addNoteHereToolStripMenuItem_Click);
            // 
            // updateConceptDescriptionsToolStripMenuItem
            // 
            this.updateConceptDescriptionsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("updateConceptDescriptionsToolStripMenuItem.Image")));
            this.updateConceptDescriptionsToolStripMenuItem.Name = "updateConceptDescriptionsToolStripMenuItem";
            this.updateConceptDescriptionsToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.updateConceptDescriptionsToolStripMenuItem.Text = "Update Concept Descriptions";
            this.updateConceptDescriptionsToolStripMenuItem.Visible = false;
            this.updateConceptDescriptionsToolStripMenuItem.Click += new System.EventHandler(this.updateConceptDescriptionsToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            // 
            // pmmiDeleteSelectedObject
            // 
            this.pmmiDeleteSelectedObject.Image = ((System.Drawing.Image)(resources.GetObject("pmmiDeleteSelectedObject.Image")));
            this.pmmiDeleteSelectedObject.Name = "pmmiDeleteSelectedObject";
            this.pmmiDeleteSelectedObject.Size = new System.Drawing.Size(238, 22);
            this.pmmiDeleteSelectedObject.Text = "Delete selected object";
            this.pmmiDeleteSelectedObject.ToolTipText = "Delete selected note or line";
            this.pmmiDeleteSelectedObject.Click += new System.EventHandler(this.pmmiDeleteSelectedObject_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.BackColor = System.Drawing.Color.NavajoWhite;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "ConceptInformation";
            // 
            // pmmiCreateLine
            // 
            this.pmmiCreateLine.Image = ((System.Drawing.Image)(resources.GetObject("pmmiCreateLine.Image")));
            this.pmmiCreateLine.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.pmmiCreateLine.Name = "pmmiCreateLine";
            this.pmmiCreateLine.Size = new System.Drawing.Size(238, 22);
            this.pmmiCreateLine.Text = "Create line between 2 concepts";
            this.pmmiCreateLine.Click += new System.EventHandler(this.pmmiCreateLine_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(235, 6);
            // 
            // LatticeGraph
            // 
            this.DoubleBuffered = true;
            this.Name = "LatticeGraph";
            this.Size = new System.Drawing.Size(731, 530);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.LatticeGraph_Scroll);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LatticeGraph_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LatticeGraph_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LatticeGraph_MouseUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LatticeGraph_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Draw

        /// <summary>
        /// prepares the scrollbar display position for drawing.
        /// </summary>
        /// <param name="graphics">context through which we are drawing</param>
        private void UpdateGraphics(ref System.Drawing.Graphics graphics)
        {
            // Translation comes before scaling, so a document point p is drawn at scroll + p *
            // zoom, the same formula as ScreenX/ScreenY; for example zoom 2 and
            // AutoScrollPosition.X -100 put document x 80 at screen x 60.
            graphics.TranslateTransform((float)this.AutoScrollPosition.X, (float)this.AutoScrollPosition.Y);
            graphics.ScaleTransform(Zoom, Zoom);
            graphics.SmoothingMode = this.Configuration.SmoothingMode;
        }

        /// <summary>
        /// Only shapes that fall in the visible document rectangle are drawn, and child shapes are
        /// not drawn on their own.
        /// </summary>
        public void Paint(System.Drawing.Graphics g)
        {
            this.UpdateGraphics(ref g);
            System.Drawing.Rectangle visibleRect = GetDocumentVisibleRectangle();
            graph.Draw(g, ChildrenShapesDrawingMode.DoNotDrawChildren, visibleRect);
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            Paint(pe.Graphics);
        }
        #endregion//==============================================

        #region events subscription and events

        private void Configuration_ParametersChanged(LatticeGraphConfiguration configuration,
            string whatChanged, object changedObject)
        {
            // Only the "snap" key is handled, and its changedObject must be a Point or the cast
            // throws; other keys are ignored here.
            switch (whatChanged)
            {
                case "snap":
                    selection.Snap = (System.Drawing.Point)changedObject;
                    break;
            }
        }
        private void selection_PathNodeAdded(object sender, SelectionEventArgs e)
        {
            // The shape in the event must be a BaseNode, or the cast throws.
            graph.AddNode((BaseNode)e.Shape);
        }
        #endregion

        #region Graph properties

        /// <summary>
        /// scale factor by which we're zooming the graph.
        /// Number>1 - zoom in, <1 - zoom out
        /// </summary>
        public float Zoom
        {
            get
            {
                return zoom;
            }

            set
            {
                // do not allow to zoom out too much
                if (value < 0.005) return;

                // The document point under the control's centre is remembered so that it stays at
                // the centre after the scale changes.
                System.Drawing.Point oldCenter = DocumentPoint(GetCenterOfScreen());

                zoom = value;

                // The scroll area must match the new scale before scrolling, or the scroll
                // position would be limited by the old size.
                UpdateScrollMinSize();

                // Moves that point from its new screen position back to the centre; for example at
                // centre (365,265), doubling zoom moves document (200,150) from screen (200,150)
                // to (400,300), and the view scrolls by (-35,-35).
                ScrollToPoint(ScreenPoint(oldCenter), GetCenterOfScreen());

                inv();
            }
        }

        /// <summary>
        /// Transforms the coordinates of logical (independent of scroll bar positoo and zooming) 
        /// point to absolute document coordinates, 
        /// i.e. which one to pass to graphics object in its current state to draw this point.
        /// By logical coordinates we mean what was obtained via mouse events (e.ег. like for determening which
        /// BaseShape was clicked with the mouse) or when saving objects' to file.
        /// This translates from invariant point to the one that takes zoom and scroll into account
        /// </summary>
        private System.Drawing.Point ScreenPoint(System.Drawing.Point docuemntPoint)
        {
            // Converts document to screen coordinates (scroll + value * zoom); DocumentPoint is
            // the inverse, and both truncate to int, so a round trip can lose a pixel: at zoom 1.5
            // document 7 becomes screen 10, which maps back to 6.
            return new System.Drawing.Point(ScreenX(docuemntPoint.X), ScreenY(docuemntPoint.Y));
        }

        /// <summary>
        /// Transforms the visible to user coordinates of the point (on the screen) 
        /// to logical (independent of scroll bar position and zooming) coordinates
        /// </summary>
        private System.Drawing.Point DocumentPoint(System.Drawing.Point screenPoint)
        {
            return new System.Drawing.Point(DocumentX(screenPoint.X), DocumentY(screenPoint.Y));
        }

        private int ScreenX(int documentX)
        {
            return this.AutoScrollPosition.X + ZoomCoordinate(documentX);
        }
        private int ScreenY(int documentY)
        {
            return this.AutoScrollPosition.Y + ZoomCoordinate(documentY);
        }

        private int DocumentX(int absoluteX)
        {
            // AutoScrollPosition is zero or negative once scrolled, so subtracting it adds the
            // scrolled-away distance before dividing by zoom.
            return UnZoomCoordinate(absoluteX - this.AutoScrollPosition.X);
        }
        private int UnZoomCoordinate(int coordinate)
        {
            return (int)(coordinate / zoom);
        }
        private int ZoomCoordinate(int coordinate)
        {
            return (int)(coordinate * zoom);
        }
        
        /// <summary>
        /// The graph that is held by this control
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Graph Graph
        {
            get
            {
                return graph;
            }

            set
            {
                // Only the reference changes; the canvas, node handlers and scroll size of the new
                // graph are not set here, which is why LoadGraph updates the scroll size itself.
                graph = value;
            }
        }

        private int DocumentY(int absoluteY)
        {
            return UnZoomCoordinate(absoluteY - this.AutoScrollPosition.Y);
        }
        #endregion

        #region Save/Load

        /// <summary>
        /// Saves Graph to specified file
        /// </summary>
        /// <param name="fileName">File name to write graph to</param>
        public void SaveGraph(string fileName)
        {
            Loader.SaveGraph(fileName, this.Graph);
        }

        /// <summary>
        /// Loads Graph from specified file
        /// </summary>
        /// <param name="fileName">File name to load graph from</param>
        public void LoadGraph(string fileName)
        {
            // Loaded nodes get NodeChanged attached so a type change on them swaps the node the
            // same way as for nodes made by layout.
            this.Graph = Loader.LoadGraph(fileName);
            foreach (BaseNode n in this.Graph.Nodes)
            {
                n.SetTypeChangedHandler(NodeChanged);
            }
            // The scroll area is sized from the loaded graph's Width and Height at the current
            // zoom.
            UpdateScrollMinSize();
        }

        /// <summary>
        /// Saves current configurationto speicifed file
        /// </summary>
        /// <param name="fileName">File name to save configuration to</param>
        public void SaveConfiguration(string fileName)
        {
            Loader.SaveConfiguration(fileName, this.Graph.Configuration);
        }

        /// <summary>
        /// Loads configuration from spcified file
        /// </summary>
        /// <param name="fileName">File name to load configuration from</param>
        public void LoadConfiguration(string fileName)
        {
            this.Graph.Configuration = Loader.LoadConfiguration(fileName);
        }
        #endregion

        #region Selection and concept navigation
        private void LatticeGraph_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Stored for every button, so a right click sets the position used by "Add note at
            // mouse position".
            lastClickPosition = DocumentPoint(e.Location);

            if (e.Button == MouseButtons.Left)
            {
                // Navigation markers are tested before ordinary shapes, so a marker lying over a
                // shape takes the click.
                BaseShape hitShape = graph.NavigationHitTest(lastClickPosition, GetDocumentVisibleRectangle());
                if (hitShape != null)//we clicked one of the navigation shapes
                {
                    // The marker's Tag is the off-screen node that ShowNavigationLine attached
                    // through GetNavigationNote.
                    ScrollToNode((BaseNode)hitShape.Tag);
                    this.Graph.NavigationShapes.Clear();
                    inv();
                }
                else
                {
                    BaseShape hitTestShape = graph.HitTest(lastClickPosition, GetDocumentVisibleRectangle());
                    //calling act just sets selected,/selecting... 
                    selection.Act(lastClickPosition, MouseEvent.DownLeft, ctrlKey, hitTestShape);

                    //for nothing was selected we must notify that event
                    if (selectionChangedHandler != null && selection.Shapes.Count == 0)
                    {
                        //Selected shape can be null in Act() or not have a Concept property
                        selectionChangedHandler(new object[] { }, System.EventArgs.Empty);
                    }
                    inv();
                }
            }
            else
            {
                // Any button other than the left, right or middle alike, opens the context menu at
                // the click point in control coordinates.
                contextMenuStrip1.Show(this, new System.Drawing.Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Returns center of the control in screen coordinates
        /// </summary>
        private System.Drawing.Point GetCenterOfScreen()
        {
            // Uses the full control size, including any area covered by scroll bars.
            int w = this.Width / 2;
            int h = this.Height / 2;
            return new System.Drawing.Point(w, h);
        }



        /// <summary>
        /// Scrolls so that the content at screen point pointFrom appears at pointTo. It returns how
        /// far AutoScrollPosition actually moved, read back after the move, rather than the
        /// requested offset.
        /// </summary>
        public System.Drawing.Point ScrollToPoint(System.Drawing.Point pointFrom, System.Drawing.Point pointTo)
        {
            // For example from (900,300) to (243,176) the offset is (-657,-124), which is added to
            // the current scroll position.
            System.Drawing.Point offset = System.Drawing.Point.Subtract(pointTo, new System.Drawing.Size(pointFrom));
            System.Drawing.Point oldPos = this.AutoScrollPosition;
            System.Drawing.Point newPos = System.Drawing.Point.Add(this.AutoScrollPosition, new System.Drawing.Size(offset));
            this.SetDisplayRectLocation(newPos.X, newPos.Y);
            this.AdjustFormScrollbars(true);
            return System.Drawing.Point.Subtract(this.AutoScrollPosition, new System.Drawing.Size(oldPos));

        }

        /// <summary>
        /// Splits the control into a 3×3 grid and returns a screen point on the edge of the centre
        /// cell for the node, keeping the node's X when it is in the centre column and its Y when
        /// it is in the centre row, or else a corner. For a 900×600 control the corners are
        /// (300,200), (600,200), (300,400) and (600,400): a node at (1200,100) maps to (600,200),
        /// and one at (450,500) to (450,400).
        /// </summary>
        private System.Drawing.Point GetPointToScrollTo(BaseNode node)
        {
            System.Drawing.Point nodePoint = ScreenPoint(node.Location);

            Size sizeOfRectangle = new Size(this.Width / 3, this.Height / 3);

            Rectangle centerRect = new Rectangle(sizeOfRectangle.Width, sizeOfRectangle.Height, sizeOfRectangle.Width, sizeOfRectangle.Height);

            // The corners use the centre rectangle's width and height as coordinates, which works
            // because its offset equals its size (one third each).
            Point centerRectLeftUpCorner = new Point(centerRect.Width, centerRect.Height);

            Point centerRectRightUpCorner = new Point(centerRect.Width * 2, centerRect.Height);

            Point centerRectLeftDownCorner = new Point(centerRect.Width, centerRect.Height * 2);

            Point centerRectRightDownCorner = new Point(centerRect.Width * 2, centerRect.Height * 2);

            // In the centre column any Y below the top edge, including a point inside the centre
            // cell, goes to the bottom edge.
            if (nodePoint.X >= centerRectLeftUpCorner.X && nodePoint.X <= centerRectRightUpCorner.X)
            {
                if (nodePoint.Y <= centerRectLeftUpCorner.Y)
                {
                    return new Point(nodePoint.X, centerRectLeftUpCorner.Y);
                }

                return new Point(nodePoint.X, centerRectLeftDownCorner.Y);
            }

            if (nodePoint.Y >= centerRectLeftUpCorner.Y && nodePoint.Y <= centerRectLeftDownCorner.Y)
            {
                if (nodePoint.X <= centerRectLeftUpCorner.X)
                {
                    return new Point(centerRectLeftUpCorner.X, nodePoint.Y);
                }

                return new Point(centerRectRightUpCorner.X, nodePoint.Y);
            }

            if (nodePoint.X <= centerRectLeftUpCorner.X)
            {
                if (nodePoint.Y <= centerRectLeftUpCorner.Y)
                {
                    return centerRectLeftUpCorner;
                }

                return centerRectLeftDownCorner;
            }

            if (nodePoint.Y <= centerRectLeftUpCorner.Y)
            {
                return centerRectRightUpCorner;
            }

            return centerRectRightDownCorner;
        }

        public void ScrollToNode(BaseNode node)
        {
            // The target on the centre cell is computed before scrolling, from the node's current
            // screen position.
            System.Drawing.Point c = GetPointToScrollTo(node);

            System.Drawing.Point nodePoint = ScreenPoint(node.Location);

            this.ScrollToPoint(nodePoint, c);
            // node.Concept must be non-null here; a node without a concept, such as a hidden
            // layout node, throws at this call.
            node.Concept.GetDescription(Configuration.FormattingString,
                                                    Configuration.NewAttributesOnly,
                                                    Configuration.NewObjectsOnly);
            OnShowConceptInfo(node.Concept);
        }

        /// <summary>
        /// Linear scan over the graph's nodes; returns the first node whose Concept Equals cnc, or
        /// null when cnc is null or nothing matches.
        /// </summary>
        private BaseNode FindNodeByConcept(ConceptualAnalysisClasses.Concept cnc)
        {
            if (cnc == null)
            {
                return null;
            }
            foreach (BaseNode node in this.Graph.Nodes)
            {
                if (node.Concept != null)
                {
                    if (node.Concept.Equals(cnc))
                    {
                        return node;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the concept whose intent matches the attribute ids (and fuzzy value ids, when
        /// given), then selects and scrolls to its node. ids must not be null; when idtvs is not
        /// empty it has to be at least as long as ids, or indexing it throws.
        /// </summary>
        public void ScroolToIntent(int[] ids, int[] idtvs)
        {
            // A non-empty idtvs switches matching to attribute id plus fuzzy id, compared as
            // strings of the integers.
            bool fuzzy = idtvs != null && idtvs.Length > 0;
            Concept cnc = null;
            foreach (Concept c in this.Graph.Context.Concepts)
            {
                cnc = null;
                // Only concepts with exactly as many intent attributes as ids are checked; with an
                // empty ids the first concept with an empty intent is taken.
                if (c.Intent.Count == ids.Length)
                {
                    //check and special case to find TOP  :|
                    if (ids.Length == 0)
                    {
                        cnc = c;
                        break;
                    }
                    bool equal = false;
                    int counter = ids.Length;
                    // counter starts at ids.Length and drops by one for each intent attribute that
                    // matches some entry of ids; an attribute matching nothing ends the scan while
                    // no earlier one has matched.
                    foreach (AttributeFuzzyAssociation att in c.Intent)
                    {
                        for (int i = 0; i < ids.Length; i++)
                        {
                            if (fuzzy)
                            {
                                if (att.Attribute.ID == ids[i].ToString()
                                    && att.GetFuzzyID() == idtvs[i].ToString())
                                {
                                    counter--;
                                    equal = true;
                                    break;
                                }
                            }
                            else
                            {
                                if (att.Attribute.ID == ids[i].ToString())
                                {
                                    counter--;
                                    equal = true;
                                    break;
                                }
                            }
                        }
                        if (!equal)
                        {
                            break;
                        }
                    }
                    // With equal counts, counter reaching zero means every intent attribute
                    // matched; for example ids [3,5] against an intent {5,3} matches both and
                    // picks the concept.
                    if (equal && counter == 0)
                    {
                        cnc = c;
                        break;
                    }

                }
            }
            // When no concept matched, cnc is null, FindNodeByConcept returns null and nothing
            // changes.
            BaseNode nd = FindNodeByConcept(cnc);
            if (nd != null)
            {
                // States are set directly on the nodes, so the ShapesSelection and its events are
                // not involved in this highlight.
                foreach (BaseNode nd1 in this.Graph.Nodes)
                {
                    nd1.State = ShapeState.Normal;
                }
                nd.State = ShapeState.Selected;
                ScrollToNode(nd);
                inv();
            }
        }
        #endregion

        #region Events firing

        /// <summary>
        /// Forwards every add, remove and clear from the selection, with the array of selected
        /// shapes as the sender.
        /// </summary>
        private void selection_SelectionChanged(object sender, SelectionEventArgs e)
        {
            OnSelectionChanged(((ShapesSelection)sender).GetShapesArray());
        }
        /// <summary>
        /// Subscribers receive the selected objects as sender; MouseDown passes an empty array when
        /// nothing is selected.
        /// </summary>
        protected virtual void OnSelectionChanged(object selectedObjects)
        {
            if (selectionChangedHandler != null)
            {
                selectionChangedHandler(selectedObjects, System.EventArgs.Empty);
                
            }
        }
        #endregion

        #region Navigation

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            // The hit test runs on each move so the timer's Tag always holds the shape under the
            // pointer, or null.
            BaseShape shape = graph.HitTest(DocumentPoint(e.Location), GetDocumentVisibleRectangle());
            lastHoveredLocation = DocumentPoint(e.Location);
            timer1.Tag = shape;
            // Turning the timer off and on restarts its countdown, so Tick fires only after one
            // second without movement.
            timer1.Enabled = false;
            timer1.Enabled = true;
            // A held left button is reported as MoveLeft, which the selection uses for dragging;
            // otherwise as Move.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                selection.Act(DocumentPoint(e.Location), MouseEvent.MoveLeft, ctrlKey, shape);
                inv();
            }
            else
            {
                selection.Act(DocumentPoint(e.Location), MouseEvent.Move, ctrlKey, shape);
                inv();
            }
        }

        /// <summary>
        /// Builds a note describing the off-screen node and places it next to the navigation
        /// marker, on the left when isLeft and on the right otherwise. It also sets the marker's
        /// Tag to the real node.
        /// </summary>
        private BaseNote GetNavigationNote(BaseLine line, BaseNode realNode, BaseNode navigationNode, bool isLeft)
        {
            int sign = 1;
            if (isLeft)
            {
                sign = -1;
            }
            BaseNote navigationNote = new BaseNote(new System.Drawing.Point(0, 0), null);
            // Dividing the font size by zoom keeps the text near 12 points on screen after the
            // graphics scale is applied.
            System.Drawing.Font noteFont = new System.Drawing.Font(this.Configuration.DefaultConceptNote.Font.FontFamily, 12 / Zoom);
            navigationNote.Font = noteFont;
            // Concept mode shows the real node's full concept description, so that node needs a
            // Concept; every other mode shows the attributes added along the line.
            switch (Configuration.NavigationText)
            {
                case NavigationTextKind.Concept:
                    navigationNote.Text = realNode.Concept.GetDescription(Configuration.FormattingString,
                                                    Configuration.NewAttributesOnly,
                                                    Configuration.NewObjectsOnly);
                    break;
                default:
                    navigationNote.Text = line.GetAddedAttributeDescription();
                    break;
                    
            }

            if (realNode.DescriptionNote != null)
            {
                // The description note's width limit is divided by zoom, plus one unit, to match
                // the note's scaled font.
                navigationNote.MaxWidth = (int)(realNode.DescriptionNote.MaxWidth / Zoom + 1);
            }

            System.Drawing.Size noteSize = this.GetNoteSize(navigationNote); 
            
            // A horizontal vector shortened to the marker's radius plus one places the note's
            // anchor just outside the circle on the chosen side.
            System.Drawing.Point notePoint = Utils.ResizeVectorToLenght(new System.Drawing.Point(sign * 200, 0), (navigationNode.Diameter / 2) + 1);

            // Shifting by half the note's width outward and half its height upward centres the
            // note vertically beside the marker; a 80×20 note on the left moves by (-40,-10).
            notePoint = System.Drawing.Point.Add(notePoint, new System.Drawing.Size(sign * noteSize.Width / 2, -noteSize.Height / 2));

            navigationNote.FillColor = this.Configuration.NavigationFillColor;
            navigationNote.FontColor = this.Configuration.NavigationFontColor;
            navigationNote.Tag = realNode;
            navigationNode.Tag = realNode;
            navigationNote.Owner = navigationNode;
            navigationNote.Location = notePoint;
            navigationNote.Opacity = 255;
            navigationNote.ShowLink = false;

            return navigationNote;
        }

        private System.Drawing.Size GetNoteSize(BaseNote note)
        {
            // A temporary Graphics gets the same scroll and zoom transform as painting, so the
            // measured size matches the drawn one; it is disposed before returning.
            Graphics g = this.CreateGraphics();
            this.UpdateGraphics(ref g);
            System.Drawing.Size strSize = note.GetStringSize(g);
            System.Drawing.Rectangle rect = note.GetRectangle(g, strSize);
            g.Dispose();
            return rect.Size;
        }

        /// <summary>
        /// Maps the control's top-left corner and its bottom-right corner, less 20 pixels for each
        /// visible scroll bar, to document coordinates. For 731×530 with both bars, scroll
        /// (-100,-50) and zoom 2, the corners map to (50,25) and (405,280), giving a 355×255
        /// rectangle.
        /// </summary>
        protected virtual System.Drawing.Rectangle GetDocumentVisibleRectangle()
        {
            System.Drawing.Point visibleRectFrom = new System.Drawing.Point(0, 0);
            System.Drawing.Point visibleRectFromDoc = DocumentPoint(visibleRectFrom);
            System.Drawing.Size scrollSize = new System.Drawing.Size(20, 20);

            if (!this.HorizontalScroll.Visible)
            {
                scrollSize.Height = 0;
            }

            if (!this.VerticalScroll.Visible)
            {
                scrollSize.Width = 0;
            }

            System.Drawing.Point visibleRectTo = DocumentPoint(System.Drawing.Point.Add(
                visibleRectFrom, System.Drawing.Size.Subtract(this.Size, scrollSize)));

            System.Drawing.Size visibleRectSize = (Size)System.Drawing.Point.Subtract(visibleRectTo, (Size)visibleRectFromDoc);
    
            return new Rectangle(visibleRectFromDoc.X, visibleRectFromDoc.Y, visibleRectSize.Width, visibleRectSize.Height);
        }

        public void ShowNavigationLine(BaseLine line)
        {
            System.Drawing.Rectangle documentCoordinates = GetDocumentVisibleRectangle();
            // Visibility is decided by each end node's Location lying in the visible document
            // rectangle.
            bool visibleStart = documentCoordinates.Contains(line.StartNode.Location);
            bool visibleEnd = documentCoordinates.Contains(line.EndNode.Location);

            if (visibleStart && visibleEnd)
            {
                return;
            }

            BaseNode invisible;

            // When both ends are off-screen the start node is chosen.
            if (!visibleStart)
            {
                invisible = line.StartNode;
            }
            else
            {
                invisible = line.EndNode;
            }

            BaseNode invisibleVisible = invisible;
            // 20 screen pixels expressed in document units, so the marker keeps its on-screen
            // size; at zoom 2 the diameter is 11 units.
            int diameter = (int)(20 / this.Zoom + 1);
            CircleNode navigationNode = new CircleNode(this.lastHoveredLocation, diameter);
            navigationNode.Pen.Width = (1 / Zoom);
            navigationNode.FillColor = this.Configuration.NavigationFillColor;

            // This call is what sets the marker's Tag to the off-screen node, which MouseDown uses
            // to scroll there when the marker is clicked.
            BaseNote navigationNote = this.GetNavigationNote(line, invisibleVisible, navigationNode, true);
            // Only the marker goes into NavigationShapes; timer1_Tick clears that collection
            // before each new marker.
            graph.NavigationShapes.Add(navigationNode);
        
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The timer is one-shot: it stops itself here and only the next mouse move restarts
            // it.
            timer1.Enabled = false;
            // Hovering a line replaces any previous marker with one for that line; hovering
            // anything else clears the markers.
            if (timer1.Tag is BaseLine)
            {
                graph.NavigationShapes.Clear();
                ShowNavigationLine((BaseLine)timer1.Tag);
                inv();
            }
            else
            {
                if (timer1.Tag is BaseNode)
                {
                    BaseNode n = (BaseNode)timer1.Tag;
                    // OnShowConceptInfo ignores a null concept, so nodes without one raise
                    // nothing.
                    OnShowConceptInfo(n.Concept);
                }
                graph.NavigationShapes.Clear();
                inv();
            }
        }
        protected void OnShowConceptInfo(Concept concept)
        {
            // Nothing is raised for a null concept or when no handler is attached.
            if (concept != null)
            {
                if (showConceptInfoHandler != null)
                {
                    showConceptInfoHandler(concept, System.EventArgs.Empty);
                }
            }
        }
        #endregion

        private void LatticeGraph_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BaseShape shape = graph.HitTest(DocumentPoint(e.Location), GetDocumentVisibleRectangle());
            // Only the left button is forwarded, as UpLeft, to end a selection or drag begun in
            // MouseDown.
            if (e.Button== MouseButtons.Left)
            {
                selection.Act(DocumentPoint(e.Location), MouseEvent.UpLeft, ctrlKey, shape);
                inv();
            }
        }

        /// <summary>
        /// Deletes the selected notes and lines and those selected nodes that have no Concept;
        /// nodes that carry a concept stay in the graph and in the selection.
        /// </summary>
        public void DeleteSelectedObjects()
        {
            BaseShapesCollection shapesToBeDeleted = new BaseShapesCollection();
            foreach (BaseShape shape in selection.Shapes)
            {
                if (shape is BaseNode)
                {
                    BaseNode dn = (BaseNode)shape as BaseNode;
                    if (dn.Concept == null)
                    {
                        graph.RemoveNode(dn);
                        shapesToBeDeleted.Add(dn);
                    }
                }
                else
                    if (shape is BaseNote)
                    {
                        graph.RemoveNote((BaseNote)shape);
                        shapesToBeDeleted.Add(shape);
                    }
                    else
                        if (shape is BaseLine)
                        {
                            // Lines are taken out of graph.Lines directly and are not added to
                            // shapesToBeDeleted, so they stay in the selection.
                            graph.Lines.Remove((BaseLine)shape);
                        }
            }
            // Removing from the selection happens in a second loop so that selection.Shapes is not
            // changed while it is being enumerated.
            foreach (BaseShape shape in shapesToBeDeleted)
            {
                selection.RemoveShape(shape);
            }
            this.inv();
        }

        public void inv()
        {
            // Invalidates the whole control; painting then redraws the visible document rectangle.
            this.Invalidate();
        }

        /// <summary>
        /// Redraw the area of specified rectangle area
        /// </summary>
        /// <param name="rect">area to redraw</param>
        private void inv(System.Drawing.Rectangle rect)
        {
            this.Invalidate();
        }

        private void UpdateScrollMinSize()
        {
            // Scroll area is the graph's document size scaled by zoom; a 1200×800 graph at zoom
            // 0.5 gives 600×400.
            this.AutoScrollMinSize = new Size((int)(this.Graph.Width * this.Zoom), (int)(this.Graph.Height * this.Zoom));
        }

        #region Lattice layout

        /// <summary>
        /// This function should be used if you want to create a diagram based on concept lattice
        /// </summary>
        public void LayoutDiagram()
        {
            // Concepts must be non-empty; a null Context gives this exception, while a null
            // Concepts collection throws before it on the Count access.
            if (this.Graph.Context == null ||
                this.Graph.Context.Concepts.Count == 0)
            {
                throw new System.Exception("Context and Lattice are not both initialized");
            }

            DiagramWrapper dw = new DiagramWrapper();
			
			// All existing shapes are removed; the diagram is rebuilt from the context each time.
			this.graph.ClearShapes();

			BaseLine baseLine = null;
            
			#region Logic
            foreach (Concept c in this.graph.Context.Concepts)
            {
                // Elements are numbered concept ID + 1, leaving 0 free; GetNodePerVertex treats
                // vertices with ElementId 0 as hidden bend points. Convert.ToUInt16 throws
                // OverflowException above 65535.
                dw.newElement(Convert.ToUInt16(c.ID + 1), "");
            }
            foreach (Concept c in this.graph.Context.Concepts)
            {
                foreach (Concept succ in c.Successors)
                {
                    // The successor is passed first and the concept second.
                    dw.orderElements(Convert.ToUInt16(succ.ID + 1), Convert.ToUInt16(c.ID + 1));
                }
            }
            ArrayList verteces = dw.GenerateDiagram((M_generationParams_t)this.Configuration.GenerationParameters);

            // The smallest vertex coordinates are found so the layout can be shifted to start just
            // inside a border.
            int minX = int.MaxValue;
            int minY = int.MaxValue;
            foreach (M_vertex v in verteces)
            {
                minX = Math.Min(minX, v.x);
                minY = Math.Min(minY, v.y);
            }
			int spacing = 100;
			
			Point SCALE = this.Configuration.GenerationParameters.Scale;

			// Integer division: with spacing 100 and Scale (50,40) both offsets are 2, and a Scale
			// component of 0 throws DivideByZeroException.
			int DRAW_BORDER_X_OFFSET = spacing/SCALE.X;
			
			int DRAW_BORDER_Y_OFFSET = spacing/SCALE.Y; 

			minX -= DRAW_BORDER_X_OFFSET;
			minY -= DRAW_BORDER_Y_OFFSET;			

			// This piece of code is to calculate the height and width of the diagram which is used to scroll child panel
			// by default if the height and width is not set then it resizes the diagram to the best fit.
			// It was decided to disable auto resizing of Diagram and use scroll bars instead.
			this.Graph.Width = Int32.MinValue;
			this.Graph.Height = Int32.MinValue;

            // Starting at Int32.MinValue makes the first Math.Max take the first vertex's value.
            foreach (M_vertex v in verteces)
            {
                // Grid positions become document units; with minX lowered by 2 and Scale.X 50, the
                // leftmost vertex lands at x = 100.
                v.x = (v.x - minX)*(Configuration.GenerationParameters.Scale).X;
                v.y = (v.y - minY)*(Configuration.GenerationParameters.Scale).Y;
				this.Graph.Width = Math.Max(this.Graph.Width,v.x);
				this.Graph.Height = Math.Max(this.Graph.Height,v.y);
            }

			// Add borders to the actual height and width
			this.Graph.Width += DRAW_BORDER_X_OFFSET; 
			this.Graph.Height += DRAW_BORDER_Y_OFFSET;

			// The scroll area is sized once the diagram extent is known and before any node is
			// added.
			UpdateScrollMinSize();

            // A vertex with ElementId 0 and a dummy number starts a line routed through dummy
            // vertices, unless its hidden node already exists from an earlier line. A vertex whose
            // dummy is 0 becomes a node directly; a real vertex with a non-zero dummy enters the
            // graph only as a line end in CreateLineWithDummyNodes.
            foreach (M_vertex v in verteces)
            {
                if (v.dummy != 0)
                {
                    if (v.ElementId == 0 && !graph.Nodes.Contains("D" + v.dummy.ToString()))
                    {
                        CreateLineWithDummyNodes(v, verteces, dw);
                    }
                }
                else
                {
                    graph.AddNode(GetNodePerVertex(v, graph.Context));
                }
            }		
			
            BaseNode middleNode = null;
            BaseNode currentNode = null;

			#endregion
           
			foreach (Concept con in graph.Context.Concepts)
			{
				// Nodes are looked up by the concept ID plus one, since LayoutDiagram registers
				// elements as ID + 1 and GetNodePerVertex sets node.Id from ElementId.
				currentNode = graph.Nodes[(Convert.ToInt32(con.ID) + 1).ToString()];

				foreach (Concept ccc in con.Successors)
				{
			        middleNode = graph.Nodes[(Convert.ToInt32(ccc.ID) + 1).ToString()];	 					
		 
					// Pairs already joined, for example by a line routed through dummy nodes, get
					// no second direct line.
					if (!currentNode.SuccessorsConnections.ContainsEndNode(middleNode))
					{
						baseLine = graph.Configuration.GetDefaultLine(currentNode, middleNode);

						graph.AddLine(baseLine);

						if (currentNode.Y<middleNode.Y)
							System.Windows.Forms.MessageBox.Show("something Wrong!!");
					}					
				}
			}	
            // The top node's Concept must be non-null, since ScrollToNode reads it and raises
            // ShowConceptInfo for it.
            this.ScrollToNode(this.Graph.GetTopNode());

            this.Invalidate();
        }

        /// <summary>
        /// method to switch node (circle, square etc.)
        /// </summary>
        /// <param name="node"></param>
        /// <param name="nodeType"></param>
        /// <returns></returns>
        private BaseNode SwitchNodeType(BaseNode node, NodeType nodeType)
        {
            BaseNode newNode = null;
            switch (nodeType)
            {
                case NodeType.CircleNode:
                    newNode = new CircleNode(node.Location, node.Diameter);
                    break;
                case NodeType.SquareNode:
                    newNode = new SquareNode(node.Location, node.Diameter);
                    break;
                case NodeType.TriangleNode:
                    newNode = new TriangleNode(node.Location, node.Diameter);
                    break;

            }
            newNode = (BaseNode)node.CloneTo(newNode);
            return newNode;
        }

        //handler for event of type change of the node
        private void NodeChanged(object nodeObj, System.EventArgs e)
        {
            // The new node replaces the old one in the graph, gets the same handler so it can be
            // switched again, and takes its place in the selection so the selection holds no node
            // that has left the graph.
            NodeType type = ((NodeEventArgs)e).NodeType;
            BaseNode node = (BaseNode)nodeObj;
            BaseNode newNode = SwitchNodeType(node, type);
            newNode.SetTypeChangedHandler(NodeChanged);
            this.graph.Nodes.Remove(node);
            this.graph.AddNode(newNode);
            if (selection.Contains(node))
            {
                selection.RemoveShape(node, false);
                selection.AddShape(newNode);
            }
            this.inv();
        }

        /// <summary>
        /// Builds the node for one layout vertex at its position snapped to the configured grid.
        /// ElementId 0 gives a hidden 5-unit circle with Id "D" + dummy number, used as a bend
        /// point; any other value gives a node of the configured default shape.
        /// </summary>
        private BaseNode GetNodePerVertex(M_vertex vertex, Context context)
        {
            Point p = new System.Drawing.Point(vertex.x, vertex.y);
            p = Utils.Snap(this.Configuration.Snap, p);
            BaseNode node = null;
            if (vertex.ElementId == 0)
            {
                node = new CircleNode(p, 5);
                node.Id = "D" + vertex.dummy.ToString();
                node.Visible = false;
            }
            else
            {
                node = graph.Configuration.GetDefaultNode(p);
                node.Dummy = vertex.dummy;

                node = this.SwitchNodeType(node,this.Configuration.DefaultConceptNode.NodeType );
                node.SetTypeChangedHandler(NodeChanged);
                node.Id = vertex.ElementId.ToString();
                // Elements were registered as concept ID + 1, so taking index ElementId - 1
                // requires each concept to sit in Concepts at the index equal to its ID.
                node.Concept = context.Concepts[Convert.ToInt32(vertex.ElementId - 1)];
                // Attaches the concept's description note at offset (0,10).
                graph.Configuration.UpdateConceptNote(new System.Drawing.Point(0, 10), node);
            }

            return node;
        }

        /// <summary>
        /// Starting at a dummy vertex, follows its edges in both directions through chains of dummy
        /// vertices until a real vertex is reached at each end. It then builds one line between the
        /// two concept nodes, with the dummy nodes as path points.
        /// </summary>
        private void CreateLineWithDummyNodes(M_vertex vertex, ArrayList verteces, DiagramWrapper dw)
        {
            BaseLine baseLine = null;
            DummyLineHelper startHelper = new DummyLineHelper(vertex);
            DummyLineHelper current = startHelper;
            DummyLineHelper rightHelper = null;
            DummyLineHelper leftHelper = null;

            while (rightHelper == null)
            {
                foreach (M_vertex v in verteces)
                {
                    // Each step takes the first vertex joined to the current one, skipping the one
                    // just came from, and stops at the first vertex with a non-zero ElementId.
                    if (dw.IsEdge(current.DummyPoint, v) && (object)current.DummyPoint != (object)v)
                    {
                        if (current.RightNeighbour == null || (object)current.RightNeighbour.DummyPoint != (object)v)
                        {
                            current.LeftNeighbour = new DummyLineHelper(v);
                            current.LeftNeighbour.RightNeighbour = current;
                            if (current.LeftNeighbour.DummyPoint.ElementId != 0)
                            {
                                rightHelper = current.LeftNeighbour;
                                break;
                            }
                            else
                            {
                                current = current.LeftNeighbour;
                                break;
                            }
                        }
                    }
                }
            }

            current = startHelper;
            while (leftHelper == null)
            {
                foreach (M_vertex v in verteces)
                {
                    if (dw.IsEdge(current.DummyPoint, v) && (object)current.DummyPoint != (object)v)
                    {
                        // On the first step from the start vertex this excludes the neighbour
                        // taken by the first walk, so this walk goes the other way.
                        if (current.LeftNeighbour == null || (object)current.LeftNeighbour.DummyPoint != (object)v)
                        {
                            current.RightNeighbour = new DummyLineHelper(v);
                            current.RightNeighbour.LeftNeighbour = current;
                            if (current.RightNeighbour.DummyPoint.ElementId != 0)
                            {
                                leftHelper = current.RightNeighbour;
                                break;
                            }
                            else
                            {
                                current = current.RightNeighbour;
                                break;
                            }
                        }
                    }
                }
            }

            BaseNode middleChild = GetNodePerVertex(rightHelper.DummyPoint, graph.Context);
            BaseNode middleParent = GetNodePerVertex(leftHelper.DummyPoint, graph.Context);

            // The line is directed from the parent concept to the child; when the first end found
            // is not an ancestor of the other, the ends are swapped so leftHelper is where the
            // line starts.
            if (middleChild.Concept.Ancestors.Contains(Convert.ToInt32(middleParent.Concept.ID)))
            {
                baseLine = graph.Configuration.GetDefaultLine(middleParent, middleChild);
            }
            else
            {
                baseLine = graph.Configuration.GetDefaultLine(middleChild, middleParent);
                rightHelper.ChangeDirection();
                DummyLineHelper dh = rightHelper;
                rightHelper = leftHelper;
                leftHelper = dh;
            }

            current = leftHelper;
            // Walks LeftNeighbour links from leftHelper, adding each dummy vertex as a path point
            // in that order and as a hidden graph node, and stops at the next real vertex.
            while (current.LeftNeighbour.DummyPoint.ElementId == 0)
            {
                BaseNode between = GetNodePerVertex(current.LeftNeighbour.DummyPoint, graph.Context);
                baseLine.PathPoints.Add(between);
                this.graph.AddNode(between);
                current = current.LeftNeighbour;
            }

            // An end node with the same Id already in the graph is reused, so a concept reached by
            // several routed lines keeps one node.
            if (!graph.Nodes.Contains(baseLine.StartNode.Id))
            {
                this.graph.AddNode(baseLine.StartNode);
            }
            else
            {
                baseLine.StartNode = graph.Nodes[baseLine.StartNode.Id];
            }
            if (!graph.Nodes.Contains(baseLine.EndNode.Id))
            {
                this.graph.AddNode(baseLine.EndNode);
            }
            else
            {
                baseLine.EndNode = graph.Nodes[baseLine.EndNode.Id];
            }
            graph.AddLine(baseLine);
        }
        #endregion

        private void LatticeGraph_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Any key press sets the flag, and any release clears it.
            ctrlKey = true;
        }

        private void LatticeGraph_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            ctrlKey = false;
        }

        #region notes

        /// <summary>
        /// Location is used as given unless empty; it then falls back to the last click position,
        /// and to (0,10) when that is empty too, as before any click.
        /// </summary>
        public void AddNote(BaseShape owner, string text, System.Drawing.Point location)
        {
            if (location == System.Drawing.Point.Empty)
            {
                location = this.lastClickPosition;
            }
            if (location == System.Drawing.Point.Empty)
            {
                location = new System.Drawing.Point(0, 10);
            }
            BaseNote newNote = new BaseNote(location, owner, text);
            // Visibility comes from the default line note settings, whatever the owner is.
            newNote.Visible = Configuration.DefaultLineNote.Visible;
            graph.AddNote(newNote);
        }
        #endregion

        private void addNoteHereToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // With exactly one selected shape the note is owned by it, placed at the click point
            // relative to the shape's absolute location: a click at (300,220) on a shape at
            // (250,200) gives (50,20).
            if (this.Selection.Shapes.Count == 1)
            {
                BaseShape shape = this.Selection.Shapes[0];
                this.AddNote(shape, "Change this text via Property Grid",
                    System.Drawing.Point.Subtract(this.lastClickPosition, shape.AbsoluteLocation));
            }
            else
            {
                if (this.Selection.Shapes.Count == 0)
                {
                    // With nothing selected the note has no owner and lands at the last click
                    // position; two or more selected shapes add nothing.
                    this.AddNote(null, "Change this text via Property Grid", System.Drawing.Point.Empty);
                }
            }
        }

        private void updateConceptDescriptionsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Attached to a menu item that InitializeComponent hides.
            this.graph.UpdateDescriptions();
        }

        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            // The base class scrolls; the repaint makes the content follow the new position.
            base.OnMouseWheel(e);
            this.inv();
        }

        private void LatticeGraph_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            this.inv();
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
        }

        private void pmmiDeleteSelectedObject_Click(object sender, EventArgs e)
        {
            this.DeleteSelectedObjects();
        }

        private void pmmiCreateLine_Click(object sender, EventArgs e)
        {
            // Only selected nodes carrying a Concept are counted, so hidden layout nodes and notes
            // are ignored.
            List<BaseNode> nodes = new List<BaseNode>();
            foreach (BaseShape shape in selection.Shapes)
            {
                if (shape is BaseNode)
                {
                    BaseNode dnode = shape as BaseNode;
                    if (dnode.Concept != null)
                    {
                        nodes.Add(dnode);
                    }
                }
            }

            // Exactly two concept nodes are needed; the line runs from the first to the second in
            // selection order, with the default line's width and colour.
            if (nodes.Count == 2)
            {
                BaseLine l = new BaseLine(nodes[0],nodes[1]);
                l.LineWidth = this.Configuration.DefaultLine.LineWidth;
                l.LineColor = this.Configuration.DefaultLine.LineColor;
                graph.AddLine(l);
            }
        }
    }
}
