using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using ConceptualAnalysisClasses;

namespace LatticeGraphControls
{
    #region NodeType enum
    /// <summary>
    /// Specifies a type of node
    /// </summary>
    [Flags]
    public enum NodeType
    {
        /// <summary>
        /// Node is viewed as a circle
        /// </summary>
        CircleNode = 1,

        /// <summary>
        /// Node is viewed as a triangle
        /// </summary>
        TriangleNode = 2,
        /// <summary>
        /// Node is viewed as a rhombus
        /// </summary>
        RhombusNode = 4,
        /// <summary>
        /// Node is viewed as a square
        /// </summary>
        SquareNode = 8,
    }
    #endregion

    #region Node Events Arguments

    /// <summary>
    /// Node Events Arguments
    /// </summary>
    public class NodeEventArgs : System.EventArgs
    {
        /// <summary>
        /// The new type, passed to the NodeTypeChanged handler.
        /// </summary>
        public NodeType NodeType;

        public NodeEventArgs(NodeType nodeType)
        {
            this.NodeType = nodeType;
        }
    }
    #endregion

    #region Base Node

    /// <summary>
    /// A base class for any type of node
    /// </summary>
    [Serializable]
    public abstract class BaseNode : BaseShape
    {
        #region Fields
        /// <summary>
        /// A delegate which is being called when when node's type is changed
        /// </summary>
        public delegate void TypeChangedDelegate(BaseNode nodeObj, NodeEventArgs e);

        protected int diameter;
        protected Brush brush;
        protected NodeType nodeType;

        #endregion

        #region Events
        /// <summary>
        /// Replaces any earlier handler instead of adding to it, so only one subscriber is ever
        /// called.
        /// </summary>
        public void SetTypeChangedHandler(TypeChangedDelegate typeChangedHandler)
        {
            NodeTypeChanged = typeChangedHandler;
        }
        #endregion

        /// <summary>
        /// A delegate which is being called when node's type is changed
        /// </summary>
        private TypeChangedDelegate NodeTypeChanged;

        #region Properties

        [Browsable(false)]
        public BaseNote DescriptionNote
        {
            // The first child that is a ConceptNote counts as the description. Any later ones are
            // ignored.
            get
            {
                foreach (BaseShape shape in shapes)
                {
                    if (shape is BaseNote && (shape as BaseNote).NoteType == NoteType.ConceptNote)
                    {
                        return shape as BaseNote;
                    }
                }
                return null;
            }
            // The assigned value is ignored. Any assignment only removes the current concept note,
            // and new notes must be added as children.
            set
            {
                BaseNote note = DescriptionNote;
                if (note != null)
                    this.shapes.Remove(note);
            }
        }

        #region Ancestors and successors lines
        protected internal Lines AncestorsConnections
        {
            get { return ancestorsConnections; }
            set { ancestorsConnections = value; }
        }

        protected internal Lines SuccessorsConnections
        {
            get { return successorsConnections; }
            set { successorsConnections = value; }
        }
        #endregion

        private Lines ancestorsConnections;
        private Lines successorsConnections;

        #region Plain properties
        
        [Browsable(false)]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Sets and gets the current Y coordinate of the node
        /// with determined Y boundaries 
        /// </summary>
        public override Int32 Y
        {
            get
            {
                return this.Location.Y;
            }
            set
            {
                // Values outside the allowed band are dropped without any error, and the node
                // keeps its old Y. The clamps below therefore only run on values already in range.
                if (value > this.GetMaxY() || value < this.GetMinY())
                    return;
                this.location.Y = Math.Max(GetMinY(), value);
                // This reads Y back after the line above has set it, so its effect is the same as
                // clamping value.
                this.location.Y = Math.Min(GetMaxY(), Y);
            }
        }

        /// <summary>
        /// Передача зависимым нодам значения минимального отклонения.
        /// </summary>
        private Int32 GetMinY()
        {
            Int32 result = Int32.MinValue;
            foreach (BaseLine line in successorsConnections)
            {
                if (result < line.EndNode.Y)
                    result = line.EndNode.Y;
            }
            return result + 5; 
        }

        /// <summary>
        /// Передача зависимым нодам значения максимального отклонения
        /// </summary>
        private Int32 GetMaxY()
        {
            Int32 result = Int32.MaxValue;
            foreach (BaseLine line in ancestorsConnections)
            {
                if (result > line.StartNode.Y)
                    result = line.StartNode.Y;
            }
            return result - 5;
        }

        /// <summary>
        /// Gets and sets the diameter of the given node
        /// </summary>
        public int Diameter
        {
            get { return diameter; }
            set { diameter = value; }
        }

        // needed because of the override
        /// <summary>
        /// Determines position of the shape
        /// </summary>
        public override Point Location
        {
            set
            {
                if (value.Y > this.GetMaxY() || value.Y < this.GetMinY())
                    return;
                base.Location = value;
            }
        }
        /// <summary>
        /// Gets and sets the color that is used to fill a node
        /// </summary>
        public virtual Color FillColor
        {
            // Works only when brush is a SolidBrush; any other brush throws on the cast.
            get { return ((SolidBrush)brush).Color; }
            set { ((SolidBrush)brush).Color = value; }
        }

        /// <summary>
        /// Gets and sets the brush that is used to fill a node
        /// </summary>
        [Browsable(false)]
        public Brush Brush
        {
            get { return brush; }
            set { brush = value; }
        }

        private Concept concept;

        [Browsable(false)]
        public Concept Concept
        {
            get { return concept; }
            // The Id follows the concept's ID, and that Id is the key in Nodes. A null concept
            // keeps the old Id.
            set
            {
                concept = value;
                if (concept != null)
                    id = concept.ID.ToString();
            }
        }

        private int dummy;


        [Browsable(false)]
        public Int32 Dummy
        {
            get { return dummy; }
            set { dummy = value; }
        }

        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// BaseNode class default constructor
        /// </summary>
        public BaseNode()
        {
            diameter = 10;
        }

        public BaseNode(Point point)
            : this(point, 10)
        {
        }

        public BaseNode(Point location, Int32 diameter)
            : this(location, diameter,
            new Pen(SystemColors.ControlText),
            new SolidBrush(SystemColors.ControlLightLight))
        {
        }

        /// <summary>
        /// Constructs a node object in a specified location with a specified pen & brush
        /// </summary>
        /// <param name="location">a node's point of location</param>
        /// <param name="pen">a pen</param>
        /// <param name="brush">a brush</param>
        public BaseNode(Point location, Pen pen, Brush brush)
            : this(location, 10, pen, brush)
        {
        }

        /// <summary>
        /// Constructs a node object in a specified location with a 
        /// specified diameter, pen & brush
        /// </summary>
        /// <param name="location">a node's point of location</param>
        /// <param name="diameter">a node's diameter</param>
        /// <param name="pen">a pen</param>
        /// <param name="brush">a brush</param>
        public BaseNode(Point location, int diameter, Pen pen, Brush brush)
            : base(location, pen)
        {
            this.diameter = diameter;
            this.brush = brush;
            successorsConnections = new Lines();
            ancestorsConnections = new Lines();
        }


        public NodeType NodeType
        {
            get
            {
                return nodeType;
            }
            set
            {
                nodeType = value;
                if (NodeTypeChanged != null)
                {
                    NodeTypeChanged(this, new NodeEventArgs(value));
                }
            }
        }

        /// <summary>
        /// Clones a node to a given BaseShape
        /// </summary>
        /// <param name="shape">an instance of BaseShape</param>
        /// <returns>the cloned node</returns>
        public override BaseShape CloneTo(BaseShape shape)
        {
            BaseNode nodeClone = (BaseNode)base.CloneTo(shape);
            nodeClone.Id = this.Id;
            nodeClone.Concept = this.Concept;
            nodeClone.Brush = (SolidBrush)this.Brush.Clone();
            nodeClone.Dummy = this.Dummy;

            // copying connections
            foreach (BaseLine l in this.AncestorsConnections)
            {
                l.EndNode = nodeClone;
            }
            foreach (BaseLine l in this.SuccessorsConnections)
            {
                l.StartNode = nodeClone;
            }

            return nodeClone;
        }

        /// <summary>
        /// Draws a node normally, while consider its location
        /// </summary>
        /// <param name="graphics">device context to draw on</param>
        public override void Draw(Graphics graphics, ChildrenShapesDrawingMode childrenMode, Rectangle visibleRectangle)
        {
            // Nodes whose centre is outside the visible area are skipped both in drawing and in
            // hit-testing, even when part of the shape would show.
            if (!visibleRectangle.Contains(this.Location))
                return;
            base.Draw(graphics, childrenMode, visibleRectangle);
        }


        public override BaseShape HitTest(Point point, Rectangle visibleRectangle)
        {
            if (!visibleRectangle.Contains(this.Location))
                return null;
            return base.HitTest(point, visibleRectangle);
        }

        /// <summary>
        /// Draws a BaseShape object by highlighting it
        /// </summary>
        /// <param name="graphics">device context to draw on</param>
        protected override void DrawHighlighted(Graphics graphics)
        {
            Color oldFillColor = this.FillColor;
            Color oldPenColor = this.Pen.Color;
            float oldPenWidth = pen.Width;
            int oldDiameter = this.diameter;
            // setting highlighted image's properties
            diameter = (int)(oldDiameter * 1.5);
            FillColor = Color.Blue;
            pen.Color = Color.Red;
            pen.Width = pen.Width * 2;

            this.DrawNormal(graphics);

            // restoring old properties
            FillColor = oldFillColor;
            pen.Color = oldPenColor;
            pen.Width = oldPenWidth;
            diameter = oldDiameter; ;

        }
        /// <summary>
        /// Same swap-and-restore as DrawHighlighted, but the diameter is not changed.
        /// </summary>
        protected override void DrawSelected(Graphics graphics)
        {
            Color oldFillColor = this.FillColor;
            Color oldPenColor = this.Pen.Color;
            float oldPenWidth = pen.Width;
            int oldDiameter = this.diameter;

            // setting highlighted image's properties
            FillColor = Color.Gold;
            pen.Color = Color.Blue;
            pen.Width = pen.Width * 2;

            this.DrawNormal(graphics);

            // restoring old properties
            FillColor = oldFillColor;
            pen.Color = oldPenColor;
            pen.Width = oldPenWidth;
            diameter = oldDiameter;
        }

        
        #endregion

        private string id;
    }
    #endregion

    #region SquareNode
    /// <summary>
	/// Node viewed as a square
    /// </summary>
    [Serializable]
    public class SquareNode : BaseNode
    {
        /// <summary>
        /// Constructs a node object in a specified location with a specified diameter
        /// </summary>
        /// <param name="location">a node's point of location</param>
        /// <param name="diameter">a node's diameter</param>
        public SquareNode(Point location, int diameter)
            : base(location, diameter)
        {
			this.nodeType = NodeType.SquareNode;
        }

        /// <summary>
        /// Draws the object regularly
        /// </summary>
        /// <param name="graphics">device context to draw on</param>
        protected override void DrawNormal(Graphics graphics)
        {
            // The location is the centre of the square, so the top-left corner is half a diameter
            // back. Diameter 10 at (50, 50) gives corner (45, 45).
            int x = this.X - this.diameter / 2;
            int y = this.Y - this.diameter / 2;
            graphics.FillRectangle(brush, x, y, this.diameter, this.diameter);
            graphics.DrawRectangle(pen, x, y, this.diameter, this.diameter);

            // The cached rectangle is updated on every draw, and graph sizing uses it.
            rectangle.X = x;
            rectangle.Y = y;
            rectangle.Width = this.diameter;
            rectangle.Height = this.diameter;
        }
    }
    #endregion

    #region Collection of nodes
    /// <summary>
    /// Nodes collection which inherits KeyedCollection 
    /// and implements ISerializable interface to allow serialization
    /// </summary>
    [Serializable]
    public class Nodes : System.Collections.ObjectModel.KeyedCollection<string, BaseNode>, System.Runtime.Serialization.ISerializable
    {
        public Nodes()
            : base()
        {
        }

        /// <summary>
        /// Adds only if no node with the same Id is present. Add, by contrast, throws on a
        /// duplicate key, as KeyedCollection does.
        /// </summary>
        public void AddOnce(BaseNode node)
        {
            if (Contains(node.Id) == false)
                base.Add(node);
        }


        #region ISerializable Members & related

        /// <summary>
        /// The key is the Id, so a node must have a unique, non-null Id before it is added.
        /// Changing the Id afterwards does not re-key the collection.
        /// </summary>
        protected override string GetKeyForItem(BaseNode item)
        {
            return item.Id;
        }

        /// <summary>
        /// A protected constructor for serializing nodes collection
        /// </summary>
        /// <param name="info">SerializationInfo containing all serializable information</param>
        /// <param name="context">StreamingContext containing context</param>
        protected Nodes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Reads back the layout written by GetObjectData: a Count entry, then one entry per
            // node under the names "0" to "Count-1", in their original order.
            int nodesCount = info.GetInt32("Count");
            for (int i = 0; i < nodesCount; i++)
            {
                base.Add((BaseNode)info.GetValue(i.ToString(), typeof(BaseNode)));
            }
        }

        /// <summary>
        /// Fills a SerializationInfo object with nodes collection
        /// </summary>
        /// <param name="info">SerializationInfo to be filled in</param>
        /// <param name="context">StreamingContext containing context</param>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Entry names are the item indexes, so the order of nodes survives a round trip.
            info.AddValue("Count", base.Count);
            int i = 0;
            foreach (BaseNode node in this)
            {
                info.AddValue(i.ToString(), node);
                i++;
            }
        }
        #endregion
    }
    #endregion
}
