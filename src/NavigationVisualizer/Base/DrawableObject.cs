using System.Drawing;

namespace NavigationVisualizer.Base
{
    /// <summary>
    /// base class of drawable objects
    /// </summary>
    public abstract class DrawableObject : IDrawable
    {
        /* color of object frame */
        protected Color m_Color = Color.Black;
        /* stroke width */
        protected int m_PenWidth = 2;
        /* state of object */
        private DraweableObjectStateEnum m_ObjectState = DraweableObjectStateEnum.Normal;

        /// <summary>
        /// color of object frame when higlighted
        /// </summary>
        protected Color m_ColorHighlighted = Color.Lime;
        /// <summary>
        /// color of object frame when selected
        /// </summary>
        protected Color m_ColorSelected = Color.Blue;
        /// <summary>
        /// stroke width for selected element
        /// </summary>
        protected int m_SelectedPenWidth = 3;

        /// <summary>
        /// Arbitrary user object attached to the drawable; the base class never reads it.
        /// </summary>
        protected object m_StoredObject = null;
        private string m_Description = string.Empty;

        /// <summary>
        /// state of object
        /// </summary>
        internal DraweableObjectStateEnum ObjectState
        {
            get
            {
                return m_ObjectState;
            }
            set
            {
                m_ObjectState = value;
            }
        }

        /// <summary>
        /// draw this object
        /// </summary>
        /// <param name="graphics"></param>
        public virtual void Draw(Graphics graphics)
        {
            // Each state selects which drawing routine renders the object; an unlisted state draws
            // nothing.
            switch (m_ObjectState)
            {
                case DraweableObjectStateEnum.Normal:
                    DrawNormal(graphics);
                    break;
                // The highlighted state is drawn with DrawHighlighted.
                case DraweableObjectStateEnum.Highlighted:
                    DrawHighlighted(graphics);
                    break;
                case DraweableObjectStateEnum.Selected:
                    DrawSelected(graphics);
                    break;
            }
        }

        /// <summary>
        /// test hit for this object
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public abstract bool HitTest(Point point);

        /// <summary>
        /// draw object in normal state
        /// </summary>
        /// <param name="graphics"></param>
        protected abstract void DrawNormal(Graphics graphics);

        /// <summary>
        /// draw object in Highlighted state
        /// </summary>
        /// <param name="graphics"></param>
        protected abstract void DrawHighlighted(Graphics graphics);

        /// <summary>
        /// draw object in selected state
        /// </summary>
        /// <param name="graphics"></param>
        protected abstract void DrawSelected(Graphics graphics);

        /// <summary>
        /// stored user object
        /// </summary>
        public object StoredObject
        {
            get
            {
                return m_StoredObject;
            }
            set
            {
                m_StoredObject = value;
            }
        }

        /// <summary>
        /// descriptions of object
        /// </summary>
        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
            }
        }

        /// <summary>
        /// Moves the object's handle to the given point; the meaning of the handle is left to the
        /// derived class.
        /// </summary>
        public abstract void MoveHandleTo(Point point);
        /// <summary>
        /// brief note about object
        /// </summary>
        /// <returns></returns>
        public abstract string ObjectInfo();
    }
}
