/*
 * Draws a straight line between a concept's connection point and a direct neighbour's connection
 * point, and hit-tests clicks against that line. Both endpoints are read from the two linked
 * objects every time the line is drawn, so it follows them when they move. Hit-testing uses a
 * widened outline of the line, built on first use and cached until Invalidate drops it.
 * MoveHandleTo only clears that cache, so the next HitTest rebuilds it from the current endpoints.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace NavigationVisualizer.Base 
{
	public class DrawableConnection : DrawableObject
		{
			#region Atributes

			/// <summary>
			/// Cached clickable area built from m_OblastPath; null until the first HitTest and
			/// again after Invalidate.
			/// </summary>
			protected Region		m_OblastRegion		= null;
			protected GraphicsPath	m_OblastPath		= null;

			/// <summary>
			/// The two linked endpoints; they must be set before drawing or hit-testing, since both
			/// read their ConnectionPoint.
			/// </summary>
			DrawableConcept			m_DConcept;
			DrawableDirectNeighbour	m_DNeighbour;

			#endregion

			public DrawableConnection() 
			{
				m_Color				= Color.Black;
				m_ColorSelected		= Color.Blue;
				m_ColorHighlighted	= Color.Pink;

				m_PenWidth			= 2;
				m_SelectedPenWidth	= 4;
			}
			public DrawableConnection(Color clNormal, Color clSelected, Color clHighLighted, int penNormal, int penSelected, DrawableConcept cConcept, DrawableDirectNeighbour cNeighbour)
			{
				m_Color				= clNormal;
				m_ColorSelected		= clSelected;
				m_ColorHighlighted	= clHighLighted;

				m_PenWidth			= penNormal;
				m_SelectedPenWidth	= penSelected;

				m_DConcept			= cConcept;
				m_DNeighbour		= cNeighbour;
			}
			/// <summary>
			/// Runs the default constructor first for the colours and widths, then links the
			/// endpoints.
			/// </summary>
			public DrawableConnection (DrawableConcept cConcept, DrawableDirectNeighbour cNeighbour): this()
			{
				m_DConcept			= cConcept;
				m_DNeighbour		= cNeighbour;
			}

		#region Overrides
			public override bool  HitTest(Point point) 
			{
				// Builds the cached area if there is none, so the first click creates it.
				CreateHelperObjects();
				return m_OblastRegion.IsVisible(point);
			}

			#region Calculate graphics Path help
			private void CreateHelperObjects() 
			{
				if (m_OblastPath != null)
					return;
					
				m_OblastPath				= new GraphicsPath();
				// The hit band is a bit wider than the drawn line, to make it easier to click.
				// With the defaults it is 2 + 4 = 6 wide in Normal state and 4 + 2 = 6 in the
				// other states.
				int	pen = m_SelectedPenWidth + 2;
				if (ObjectState == DraweableObjectStateEnum.Normal) 
					pen = m_PenWidth + 4;
				
				Pen pero = new Pen(Color.Black, pen);

				m_OblastPath.AddLine(ConnectToConcept.X, ConnectToConcept.Y, ConnectToNeighbour.X, ConnectToNeighbour.Y);
				m_OblastPath.Widen(pero);
				m_OblastRegion = new Region(m_OblastPath);
			}

			/// <summary>
			/// Disposes and clears both cached GDI+ objects so that CreateHelperObjects rebuilds
			/// them on the next HitTest.
			/// </summary>
			protected void Invalidate() 
			{
				if (m_OblastPath != null) 
				{
					m_OblastPath.Dispose();
					m_OblastPath = null;
				}
				if (m_OblastRegion != null) 
				{
					m_OblastRegion.Dispose();
					m_OblastRegion = null;
				}
			}
			#endregion

			public override void MoveHandleTo(Point point)
			{
				Invalidate();
			}

			protected override void DrawNormal(Graphics graphics) 
			{
				graphics.SmoothingMode = SmoothingMode.AntiAlias;

				Pen pen				= new Pen(m_Color, m_PenWidth);

				graphics.DrawLine(pen, ConnectToConcept.X, ConnectToConcept.Y, ConnectToNeighbour.X, ConnectToNeighbour.Y);
				pen.Dispose();
			}
			protected override void DrawHighlighted(Graphics graphics) 
			{
				graphics.SmoothingMode = SmoothingMode.AntiAlias;

				Pen pen									= new Pen(m_ColorHighlighted, m_SelectedPenWidth);
				graphics.DrawLine(pen, ConnectToConcept.X, ConnectToConcept.Y, ConnectToNeighbour.X, ConnectToNeighbour.Y);
				pen.Dispose();
			}
			protected override void DrawSelected(Graphics graphics) 
			{
				graphics.SmoothingMode = SmoothingMode.AntiAlias;
				Pen pen									= new Pen(m_ColorSelected, m_SelectedPenWidth);

				graphics.DrawLine(pen, ConnectToConcept.X, ConnectToConcept.Y, ConnectToNeighbour.X, ConnectToNeighbour.Y);
				
				pen.Dispose();
			}
			
		#endregion

			public override string ObjectInfo()
			{
				return Description;
			}

		#region Properties
		Point ConnectToNeighbour			{ get { return m_DNeighbour.ConnectionPoint;	} }
		Point ConnectToConcept				{ get { return m_DConcept.ConnectionPoint;		} }

		public DrawableConcept DConcept				{ get { return m_DConcept;						} set { m_DConcept	= value;						}}
		public DrawableDirectNeighbour DNeighbour	{ get { return m_DNeighbour;					} set { m_DNeighbour = value;						}}

		#endregion
	}
}
