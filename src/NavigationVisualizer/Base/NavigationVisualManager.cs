/*
 * Lays out and paints one step of navigation through a concept lattice. The concept selected in
 * NavigationManager sits at a computed point, its ancestors are spread along the top edge and its
 * successors along the bottom, and each is joined to it by a DrawableConnection. UpdateLayout
 * rebuilds every drawable object from the manager's current state, and DrawAll paints them;
 * DrawAll must run after a layout, since m_DrawableConcept starts null. The hit-test, highlight
 * and select methods map mouse points to these objects, checking the central concept, then
 * neighbours, then connections, and they share the m_LastSelected and m_LastHighlighted
 * references. Navigation calls move the manager and then lay out and repaint through
 * ChangePosition.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LANRERIA.Navigation.Manager;
using LANRERIA.Navigation.BaseClass;
using LANRERIA.ContextClasses;
using System.Data;
using NavigationVisualizer.Properties;
using NavigationVisualizer.Forms;

namespace NavigationVisualizer.Base {
    using NavigationManager = LANRERIA.Navigation.Manager.NavigationManager;

    public class NavigationVisualManager {

        /// <summary>
        /// Font name and size are used both to measure the central concept's text and to build
        /// DrawableConcept, so measurement and drawing agree.
        /// </summary>
        const string cFontName = "Arial";

        const int cFontSize = 12;

        private NavigationManager m_Manager = null;
        public Concept[] Bookmarks { get { return m_Bookmarks; } }
        Concept[] m_Bookmarks = new Concept[10];

        public DrawableConcept DrawableConcept { get { return m_DrawableConcept; } }
        DrawableConcept m_DrawableConcept = null;

        public List<DrawableConnection> Connections { get { return m_Connections; } }
        List<DrawableConnection> m_Connections = null;

		public List<DrawableDirectNeighbour> Neighbours { get { return m_Neighbours; } }
		List<DrawableDirectNeighbour> m_Neighbours = null;

        /// <summary>
        /// These hold the object last put in Selected state and the one last put in Highlighted
        /// state. The state-changing methods read both, so an object holding both roles keeps the
        /// right look when one of them ends.
        /// </summary>
        DrawableObject m_LastSelected = null;
        DrawableObject m_LastHighlighted = null;

        private DrawingCanvas m_DrawingCanvas;


        public NavigationVisualManager(NavigationManager manager, DrawingCanvas canvas) {
            m_Manager = manager;
            m_Connections = new List<DrawableConnection>();
			m_Neighbours = new List<DrawableDirectNeighbour>();
            m_DrawingCanvas = canvas;
        }


        public void AutoArrange() {
            UpdateLayout();          
        }

        /// <summary>
        /// Paints in layers: background, connection lines, overflow warnings, neighbour boxes, and
        /// finally the central concept, so the boxes cover the ends of the lines. The top and
        /// bottom edges of rect anchor the warnings.
        /// </summary>
        public void DrawAll(Graphics graphics, Rectangle rect) {
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            graphics.Clear(Color.LightGray);

            m_DrawingCanvas.UpdateGraphics(ref graphics);

            //connections
            foreach (IDrawable connection in m_Connections)
                connection.Draw(graphics);

            // If ancestors exist but UpdateLayout did not place them, a filled triangle is drawn.
            // It runs from the concept's centre to the two top corners of rect, each inset by 10,
            // and the ancestor count is written centred under the top edge.
            bool b = (m_Manager.Ancestors.Count == 0) || m_AddedAnc;
            if (!b) {
                Point Odkud = new Point(rect.Left + 10, rect.Top + 10);
                Point Kam = new Point(rect.Right - 10, rect.Top + 10);

                System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();
                p.AddPolygon(new Point[] { m_PoziceConcept, Odkud, Kam });

                graphics.FillPath(Brushes.LightGoldenrodYellow, p);

                Pen pen = new Pen(Brushes.Azure, 2F);
                graphics.DrawPath(pen, p);

                Font myfont = new Font(cFontName, 12F, FontStyle.Bold);
                Point koncovy_bod = new Point(0, 0);
                string myStr = string.Empty;
                myStr = string.Format("Too many edges to ancestors ({0})", m_Manager.Ancestors.Count);

                SizeF textsize = graphics.MeasureString(myStr, myfont);
                // Centres the text horizontally. With Odkud.X 10, Kam.X 810 and a text width of
                // 300, X = 10 + (800 - 300) / 2 = 260. Y sits one text height plus 10 below the
                // top line.
                koncovy_bod = new Point(Odkud.X + ((Kam.X - Odkud.X) - (int)textsize.Width) / 2,
                    Kam.Y + (int)textsize.Height + 10);
                graphics.DrawString(myStr, myfont, Brushes.Plum, koncovy_bod);
            }

            // The same test is applied to successors: the bottom warning appears only when
            // successors exist and UpdateLayout left them out.
            if (m_Manager.Succestors.Count > 0) {
                b = m_AddedSucc;
            } else {
                b = true;
            }
            if (!b) {
                Point Odkud = new Point(rect.Left + 10, rect.Bottom - 10);
                Point Kam = new Point(rect.Right - 10, rect.Bottom - 10);

                System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();
                p.AddPolygon(new Point[] { m_PoziceConcept, Odkud, Kam });

                graphics.FillPath(Brushes.LightGoldenrodYellow, p);

                Pen pen = new Pen(Brushes.Azure, 2F);
                graphics.DrawPath(pen, p);

                Font myfont = new Font(cFontName, 12F, FontStyle.Bold);
                Point koncovy_bod = new Point(0, 0);
                string myStr = string.Empty;
                myStr = string.Format("Too many edges to successtors ({0})", m_Manager.Succestors.Count);

                SizeF textsize = graphics.MeasureString(myStr, myfont);
                // Mirrors the top text, placed one text height plus 10 above the bottom line.
                koncovy_bod = new Point(Odkud.X + ((Kam.X - Odkud.X) - (int)textsize.Width) / 2,
                    Kam.Y - (int)textsize.Height - 10);
                graphics.DrawString(myStr, myfont, Brushes.Plum, koncovy_bod);

            }

			//neighbours
			foreach (IDrawable neighbor in m_Neighbours)
				neighbor.Draw(graphics);

            //description of current concept
            m_DrawableConcept.Draw(graphics);
        }

		/// <summary>
		/// First clears the previous highlight, restoring it to Selected if it is also the current
		/// selection and to Normal otherwise. Then it highlights the first object under point,
		/// checking the concept, then neighbours, then connections.
		/// </summary>
		internal bool TryHighlightObject(Point point) {
			bool retValue = false;

			if(m_LastHighlighted != null) {
				m_LastHighlighted.ObjectState = DraweableObjectStateEnum.Normal;
				if(m_LastHighlighted == m_LastSelected) {
					m_LastHighlighted.ObjectState = DraweableObjectStateEnum.Selected;
				}
				m_LastHighlighted = null;
			}

			if(m_DrawableConcept.HitTest(point)) {
				m_DrawableConcept.ObjectState = DraweableObjectStateEnum.Highlighted;
				m_LastHighlighted = m_DrawableConcept;
				return true;
			}

			foreach(DrawableDirectNeighbour item in m_Neighbours) {
				if(item.HitTest(point)) {
					m_LastHighlighted = item;
					item.ObjectState = DraweableObjectStateEnum.Highlighted;
					return true;
				}
			}

			foreach(DrawableConnection item in m_Connections) {
				if(item.HitTest(point)) {
					m_LastHighlighted = item;
					item.ObjectState = DraweableObjectStateEnum.Highlighted;
					return true;
				}
			}

			return true;
		}

		public DrawableObject LastSelected {
			get {
				return m_LastSelected;
			}
		}

		public DrawableObject LastHighlighted {
			get {
				return m_LastHighlighted;
			}
		}

		/// <summary>
		/// Dropping an existing selection returns the old object to Normal and also forgets the
		/// highlight reference. The first object hit, in the order concept, neighbours,
		/// connections, becomes Selected. With no hit, nothing stays selected and false is
		/// returned.
		/// </summary>
		internal bool TrySelectObject(Point point) {
			if(m_LastSelected != null) {
				m_LastSelected.ObjectState = DraweableObjectStateEnum.Normal;
				m_LastHighlighted = null;
				m_LastSelected = null;
			}

			if(m_DrawableConcept.HitTest(point)) {
				m_DrawableConcept.ObjectState = DraweableObjectStateEnum.Selected;
				m_LastSelected = m_DrawableConcept;
				return true;
			}

			foreach(DrawableDirectNeighbour item in m_Neighbours) {
				if(item.HitTest(point)) {
					m_LastSelected = item;
					item.ObjectState = DraweableObjectStateEnum.Selected;
					return true;
				}
			}

			foreach(DrawableConnection item in m_Connections) {
				if(item.HitTest(point)) {
					m_LastSelected = item;
					item.ObjectState = DraweableObjectStateEnum.Selected;
					return true;
				}
			}

			return false;
		}


        /// <summary>
        /// Rebuilds the layout and paints at once, on a graphics object from CreateGraphics that
        /// the using block disposes, instead of waiting for a Paint event.
        /// </summary>
        public void ChangePosition() {
			UpdateLayout();
            using(Graphics graphics = m_DrawingCanvas.CreateGraphics()) {
                DrawAll(graphics, new Rectangle(m_DrawingCanvas.Left, m_DrawingCanvas.Top, m_DrawingCanvas.Width, m_DrawingCanvas.Height));
            }
        }

        private Size GetConceptInnerSize() {
            using(Graphics graphics = m_DrawingCanvas.CreateGraphics()) {
                Font myFont = new Font(cFontName, cFontSize);
                string myStr = string.Format("Objects: ({0})", m_Manager.SelectedConcept.ObjectsCount);
                SizeF textSize1 = graphics.MeasureString(myStr, myFont);

                myStr = string.Format("Attributes: ({0})", m_Manager.SelectedConcept.AttributesCount);
                SizeF textSize2 = graphics.MeasureString(myStr, myFont);
                Size resultSize = new Size((int)Math.Max(textSize1.Width, textSize2.Width) + 8, (int)(textSize1.Height + textSize2.Height) + 8);
                return resultSize;
            }
        }

        /// <summary>
        /// Centre of the selected concept as placed by UpdateLayout. DrawAll uses it as the apex of
        /// the overflow triangles.
        /// </summary>
        private Point m_PoziceConcept = new Point();
        public Point PoziceConcept { get { return m_PoziceConcept; } }

        /// <summary>
        /// Records the vertical slot UpdateLayout chose: 1 for the upper third, 2 for the lower
        /// third, 0 for the middle.
        /// </summary>
        private int m_PoziceTretina = 0;
        public int PoziceTretina { get { return m_PoziceTretina; } }

		/// <summary>
		/// UpdateLayout sets each flag to true only when that side's neighbours were laid out.
		/// DrawAll shows an overflow warning for a side that has neighbours but whose flag is
		/// false.
		/// </summary>
		bool m_AddedSucc = false;
		bool m_AddedAnc = false;

        /// <summary>
        /// Recreates every drawable from NavigationManager's selected concept, its ancestors and
        /// its successors. The central concept is rebuilt as a new Selected object, so it replaces
        /// any earlier selection reference.
        /// </summary>
        private void UpdateLayout() {
            Size innerSize = GetConceptInnerSize();
            innerSize.Height += 8;

            Point pagePosition;
            // With successors only, the concept moves up to a third of the height, leaving room
            // below. With ancestors only, it moves to two thirds. With both or neither, it stays
            // centred.
            if(m_Manager.Succestors.Count > 0 && m_Manager.Ancestors.Count <= 0) {
                pagePosition = new Point(m_DrawingCanvas.Width / 2, m_DrawingCanvas.Height / 3);
                m_PoziceTretina = 1;
            } else {
                if(m_Manager.Succestors.Count <= 0 && m_Manager.Ancestors.Count > 0) {
                    pagePosition = new Point(m_DrawingCanvas.Width / 2, 2 * (m_DrawingCanvas.Height / 3));
                    m_PoziceTretina = 2;
                } else {
                    pagePosition = new Point(m_DrawingCanvas.Width / 2, m_DrawingCanvas.Height / 2);
                    m_PoziceTretina = 0;
                }
            }

            m_PoziceConcept = pagePosition;

			//current concept
			m_DrawableConcept = new DrawableConcept(m_Manager.SelectedConcept, pagePosition, cFontName, cFontSize);
			m_DrawableConcept.ObjectState = DraweableObjectStateEnum.Selected;
			m_LastSelected = m_DrawableConcept;

			//connections
			m_Connections.Clear();
            m_Neighbours.Clear();
			DrawableDirectNeighbour neighbourNode = null;

            // Horizontal gap between ancestors: the width less a 10 margin on each side, split
            // into count + 1 parts. A width of 820 with 3 ancestors gives 800 / 4 = 200, placing
            // them at x 210, 410 and 610.
            int odleseni = (m_DrawingCanvas.Width - 20) / ((m_Manager.Ancestors.Count) + 1);
            int pozice = 10 + odleseni;
            DrawableConnection connection = null;

            string description = string.Empty;

            // This setting is passed as the count argument to every text helper below.
            int pocetPrvku = Settings.Default.ShowItemsCount;

            // Object share is measured against the top concept's object count, and attribute share
            // against the bottom concept's attribute count. For example, 15 of 60 objects gives
            // 25, printed in fixed-point form.
            m_DrawableConcept.Description = (m_Manager.SelectedConcept.Description
                + "\n" + string.Format("Objects ({0:F}%) ", (double)(m_Manager.SelectedConcept.ObjectsCount) / (double)(m_Manager.TopConcept.ObjectsCount) * 100d)
                + string.Format("Attributes ({0:F}%)\n", (double)(m_Manager.SelectedConcept.AttributesCount) / (double)(m_Manager.BottomConcept.AttributesCount) * 100d)
                + "Objects: ( " + m_Manager.SelectedConcept.GetObjectsText(pocetPrvku)
                + " )\nAttributes: ( " + m_Manager.SelectedConcept.GetAttributesText(pocetPrvku) + " )");
            // Fuzzy concepts also append their CrisplyInfo text. The neighbour loops do the same.
            if(m_Manager.SelectedConcept is FuzzyConcept) {
                m_DrawableConcept.Description = m_DrawableConcept.Description + "\n" +
                    (m_Manager.SelectedConcept as FuzzyConcept).CrisplyInfo;
            }

			m_AddedAnc = false;
            // Ancestors are placed only when the gap exceeds 20. For a width of 820, that allows
            // at most 37, since 38 ancestors give 800 / 39 = 20.
            if(odleseni > 20) {
                m_AddedAnc = true;
                foreach(Concept anc in m_Manager.Ancestors) {
                    neighbourNode = new DrawableDirectNeighbour(anc);
                    // The top concept among the ancestors gets both TopNode and TopBottom set.
                    if(anc == m_Manager.TopConcept) {
                        neighbourNode.TopNode = true;
                        neighbourNode.TopBottom = true;
                    }
                    neighbourNode.Description = (anc.Description
                        + "\n" + string.Format("Objects ({0:F}%) ", (double)(anc.ObjectsCount) / (double)(m_Manager.TopConcept.ObjectsCount) * 100d)
                        + string.Format("Attributes ({0:F}%)\n", (double)(anc.AttributesCount) / (double)(m_Manager.BottomConcept.AttributesCount) * 100d)
                        + "Objects: ( " + anc.GetObjectsText(pocetPrvku)
                        + " )\nAttributes: ( " + anc.GetAttributesText(pocetPrvku) + " )");
                    if(anc is FuzzyConcept) {
                        neighbourNode.Description = neighbourNode.Description + "\n" +
                            (anc as FuzzyConcept).CrisplyInfo;
                    }
                    // Ancestors hang from y 10 at the top edge, and each one moves x along by the
                    // gap.
                    neighbourNode.ConnectionPoint = new Point(pozice, 10);
                    pozice += odleseni;
                    connection = new DrawableConnection(m_DrawableConcept, neighbourNode);
                    m_Connections.Add(connection);
					m_Neighbours.Add(neighbourNode);

                    // For an ancestor, the edge text lists removed attributes and added objects,
                    // with true passed to the diff helpers. The successor loop passes false and
                    // uses the opposite labels.
                    description = "Differences\nRemoved attributes: ( " + anc.GetDiffAttributesText(m_DrawableConcept.StoredObject as Concept, true, pocetPrvku) + " )\n";
                    connection.Description = description;

                    description = "Added objects: ( " + anc.GetDiffObjectsText(m_DrawableConcept.StoredObject as Concept, true, pocetPrvku) + " )";
                    if(anc is FuzzyConcept) {
                        description = description + "\n" + (anc as FuzzyConcept).CrisplyInfo;
                    }
                    connection.Description = connection.Description + description;
                }
            }
            neighbourNode = null;

            // Successors use the same spacing formula but also accept a gap of exactly 20. A width
            // of 820 therefore fits up to 39 of them.
            odleseni = (m_DrawingCanvas.Width - 20) / ((m_Manager.Succestors.Count) + 1);
            pozice = 10 + odleseni;
			m_AddedSucc = false;
            if(odleseni >= 20) {
                m_AddedSucc = true;
                foreach(Concept succ in m_Manager.Succestors) {
                    neighbourNode = new DrawableDirectNeighbour(succ);
                    // The bottom concept among the successors gets TopBottom set and TopNode
                    // false.
                    if(succ == m_Manager.BottomConcept) {
                        neighbourNode.TopNode = false;
                        neighbourNode.TopBottom = true;
                    }
                    neighbourNode.Description = (succ.Description 
                        + "\n" + string.Format("Objects ({0:F}%) ", (double)(succ.ObjectsCount) / (double)(m_Manager.TopConcept.ObjectsCount) * 100d)
                        + string.Format("Attributes ({0:F}%)\n", (double)(succ.AttributesCount) / (double)(m_Manager.BottomConcept.AttributesCount) * 100d)
                        +"Objects: ( " + succ.GetObjectsText(pocetPrvku)
                        + " )\nAttributes: ( " + succ.GetAttributesText(pocetPrvku) + " )");
                    if(succ is FuzzyConcept) {
                        neighbourNode.Description = neighbourNode.Description + "\n" +
                            (succ as FuzzyConcept).CrisplyInfo;
                    }
                    // Successors sit 10 above the canvas bottom.
                    neighbourNode.ConnectionPoint = new Point(pozice, m_DrawingCanvas.Height - 10);
                    pozice += odleseni;
                    connection = new DrawableConnection(m_DrawableConcept, neighbourNode);
                    m_Connections.Add(connection);
					m_Neighbours.Add(neighbourNode);

                    description = "Differences\nAdded attributes: ( " + succ.GetDiffAttributesText(m_DrawableConcept.StoredObject as Concept, false, pocetPrvku) + " )\n";
                    connection.Description = description;

                    description = "Removed objects: ( " + succ.GetDiffObjectsText(m_DrawableConcept.StoredObject as Concept, false, pocetPrvku) + " )";
                    connection.Description = connection.Description + description;
                }
            }
        }

		/// <summary>
		/// Moves the selection to the neighbour node whose stored object equals the given concept.
		/// The old selection falls back to Highlighted if it is also the highlighted object, and to
		/// Normal otherwise. When no node matches, nothing stays selected and the canvas is not
		/// invalidated.
		/// </summary>
		internal void SelectNeighbour(object neighbour) {
			Concept tmpConcept = neighbour as Concept;
			if(m_LastSelected != null) {
				if(m_LastSelected == m_LastHighlighted) {
					m_LastSelected.ObjectState = DraweableObjectStateEnum.Highlighted;
				} else {
					m_LastSelected.ObjectState = DraweableObjectStateEnum.Normal;
				}
			}
			m_LastSelected = null;
			bool found = false;
			foreach(DrawableDirectNeighbour node in m_Neighbours) {
				if(node.StoredObject.Equals(tmpConcept)) {
					m_LastSelected = node;
					m_LastSelected.ObjectState = DraweableObjectStateEnum.Selected;
					found = true;
					break;
				}
			}
			if(found) {
				m_DrawingCanvas.Invalidate();
			}
		}

		/// <summary>
		/// Returns the ObjectInfo text and the drawable itself, not its concept, for the first hit
		/// in the order concept, neighbours, connections. On a miss it returns false with an empty
		/// hint and a null object.
		/// </summary>
		internal bool HitTest(int X, int Y, out string hint, out object obj) {
			Point point = new Point(X, Y);

			if(m_DrawableConcept.HitTest(point)) {
				hint = m_DrawableConcept.ObjectInfo();
				obj = m_DrawableConcept;
				return true;
			}

			foreach(DrawableDirectNeighbour item in m_Neighbours) {
				if(item.HitTest(point)) {
					hint = item.ObjectInfo();
					obj = item;
					return true;
				}
			}

			foreach(DrawableConnection item in m_Connections) {
				if(item.HitTest(point)) {
					hint = item.ObjectInfo();
					obj = item;
					return true;
				}
			}

			hint = string.Empty;
			obj = null;
			return false;
		}

		/// <summary>
		/// Selects the object under point and navigates to its concept. That is the stored concept
		/// of a central or neighbour node, or, for a connection, the concept stored in its
		/// DNeighbour. ChangePosition then lays out around the new concept and repaints.
		/// </summary>
		public bool TryToChanePosition(Point point) {
			if(TrySelectObject(point)) {
				Concept selectedNode;
				if(m_LastSelected.StoredObject is Concept) {
					selectedNode = m_LastSelected.StoredObject as Concept;
				} else if(m_LastSelected is DrawableConnection) {
					selectedNode = (m_LastSelected as DrawableConnection).DNeighbour.StoredObject as Concept;
				} else {
					return false;
				}
				m_Manager.NavigateToConcept(selectedNode);
                ChangePosition();
				return true;
			}

			return false;
		}

        /// <summary>
        /// SelectedConcept is assigned after NavigateToConcept and before ChangePosition, because
        /// UpdateLayout builds everything from SelectedConcept.
        /// </summary>
        public void TryToNavigateToConcept(Concept concept) {
            if(concept == null) {
                throw new ArgumentNullException("Null concept to navigate");
            }

            m_Manager.NavigateToConcept(concept);
            m_Manager.SelectedConcept = concept;
            ChangePosition();
        }

        /// <summary>
        /// Fetches the top concept from the manager and navigates there. A null result throws from
        /// TryToNavigateToConcept; the bottom variant below works the same way.
        /// </summary>
        internal void NavigateToTopElement() {
            Concept top = m_Manager.GetTopConcept();
            TryToNavigateToConcept(top);
        }

        internal void NavigateToBottomElement() {
            Concept bot = m_Manager.GetBottomConcept();
            TryToNavigateToConcept(bot);
        }

        /// <summary>
        /// This method and the four below pass their arguments and out lists straight to the
        /// matching NavigationManager methods. The table method also supplies the manager's
        /// SourceData.
        /// </summary>
        internal void GetAttributesDiff(Concept concept, out List<ContextAtribut> lstAtrib) {
            m_Manager.GetAttributesDiff(concept, out lstAtrib);
        }

        internal void GetObjectsDiff(Concept concept, out List<ContextObject> lstObjects) {
            m_Manager.GetObjectsDiff(concept, out lstObjects);
        }

        public DataTable GetDataTableObjectsForConcept(Concept concept) {
            DataTable dTable = m_Manager.CreateObjectDiffDTable(concept, m_Manager.SourceData);
            return dTable;
        }

        internal void GetAllAttributes(Concept concept, out List<ContextAtribut> lstAtrib, out List<int> lstTV) {
            m_Manager.GetAllAttributesAndTV(concept, out lstAtrib, out lstTV);
        }
    
        internal void GetAllObjects(Concept concept, out List<ContextObject> lstObj, out List<int> lstTV) {
            m_Manager.GetAllObjectsAndTV(concept, out lstObj, out lstTV);
        }
    }
}
