using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace LatticeGraphControls
{
	/// <summary>
	/// Base class for drawing all shapes  
	/// </summary>
	[Serializable]

	public abstract class BaseShape : IDisposable, IDrawable
	{
		/// <summary>
		/// Pen used to draw shape border.
		/// </summary>
		protected Pen pen;

		/// <summary>
		/// Shape's rectangle
		/// </summary>
		protected Rectangle rectangle;

		/// <summary>
		/// Not serialized, so after deserialization this list is null. Dispose checks for that.
		/// </summary>
		[NonSerialized]
        protected List<IDisposable> objectsToDispose;

		/// <summary>
		/// Child shapes
		/// </summary>
		protected BaseShapesCollection shapes;

		/// <summary>
		/// Parent shapes
		/// </summary>
		protected BaseShape owner;

		/// <summary>
		/// A custom property to hold data that you want
		/// </summary>
		protected object tag;

		/// <summary>
		/// Drawing mode of the shape.If this value is set to ShapeState.Highlighted then it 
		/// will be drawn in highlighted mode.
		/// </summary>
		protected ShapeState state;
        

        protected Point location;

        /// <summary>
        /// Whether or not this shape is visible on the editor surface.
        /// </summary>
        public virtual bool Visible
        {
            get
            {
                // Only the Normal drawing state honours this flag. Highlighted and Selected shapes
                // are drawn even when hidden.
                return visible;
            }
            set
            {
                visible = value;

            }
        }        

		/// <summary>
		/// Create new instance of LatticeGraphControls.BaseShape class
		/// </summary>
		public BaseShape() : this(new Point(0, 0), null)
		{
		}

		/// <summary>
		/// Create new instance of LatticeGraphControls.BaseShape class
		/// </summary>
		/// <param name="pen">Pen with which shape should be drawn </param>
		public BaseShape(Pen pen) : this(new Point(0, 0), pen)
		{
		}

		/// <summary>
		/// Create new instance of LatticeGraphControls.BaseShape class
		/// </summary>
		/// <param name="location">Top left corner of the shape</param>
		/// <param name="pen">Pen with which shape should be drawn </param>
		public BaseShape(Point location, Pen pen) : this(location, pen, null)
		{
		}


        /// <summary>
        /// A value that stores the absolute location
        /// </summary>
        protected Point absoluteLocation = Point.Empty;
        private Boolean visible= true;

		/// <summary>
		/// Create new instance of LatticeGraphControls.BaseShape class
		/// </summary>
		/// <param name="location">Top left corner of the shape</param>
		/// <param name="pen">Pen with which shape should be drawn </param>
		/// <param name="owner">Parent shape</param>
		public BaseShape(Point location, Pen pen, BaseShape owner)
		{
			// The owner's collection is not updated here, unlike the Owner setter. Callers must
			// add the shape to the owner's Shapes themselves.
			this.owner=owner;
			this.rectangle.Location = location;
			this.location = location;			
			this.pen = pen;
            objectsToDispose = new List<IDisposable>();
			// The constructor's pen is disposed with the shape. A null pen is added too, and
			// Dispose skips it.
			objectsToDispose.Add(this.pen);
			shapes=new BaseShapesCollection();
		}

		/// <summary>
		/// This protected function is defined in the classes derived from this class
		/// to draw the shape normally.
		/// </summary>
		/// <param name="graphics">Graphics in which shape is to be drawn</param>
		protected abstract void DrawNormal(Graphics graphics);

		public virtual Point Location
		{
			set
			{
				location = value;
				// Clearing the stored absolute location marks it stale after any move. The getter
				// always recomputes from the owner chain anyway.
				absoluteLocation = Point.Empty ;
			}
			get
			{
				return location;
			}
		}

		/// <summary>
		/// Get Absolute location of the shape
		/// </summary>
		[Browsable(false)]
		public virtual Point AbsoluteLocation
		{
			set
			{
				if (owner != null)
				{
					// This reduces to value minus the owner's absolute location, which turns an
					// absolute point into one relative to the owner. Example: owner at (100,40)
					// and value (130,50) give Location (30,10).
					Location = Point.Add(Point.Subtract(Point.Subtract(value, (Size)owner.AbsoluteLocation), (Size)Location), (Size)Location);
				}
				else
				{
					Location = value;
				}		 
			}
			get
			{			
				return GetAbsoluteLocation();
			}
		}	

		///<summary>
		/// Gets or sets the width of this shape's bordering pen. 
		///</summary>
		public virtual float LineWidth
		{
			set
			{
				// Width, dash style and colour are stored only in the pen, so these accessors
				// throw NullReferenceException when the shape was built without a pen.
				pen.Width = value;
			}
			get
			{
				return pen.Width;
			}
		}

		/// <summary>
		/// The DashStyle to use when drawing this shape's border.
		/// </summary>
		public virtual DashStyle DashStyle
		{
			set{pen.DashStyle=value;}
			get{return pen.DashStyle;}
		}

		/// <summary>
		/// Gets or sets the state of the shape.
		/// See LatticeGraphControls.ShapeState for more info.
		/// </summary>
		[Browsable(false)]
		public virtual ShapeState State
		{
			set{state=value;}
			get{return state;}
		}

		/// <summary>
		/// The color of thos shape's bordering pen.
		/// </summary>
		[Description("Color with which the lines are drawn")]
		public virtual Color LineColor
		{
			set{ pen.Color=value;}
			get{return pen.Color;}
		}
		

		/// <summary>
		/// The bordering pen of the shape.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public virtual Pen Pen
		{
			get{return pen;}
			set{pen=value;}
		}

		/// <summary>
		/// Parent shape to this shape
		/// </summary>
		[Browsable(false)]
		public virtual BaseShape Owner
		{
			set
			{
				owner=value;
				
				if(value != null)
				{
					// Each assignment appends this shape to the new owner's children. Setting null
					// only detaches the reference; no collection changes.
					owner.Shapes.Add(this);
					absoluteLocation=Point.Empty;
				}
			}
			get{return owner;}
		}

		/// <summary>
		/// Bounding rectangle of the shape.
		/// </summary>
		[Browsable(false)]
		public virtual Rectangle Rectangle
		{
			get{return rectangle;}
		}


        /// <summary>
        /// Add shape to child shape
        /// </summary>
        /// <param name="shape">shape</param>
        public void AddChildShape(BaseShape shape)
        {
            shapes.Add(shape);
        }

        /// <summary>
        /// Custom data
        /// </summary>
        [Browsable(false)]
        [XmlIgnore()]
        public virtual object Tag
        {
            set { tag = value; }
            get {return tag;}
        }

		/// <summary>
		/// Child shapes of this shape.
		/// </summary>
		[Browsable(false)]
		public virtual BaseShapesCollection Shapes
		{
			get{return shapes;}
		}


		/// <summary>
		/// Draw the shape when it state is ShapeState.Higlighted.
		/// This shape will be drawn the same way as it is drawn normally but
		/// with the larger width and different color according to the value passed
		/// by Color option of the ShapeControl.
		/// </summary>
		/// <param name="graphics">Graphics in which to draw this shape.</param>
		protected virtual void DrawHighlighted(Graphics graphics)
		{
			// set the pen with which the shape will be drawn
			Color color=pen.Color;
			float width=pen.Width;			
			HLSRGB hls=new HLSRGB(color);

			// set the width for highlighted mode
			pen.Width=width*3;

		    // set the color according to the brightness
			if(color.GetBrightness()>0.5)
				hls.DarkenColor(0.5F);
			else
				hls.LightenColor(0.5F);

			// draw the shape
			pen.Color=hls.Color;
			DrawNormal(graphics);

			// restore the original color and width
			pen.Color=color;
			pen.Width=width;
			
		}
		/// <summary>
		/// Draw the shape when it state is ShapeState.Selected.
		/// This shape will be drawn the same way as it is drawn normally but
		/// with the larger width and different color according to the value passed
		/// by Color option of the ShapeControl.
		/// </summary>
		/// <param name="graphics">Graphics in which to draw this shape.</param>
		protected virtual void DrawSelected(Graphics graphics)
		{
			// set the pen with which the shape will be drawn
			Color color=pen.Color;
			float width=pen.Width;			
			HLSRGB hls=new HLSRGB(color);

			// set the width for selected mode
			pen.Width=width*2;

			// set the color according to the brightness
			if(color.GetBrightness()>0.5)
				hls.DarkenColor(0.3F);
			else
				hls.LightenColor(0.3F);

			// draw the shape
			pen.Color=hls.Color;
			DrawNormal(graphics);

			// restore the original color and width
			pen.Color=color;
			pen.Width=width;
			
		}

		
		/// <summary>
		/// Draw child sapes
		/// </summary>
		/// <param name="graphics">Graphics in which to draw this shape.</param>
		/// <param name="childrenMode">Mode of drawing child shapes.</param>
		/// <param name="visibleRectangle">Rectangle defining the visible part of area.
		/// If the bounding rectangle of the shape is not intersecting with this rectangle shape will
		/// not be drawn.Use Rectangle.Empty value to draw shape regardless of boundaries.</param>
		public virtual void DrawChildren(Graphics graphics,ChildrenShapesDrawingMode childrenMode,
			Rectangle visibleRectangle)
		{
			// The visible rectangle is only passed down. No clipping happens at this level.
			foreach(BaseShape shape in Shapes)
				shape.Draw(graphics,childrenMode,visibleRectangle);	
		}

		/// <summary>
		/// Fills the shapes of certain type into the collection supplied.
		/// </summary>
		/// <param name="type">Type of shape getting collected.</param>
		/// <param name="shapesOfType">Collection on which to add the shapes of certain type.</param>
		public void GetShapesOfType(Type type,BaseShapesCollection shapesOfType)
		{
			// Matches the exact runtime type only. Instances of derived classes are not collected.
			if(this.GetType()==type)
				shapesOfType.Add(this);
			
			foreach(BaseShape shape in shapes)
				shape.GetShapesOfType(type,shapesOfType);
		}

		/// <summary>
		/// Draw this Shape and all the shapes contained in it according to the state of the shape 
		/// and the mode in which all the child shapes to be drawn.
		/// </summary>
		/// <param name="graphics">Graphics in which to draw this shape.</param>
		/// <param name="childrenMode">Mode of drawing child shapes.</param>
		/// <param name="visibleRectangle">Rectangle defining the visible part of area.
		/// If the bounding rectangle of the shape is not intersecting with this rectangle shape will
		/// not be drawn.Use Rectangle.Empty value to draw shape regardless of boundaries.</param>
		public virtual void Draw(Graphics graphics,ChildrenShapesDrawingMode childrenMode
			,Rectangle visibleRectangle)
		{
			// The mode decides whether children paint underneath (drawn first) or on top of (drawn
			// last) this shape. Any other mode skips the children.
			if(childrenMode==ChildrenShapesDrawingMode.DrawChildrenFirst)
				DrawChildren(graphics,childrenMode,visibleRectangle);		

			switch(state)
			{
				case ShapeState.Normal :
					if (this.visible)
					{
					DrawNormal(graphics);
					}
					break;

				case ShapeState.Highlighted :
					DrawHighlighted(graphics);					
					break;

				case ShapeState.Selected :
					DrawSelected(graphics);
					break;
			}
			
			if(childrenMode==ChildrenShapesDrawingMode.DrawChildrenLast)
				DrawChildren(graphics,childrenMode,visibleRectangle);
		}


		/// <summary>
		/// X coordinate of top left corner of this shape w.r.t the top left corner of
		/// the parent shape.
		/// </summary>
		public virtual int X
		{
			get{return location.X;}
			set
			{				
				location.X=value;
				absoluteLocation=Point.Empty;
			}
		}

		/// <summary>
		/// Y coordinate of top left corner of this shape w.r.t the top left corner of
		/// the parent shape.
		/// </summary>
		public virtual int Y
		{
			get{return location.Y;}
			set
			{
				location.Y=value;
				absoluteLocation=Point.Empty;
			}
		}

		/// <summary>
		/// Move this shape from its current position to the new position.Actually moves
		/// the top left corner of the shape to specified distance.
		/// </summary>
		/// <param name="distance">Move shape this distance from its current position</param>
		public virtual void Move(Point distance)
		{
			X=X+distance.X;
			Y=Y+distance.Y;
			absoluteLocation=Point.Empty;
		}

		/// <summary>
		/// Computes the location of the shape relative to the top level owner.
		/// </summary>
		/// <returns>Absolute location of the shape.</returns>
		public virtual Point GetAbsoluteLocation()
		{
			if (owner == null)
				return Location;

			return Point.Add(Location, (Size)owner.AbsoluteLocation);
		}


		/// <summary>
		/// Whether or not particular point and visible rectangle collides with the shape or not.
		/// </summary>
		/// <param name="point">Return the child shape which contains this point.</param>
		/// <param name="visibleRectangle">Rectangle defining the visible part of area.
		/// Only shapes which are intersecting with this rectangle will be checked.</param>
		/// <returns>Shape which is contatining the point passesd as parameter.
		/// Return null if point is not inside any shapes.</returns>
		public virtual BaseShape HitTest(Point point,
			Rectangle visibleRectangle)
		{			
			// Children are tested first, so a child wins over its parent wherever they overlap,
			// and the first matching child in collection order is returned.
			foreach(BaseShape childShape in shapes)
			{
				BaseShape shape=childShape.HitTest(point,visibleRectangle);
				if(shape!=null)
				{
					return shape;
				}
			}

			Rectangle bounds=Rectangle;
			// A 2-pixel margin on each side makes thin shapes easier to hit.
			bounds.Inflate(2,2);


			if(owner!=null)
			{
				// Rectangle is relative to the owner, so it is moved into absolute coordinates
				// before comparing with the point.
				bounds.Offset(owner.AbsoluteLocation);
			}

			// An empty visible rectangle never intersects anything, so passing Rectangle.Empty
			// here makes every hit test return null.
			if(visibleRectangle.IntersectsWith(bounds)==false)			
				return null;

			if(bounds.Contains(point)==true)
				return this;

			return null;
		}

		/// <summary>
		/// Dispose this shape.
		/// </summary>
		public virtual void Dispose()
		{
			// Children are disposed before this shape's own resources.
			foreach(BaseShape shape in shapes)			
				shape.Dispose();
			

			if(objectsToDispose!=null)
			{
				foreach(IDisposable disposable in objectsToDispose)
				{
					if(disposable!=null)
						disposable.Dispose();
				}
			}
		}

		/// <summary>
		/// Clone this shape to the shape passed as parameter
		/// </summary>
		/// <param name="shape">Shape to which this shape should be cloned to.</param>
		/// <returns>A clone of this shape.</returns>
		public virtual BaseShape CloneTo(BaseShape shape)
		{		
			// The pen is cloned so that disposing either shape leaves the other's pen usable.
			shape.Pen=(Pen)Pen.Clone();
			shape.DashStyle=DashStyle;
			shape.Owner=Owner;			
			shape.Location=Location;
			shape.rectangle=Rectangle;		
			shape.Tag=Tag;
			shape.Visible = Visible;

			// Children are moved, not copied: they are re-owned by the clone, and their Location
			// stays relative.
			foreach(BaseShape childShape in Shapes)
			{
				childShape.owner=shape;
				shape.Shapes.Add(childShape);
			}
			return shape;
		}

        /// <summary>
        /// Return a target point where connection line should end with note rectangle
        /// </summary>
        /// <param name="point">Starting point of line</param>
        /// <returns>Point where connection line should end.</returns>
        public virtual Point GetConncetionPoint(Point point)
        {
            // Both the rectangle and the point are in absolute coordinates once the rectangle is
            // offset by the owner.
            Rectangle source = Rectangle.Ceiling(Rectangle);

            // if it has owner, be it absolute point
            if (owner != null)                
                source.Offset(owner.AbsoluteLocation);

            // indicates center of rectangle
            int midX = (source.Left + source.Right) / 2;
            int midY = (source.Top + source.Bottom) / 2;

            // A point level with the box, strictly between its top and bottom, connects to the
            // middle of the nearer side. Otherwise it connects to the middle of the top or bottom
            // edge. Example: box (10,20) size 40x20 has centre (30,30). Point (5,25) gives
            // (10,30), and point (35,50) gives (30,40).
            if (point.Y > source.Top && point.Y < source.Bottom) // if staring point is somewhere in middle of rectangle 
            {
                if (point.X < midX)
                    return new Point(source.Left, midY);                            
                else
                    return new Point(source.Right, midY);                                
            }
            else
            {
                if (point.Y < midY)
                    return new Point(midX, source.Top);
                else
                    return new Point(midX, source.Bottom);
            }
        }
    }
}
