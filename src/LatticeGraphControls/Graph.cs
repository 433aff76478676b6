/*
 * Holds a concept lattice drawing as three typed collections (nodes, lines, free notes) that are
 * kept in step with the inherited shapes list, plus a separate list of navigation shapes. The add
 * and remove methods update both the typed collection and shapes. Draw, DrawToSVG, HitTest and
 * GetLatticeSize each walk these collections in a fixed order. Notes are built through the
 * configuration object, and AddNote repaints through the canvas control, which is not serialized
 * and must be set again after loading.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using ConceptualAnalysisClasses;

namespace LatticeGraphControls
{
    [Serializable]
    public class Graph : BaseShape
    {
        #region Properties

        /// <summary>
        /// Both default to 1000 and are copied into the SVG picture size by DrawToSVG;
        /// GetLatticeSize computes the drawn extent on its own and does not change them.
        /// </summary>
        public Int32 Width
        {
            get { return width; }
            set { width = value; }
        }

        public Int32 Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// Asks the first node that has a concept for the lattice's top concept, then returns the
        /// node holding that concept, or null when the graph is empty or no node matches.
        /// </summary>
        public BaseNode GetTopNode()
        {
            Concept concept = null;
            if (nodes.Count == 0)
                return null;
            foreach (var node in nodes)
            {
                if (node.Concept == null)
                    continue;
                // Only the first node with a non-null concept is asked; the remaining nodes are
                // not consulted.
                concept = node.Concept.GetTopConcept();
                break;
            }

            // Matching uses == on Concept. If no node has a concept, concept stays null and this
            // loop returns the first node, because its Concept is null too.
            foreach (var node in nodes)
            {
                if (node.Concept == concept)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Mirrors GetTopNode with the bottom concept, including returning the first node when no
        /// node carries a concept.
        /// </summary>
        public BaseNode GetBottomNode()
        {
            Concept concept = null;
            if (nodes.Count == 0)
                return null;
            foreach (var node in nodes)
            {
                if (node.Concept == null)
                    continue;
                concept = node.Concept.GetBottomConcept();
                break;
            }

            foreach (var node in nodes)
            {
                if (node.Concept == concept)
                {
                    return node;
                }
            }
            return null;
        }

        public Context Context
        {
            get { return context; }
            set { context = value; }
        }

        public Control Canvas
        {
            get { return canvas; }
            set { canvas = value; }
        }

        public LatticeGraphConfiguration Configuration
        {
            get { return configuration; }
            set { configuration = value; }
        }

        /// <summary>
        /// обновляет описания элементов 
        /// для выбранной пользователем системы обозначений
        /// </summary>
        public void UpdateDescriptions()
        {
            // Nodes without a concept get no description note; every line's note is refreshed
            // regardless.
            foreach (var node in this.nodes)
            {
                if (node.Concept != null)
                {
                    configuration.UpdateConceptNote(new Point(0, 10), node);
                }
            }
            foreach (BaseLine line in this.lines)
            {
                configuration.UpdateLineNote(line);
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Public as well as exposed through properties; code that writes to these directly must
        /// also update the inherited shapes list, as AddNode, AddLine and AddNote do.
        /// </summary>
        public Nodes nodes;
        public Lines lines;
        public Notes notes;

        /// <summary>
        /// Default canvas extent used only for SVG output; see Width and Height.
        /// </summary>
        private Int32 width = 1000;
        private Int32 height = 1000;

        #endregion

        /// <summary>
        /// Finds all BaseNote descendants and puts a reference to them into the collection
        /// </summary>
        public BaseShapesCollection GetAllNotes()
        {
            // One shared collection receives every match: GetShapesOfType on each line, free note
            // and node appends matching children into it, so the result mixes notes from all three
            // sources.
            BaseShapesCollection shapesCollection = new BaseShapesCollection();
            Type baseNoteType = typeof(BaseNote);
            foreach (BaseShape shape in shapesCollection)
            {
                shape.GetShapesOfType(baseNoteType, shapesCollection);
            }
            foreach (BaseLine line in this.lines)
            {
                line.GetShapesOfType(baseNoteType, shapesCollection);
            }

            foreach (BaseShape shape in this.notes)
            {
                shape.GetShapesOfType(baseNoteType, shapesCollection);
            }

            foreach (BaseNode node in nodes)
            {
                node.GetShapesOfType(baseNoteType, shapesCollection);
            }
            return shapesCollection;
        }

        /// <summary>
        /// Kept apart from nodes, lines and notes: drawn last, hit-tested only by
        /// NavigationHitTest, and not emptied by ClearShapes.
        /// </summary>
        private BaseShapesCollection navigationShapes;
        public BaseShapesCollection NavigationShapes
        {
            get { return navigationShapes; }
            set { navigationShapes = value; }
        }

        private ConceptualAnalysisClasses.Context context;
        private LatticeGraphConfiguration configuration;
        /// <summary>
        /// Excluded from serialization, so after deserialization it is null until Canvas is
        /// assigned again.
        /// </summary>
        [NonSerialized]
        private Control canvas;

        /// <summary>
        /// Only the shape collections are created; context, configuration and canvas start null, so
        /// Configuration must be set before AddNote or before UpdateDescriptions on a non-empty
        /// graph.
        /// </summary>
        public Graph()
        {
            nodes = new Nodes();
            lines = new Lines();
            notes = new Notes();
            navigationShapes = new BaseShapesCollection();
        }

        public BaseNote AddNote(BaseShape shape, string text, Point location)
        {
            BaseNote note = null;
            // Case one: a node with a concept gets its concept description note from the
            // configuration, and that note is returned without repainting.
            if (shape is BaseNode && (shape as BaseNode).Concept != null)
            {                
                /// если объект-клик не имеет поясняющей записки, опираясь на параметры objId и objText,
                /// то создается новая записка, относящаяся к объекту

                BaseNode theNode = (BaseNode)shape;
                // A node that already has a description note falls through to the generic
                // default-note path below.
                if (theNode.DescriptionNote == null)
                {
                    note = Configuration.UpdateConceptNote(location, (BaseNode)shape);
                    return note;
                }
            }
            else if (shape == null)
            {
                // создается записка-примечание к диаграмме
                note = configuration.GetDefaultNote(location, shape, text);
                // A note with no owner shape becomes a free note, stored in both notes and shapes
                // so it is drawn, hit-tested and sized.
                this.AddNote(note);
                return note;
            }
            // Remaining cases (other shapes, nodes without a concept, nodes already described) get
            // a default note that Graph does not add to its own notes collection here.
            note = configuration.GetDefaultNote(location, shape, text);
            // Requires Canvas to be set; a null canvas throws here.
            this.canvas.Invalidate();
            return note;
        }

        #region Methods
        /// <summary>
        /// Clears all graph shapes
        /// </summary>
        public void ClearShapes()
        {
            // Empties the typed collections and the inherited shapes list; navigationShapes is
            // left as it is.
            this.lines.Clear();
            this.nodes.Clear();
            this.notes.Clear();
            this.shapes.Clear();
        }

        /// <summary>
        /// Adds a new line into the graph
        /// </summary>
        /// <param name="line">line to be added</param>
        public void AddLine(BaseLine line)
        {
            // The typed collection is updated first, so if that add throws, shapes is left
            // unchanged.
            this.lines.Add(line);
            this.shapes.Add(line);
        }

        /// <summary>
        /// Adds a new node into the graph
        /// </summary>
        /// <param name="node">node to be added</param>
        public void AddNode(BaseNode node)
        {
            // Nodes is keyed by node Id, so a second node with the same Id throws here before the
            // shapes list is touched.
            this.nodes.Add(node);
            this.shapes.Add(node);
        }

        public void RemoveNode(BaseNode node)
        {
            // Removes the node from the path points of the first line that contains it; later
            // lines keep their reference to it.
            foreach (BaseLine line in this.lines)
            {
                int idx = line.PathPoints.IndexOf(node);
                if (idx != -1)
                {
                    line.PathPoints.RemoveAt(idx);
                    break;
                }
            }
            // The node is taken out of both lists, but lines that start or end at it are left in
            // place.
            this.nodes.Remove(node);
            this.shapes.Remove(node);
        
        }

        public void RemoveNote(BaseNote note)
        {
            // An owned note lives in its owner's child shapes, while a free note lives in the
            // graph's Notes and Shapes, so it is removed only from the place it is stored.
            if (note.Owner != null)
            {
                note.Owner.Shapes.Remove(note);
            }
            else
            {
                Notes.Remove(note);
                Shapes.Remove(note);
            }
        }

        /// <summary>
        /// Adds a new note into the graph
        /// </summary>
        /// <param name="note">note to be added</param>
        public void AddNote(BaseNote note)
        {
            this.notes.Add(note);
            this.shapes.Add(note);
        }
        #endregion
        #region Collections' getters & setters

        /// <summary>
        /// The collection containg all graph lines
        /// </summary>
        public Lines Lines
        {
            get { return lines; }
        }

        /// <summary>
        /// The collection containg all graph notes
        /// </summary>
        public Notes Notes
        {
            get { return notes; }
        }

        /// <summary>
        /// The collection containg all graph nodes
        /// </summary>
        public Nodes Nodes
        {
            get { return nodes; }
        }
        #endregion

        /// <summary>
        /// Draws a graph
        /// </summary>
        /// <param name="graphics">device context to draw on</param>
        public override void Draw(Graphics graphics, ChildrenShapesDrawingMode childrenMode, Rectangle visibleRectangle)
        {
            // Paint order sets stacking: lines first, then nodes over them, then notes, and
            // navigation shapes on top.
            foreach (BaseLine line in this.Lines)
            {
                // Every child is drawn with its own children last, whatever childrenMode the
                // caller passed.
                line.Draw(graphics, ChildrenShapesDrawingMode.DrawChildrenLast, visibleRectangle);
            }
            foreach (BaseNode node in this.Nodes)
            {
                node.Draw(graphics, ChildrenShapesDrawingMode.DrawChildrenLast, visibleRectangle);
            }
            foreach (BaseNote note in this.Notes)
            {
                note.Draw(graphics, ChildrenShapesDrawingMode.DrawChildrenLast, visibleRectangle);
            }
            foreach (BaseShape shape in NavigationShapes)
            {
                shape.Draw(graphics, ChildrenShapesDrawingMode.DrawChildrenLast, visibleRectangle);
            }
        }

        #region svgDrawer

        /// <summary>
        /// Converts graph to SVG picture
        /// </summary>
        /// <returns></returns>
        public string DrawToSVG()
        {
            // Emits shapes in the same order as Draw, so the SVG stacks elements the same way as
            // the screen.
            SVGPicture picture = new SVGPicture();
            picture.Width = Width;
            picture.Height = Height;
            foreach (BaseLine line in this.Lines)
            {       
                picture.DrawLine(line);
            }
            foreach (BaseNode node in this.Nodes)
            {
                picture.DrawNode(node);
            }
            foreach (BaseNote note in this.Notes)
            {
                picture.DrawNote(note);
            }
            foreach (BaseShape shape in NavigationShapes)
            {
                picture.DrawNavShapes(shape);
            }
            return picture.GetSVGPicture();
        }
        #endregion
        #region VisioDrawer

        /// <summary>
        /// Converts graph to Visio VDX drawing
        /// </summary>
        /// <returns></returns>
        public string DrawVisioVDX()
        {
            VisioDoc visioDrawer = new VisioDoc();
            // The drawing is generated from Template.vdx in the application's startup folder, so
            // that file must ship next to the executable.
            return visioDrawer.GenerateDrawing(Path.Combine(Application.StartupPath, "Template.vdx"));
        }
        #endregion

        /// <summary>
        /// Draws a BaseShape object normally
        /// </summary>
        /// <param name="graphics">device context to draw on</param>
        protected override void DrawNormal(Graphics graphics)
        {
        }

        /// <summary>
        /// Returns the first navigation shape, in list order, whose own hit test succeeds, or null.
        /// </summary>
        public BaseShape NavigationHitTest(Point point, Rectangle visibleRectangle)
        {
            foreach (BaseShape shape in navigationShapes)
            {
                BaseShape htShape = shape.HitTest(point, visibleRectangle);
                if (htShape != null)
                    return htShape;
            }
            return null;
        }

        /// <summary>
        /// Searches if a given point lays on one of the graphs's shapes
        /// </summary>
        /// <param name="point">a point to be tested</param>
        /// <returns>a reference to graph's child shape where the given point lays at</returns>
        public override BaseShape HitTest(Point point, Rectangle visibleRectangle)
        {
            // Priority is nodes, then lines, then notes: a point over both a node and a line
            // returns the node. Navigation shapes are not tested here.
            BaseShape result = null;
            foreach (BaseNode node in nodes)
            {
                result = node.HitTest(point, visibleRectangle);
                if (result != null)
                {
                    return result;
                }
            }
            foreach (BaseLine line in lines)
            {
                result = line.HitTest(point, visibleRectangle);
                if (result != null)
                {
                    return result;
                }
            }
            foreach (BaseNote note in notes)
            {
                result = note.HitTest(point, visibleRectangle);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Clears resources uses by the given object
        /// </summary>
        public override void Dispose()
        {
            // Null checks guard each collection before its shapes are disposed; base.Dispose runs
            // last.
            if (nodes != null)
            {
                foreach (BaseNode node in nodes)
                {
                    node.Dispose();
                }
            }
            if (lines != null)
            {
                foreach (BaseLine line in lines)
                {
                    line.Dispose();
                }
            }
            base.Dispose();
        }

        #region Get graph size and location
        
        /// <summary>
        /// Проверяет переданные координаты на превышение или 
        /// отрицательный выход за границы.
        /// </summary>
        private void UpdateMax(int x, int y, ref Int32 mX, ref Int32 mY)
        {
            // Only ever raises the running maxima. For example, with mX = 120, x = 90 leaves 120
            // and x = 150 sets 150, so callers can feed points in any order.
            if (x >= mX)
                mX = x;
            if (y >= mY)
                mY = y;
        }

        /// <summary>
        /// Возвращает размер, который занимает вычерчиваемый граф.
        /// </summary>
        public Rectangle GetLatticeSize()
        {
            // The maxima start at -10000 so that any real coordinate replaces them; with no lines,
            // no visible nodes and no framed notes, the result is -9985 by -9985.
            Int32 maxX = -10000;
            Int32 maxY = -10000;

            #region Refresh size according to the lines
            foreach (BaseLine line in this.Lines)
            {
                // Both branches count the start and end node locations; routed lines also count
                // each bend point.
                if (line.PathPoints.Count == 0)
                {
                    UpdateMax(line.StartNode.Location.X, line.StartNode.Location.Y, ref maxX, ref maxY);
                    UpdateMax(line.EndNode.Location.X, line.EndNode.Location.Y, ref maxX, ref maxY);
                }
                else
                {
                    UpdateMax(line.StartNode.Location.X, line.StartNode.Location.Y, ref maxX, ref maxY);
                    foreach (BaseNode node in line.PathPoints)
                    {
                        UpdateMax(node.X, node.Y, ref maxX, ref maxY);
                    }
                    UpdateMax(line.EndNode.Location.X, line.EndNode.Location.Y, ref maxX, ref maxY);
                }
            }
            #endregion

            #region Refresh size according to the nodes and their descriptions
            foreach (BaseNode node in this.Nodes)
            {
                if (node.Visible == false)
                    continue;

                // Triangles use their outline. With Diameter 10, halfHeight = (int)sqrt(75) = 8,
                // giving corners (X-5, Y+4), (X+5, Y+4) and (X, Y-4). Circles and other nodes use
                // X + Diameter and Y + Diameter.
                if (node is TriangleNode)
                {
                    Int32 halfHeight = (Int32)Math.Sqrt(0.75 * Math.Pow(node.Diameter, 2));
                    UpdateMax(node.X - node.Diameter / 2, node.Y + halfHeight / 2, ref maxX, ref maxY);
                    UpdateMax(node.X + node.Diameter / 2, node.Y + halfHeight / 2, ref maxX, ref maxY);
                    UpdateMax(node.X, node.Y - halfHeight / 2, ref maxX, ref maxY);
                }
                else if (node is SquareNode)
                {
                    // Uses the cached Rectangle, which SquareNode sets only when it draws, so it
                    // stays empty until the square is first painted.
                    UpdateMax(node.X + node.Rectangle.Width, node.Y + node.Rectangle.Height, ref maxX, ref maxY);
                }
                else
                    UpdateMax(node.X + node.Diameter, node.Y + node.Diameter, ref maxX, ref maxY);

                // check Description note
                if (node.DescriptionNote != null)
                {
                    // A node's description note adds to the size even though it is not in the
                    // graph's own Notes.
                    DrawNote(node.DescriptionNote, ref maxX, ref maxY);
                }
            }
            #endregion

            #region Refresh size according to the notes
            foreach (BaseNote note in this.Notes)
            {
                DrawNote(note, ref maxX, ref maxY);
            }
            #endregion
            // The origin is fixed at (0, 0) and a 15-pixel margin is added beyond the furthest
            // right and bottom point.
            return new Rectangle(0, 0, maxX + 15, maxY + 15);
        }

        /// <summary>
        /// Учитывает границы переданной записи при расчете размера графа.
        /// </summary>
        private void DrawNote(BaseNote note, ref Int32 maxX, ref Int32 maxY)
        {
            // Notes drawn with a zero-width pen add nothing to the size.
            if (note.Pen.Width != 0)
            {
                Color bgColor = ((SolidBrush)note.Brush).Color;

                Rectangle noteRectangle = note.Rectangle;
                // An owned note's rectangle is relative to its owner. For example, an owner at
                // absolute (100, 50) and a note rectangle of (10, -20, 40, 15) give a right edge
                // of 150 and a bottom of 45.
                if (note.Owner != null)
                {
                    noteRectangle.X = note.Owner.AbsoluteLocation.X + note.Rectangle.X;
                    noteRectangle.Y = note.Owner.AbsoluteLocation.Y + note.Rectangle.Y;
                }
                
                UpdateMax(noteRectangle.X + noteRectangle.Width, noteRectangle.Y + noteRectangle.Height, ref maxX, ref maxY);
            }
        }
        #endregion
    }
}
