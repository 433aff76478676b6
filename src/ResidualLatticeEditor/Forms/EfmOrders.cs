/*
 * Draws a residual lattice's order of truth values as a layered graph in a modal window.
 * VisualizeOrder copies the lattice's truth values and order pairs into a new form, then runs
 * three setup steps in a fixed order: find the minimal and maximal values, build layers of nodes
 * outward from the minima along the pairs, and assign pixel positions. The Node objects are shared
 * between the node list, the layers and the connections, so one node object can sit in several
 * layers. Painting draws connections and then dots with labels, and ending a resize recomputes
 * positions from the new canvas size and repaints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LANRERIA.TruthValues;
using LANRERIA.ResidualLatticeNS;

namespace ResidualLatticeEditor.Forms {
    public partial class EfmOrders : Form {

        // nasledujici promenne budou lozit hodnotu PRED zavolanim Setup metod ve VisualizeOrder
        #region atributi
        private List<TruthValue> m_TruthValues = null;
        /// <summary>
        /// Each pair links a lesser truth-value ID to a greater one; the IDs are resolved through
        /// m_TVGroup.
        /// </summary>
        private List<Order> m_Orders = null;
        private TruthValuesGroup m_TVGroup = null;
        #endregion


        // nasledujici budou lozit hodnotu, které nemusime do vnejsku vypouste
        #region atributi
        private List<TruthValue> m_SelfValues = null;
        private List<TruthValue> m_UniqueValues = null;
        /// <summary>
        /// Minimal values are IDs that appear as a lesser degree but never as a greater one;
        /// maximal values are the reverse.
        /// </summary>
        private List<TruthValue> m_MinValue = null;
        private List<TruthValue> m_MaxValue = null;
        private Layers m_Layers = null;
        private Nodes m_Nodes = null;
        private Connections m_Connections = null;
        #endregion

        /// <summary>
        /// The collections are created here because every setup step adds to them without checking
        /// for null.
        /// </summary>
        public EfmOrders() {
            InitializeComponent();
            m_Layers = new Layers();
            m_Nodes = new Nodes();
            m_Connections = new Connections();
            m_UniqueValues = new List<TruthValue>();
            m_SelfValues = new List<TruthValue>();
            m_MinValue = new List<TruthValue>();
            m_MaxValue = new List<TruthValue>();
        }

        /// <summary>
        /// vykresli graf daneho usporadani
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="lattice"></param>
        public static void VisualizeOrder(Form owner, ResidualLattice lattice) {
            // The input fields must be set before the setup calls, and the calls must run in this
            // order: layers start from m_MinValue, and positions need the layers. The using block
            // disposes the form after the modal dialog closes.
            using (EfmOrders inst = new EfmOrders()) {
                inst.m_TruthValues = lattice.AssignedTruthValues.TruthValues;
                inst.m_Orders = lattice.Orders;
                inst.m_TVGroup = lattice.AssignedTruthValues;
                inst.SetupUniqueTruthValues();
                inst.SetupLayers();
                inst.SetupInitialPositions();

                inst.ShowDialog(owner);
            }
        }

        /// <summary>
        /// tato metoda najde hodnoty, ktere se nenachazi 
        /// v m_Orders - resp. mezi m_Orders a List<TruthValue> UniqueValues
        /// </summary>
        private void SetupUniqueTruthValues() {
            TruthValue truthValue = null;

            // Collects every truth value named by at least one pair, each value once.
            foreach (Order order in m_Orders) {
                truthValue = m_TVGroup.FindTruthValueByID(order.LessDegreeID);
                AddToValuesIfCan(truthValue);
                truthValue = m_TVGroup.FindTruthValueByID(order.GreaterDegreeID);
                AddToValuesIfCan(truthValue);
            }

            // Values that no pair mentions go to m_SelfValues.
            foreach (TruthValue tv in m_TruthValues) {
                if (m_UniqueValues.IndexOf(tv) < 0) {
                    m_SelfValues.Add(tv);
                }
            }

            // Example: pairs (1<2), (2<3), (1<3) give minima {1}, because ID 1 never appears as
            // greater, and maxima {3}, because ID 3 never appears as lesser.
            foreach (Order order in m_Orders) {
                if (!ExistujeIn(true, order.LessDegreeID)) {
                    truthValue = m_TVGroup.FindTruthValueByID(order.LessDegreeID);
                    if (m_MinValue.IndexOf(truthValue) < 0) {
                        m_MinValue.Add(truthValue);
                    }
                }

                if (!ExistujeIn(false, order.GreaterDegreeID)) {
                    truthValue = m_TVGroup.FindTruthValueByID(order.GreaterDegreeID);
                    if (m_MaxValue.IndexOf(truthValue) < 0) {
                        m_MaxValue.Add(truthValue);
                    }
                }
            }
        }

        /// <summary>
        /// na zaklade povahy rufzi v usporadani prirazujeme jednotive urovni uzly
        /// </summary>
        private void SetupLayers() {
            // Clears earlier results so that a repeated call does not stack nodes, layers or
            // connections.
            m_Nodes.NodesList.Clear();
            m_Layers.Vrstvy.Clear();
            m_Connections.ConnectionList.Clear();

            Layer layer = null;
            Node node = null;
            Connection connection = null;

            // 1. nastaveni 0. vrstvy
            layer = new Layer();
            // Layer 0 holds the minimal values and is always added, even when empty, so there is
            // always at least one layer.
            m_Layers.Vrstvy.Add(layer);
            foreach (TruthValue tv in m_MinValue) {
                node = new Node();
                node.ID = tv.TruthValueOID;
                node.Hodnota = tv.ValueString;
                m_Nodes.TryToAdd(node);                

                layer.TryToAdd(node);
            }

            // 2. postupne "nabalovat dalsi vrstvy"
            Layer parentLayer = layer;
            Node retNode = null;
            // Builds each new layer from the greater ends of pairs whose lesser end is in the
            // previous layer. The loop stops when a new layer comes out empty; an empty layer is
            // never kept.
            do {
                if (parentLayer.Nodes.Count <= 0)
                    break;

                layer = new Layer();
                foreach (Node pNode in parentLayer.Nodes) {
                    foreach (Order order in m_Orders) {
                        if (order.LessDegreeID == pNode.ID) {
                            node = new Node();
                            node.ID = order.GreaterDegreeID;
                            node.Hodnota = m_TVGroup.FindTruthValueByID(order.GreaterDegreeID).ValueString;
                            
                            // i pokud nepojde pridat,
                            //  pridavame materny ci opet do matere uzly
                            retNode = m_Nodes.TryToAdd(node);                            
                            if (retNode != null) // jedna se o opakujici se node
                                node = retNode;  // puvodni node se zahazuje
                            layer.TryToAdd(node);

                            // One connection is added per matching pair, even when the node at its
                            // greater end is reused.
                            connection = new Connection();
                            connection.m_NodeFrom = pNode;
                            connection.m_NodeTo = node;
                            m_Connections.ConnectionList.Add(connection);
                        }
                    }
                }

                if (layer.Nodes.Count > 0) {
                    m_Layers.Vrstvy.Add(layer);
                }

                // The new layer becomes the parent for the next pass.
                parentLayer = layer;
            } while (parentLayer.Nodes.Count > 0);
        }

        /// <summary>
        /// za pouziti m_Orders overi, 
        /// zda hodnota (id) existuje ve sloupci greater nebo less
        /// </summary>
        /// <param name="id"></param>
        private bool ExistujeIn(bool findInMax, int id) {
            // findInMax true searches the greater column and false searches the lesser column;
            // this returns on the first match.
            foreach (Order order in m_Orders) {
                if (findInMax) {
                    if (order.GreaterDegreeID == id) {
                        return true;
                    }
                } else {
                    if (order.LessDegreeID == id) {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// prida tv na seznam stupnu, pokud v seznamu jiz neni
        /// </summary>
        /// <param name="tv"></param>
        private void AddToValuesIfCan(TruthValue tv) {
            if (m_UniqueValues.IndexOf(tv) < 0) {
                m_UniqueValues.Add(tv);
            }
        }

        /// <summary>
        /// inicializace pocatecnich umisteni bodu
        /// </summary>
        private void SetupInitialPositions() {
            int h_Canvas = paCanvas.Height;
            int w_Canvas = paCanvas.Width;
            int layersCount = m_Layers.Vrstvy.Count;

            // Integer division; layersCount is at least 1 because SetupLayers always adds layer 0.
            int y_odstup = (h_Canvas - 40) / layersCount;

            // nastaveni Y koordinat pro jednotlive vrstvy
            int poradi = 1;
            foreach (Layer layer in m_Layers.Vrstvy) {
                // Layers stack upwards from the bottom. Example: height 306 with 3 layers gives a
                // step of (306-40)/3 = 88, so Y is 198, 110 and 22. Because a shared node is in
                // several layers, the last layer that holds it sets its final Y.
                layer.YSourad = h_Canvas - 20 - poradi * y_odstup;
                layer.UpdateNodesPosition();
                poradi++;
            }

            // najde sirku nejsirsi vrstvy
            int maxWidth = 0;
            foreach (Layer layer in m_Layers.Vrstvy) {
                if (layer.Nodes.Count > maxWidth) {
                    maxWidth = layer.Nodes.Count;
                }
            }
            int l_nodesCount = 0;
            int x_odstup = 0;
            foreach (Layer layer in m_Layers.Vrstvy) {
                l_nodesCount = layer.Nodes.Count;
                // A layer of n nodes is split into n+1 equal gaps. Example: width 496 and 2 nodes
                // give a step of 456/3 = 152, so X is Left+172 and Left+324.
                x_odstup = (w_Canvas - 40) / (l_nodesCount + 1);
                poradi = 1;
                foreach (Node node in layer.Nodes) {
                    // The last layer holding a shared node also sets its final X.
                    node.Xrad = paCanvas.Left + 20 + x_odstup * poradi;
                    poradi++;
                }
            }
        }

        private void paCanvas_Paint(object sender, PaintEventArgs e) {
            DrawDiagram(e.ClipRectangle, e.Graphics);
        }

        private void DrawDiagram(Rectangle rectangle, Graphics g) {
            // The whole canvas is cleared and redrawn on every paint.
            g.Clear(paCanvas.BackColor);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Pen pen = new Pen(Brushes.Black, 2);
            // Lines are drawn before the dots so that the dots cover their ends. The +5 moves each
            // end to the centre of the 10x10 dot, whose Xrad and Yrad give its top-left corner.
            foreach (Connection connection in m_Connections.ConnectionList) {
                g.DrawLine(pen, (float)connection.m_NodeFrom.Xrad + 5, (float)connection.m_NodeFrom.Yrad + 5,
                                (float)connection.m_NodeTo.Xrad + 5, (float)connection.m_NodeTo.Yrad + 5);
            }

            foreach (Node node in m_Nodes.NodesList) {
                g.FillEllipse(Brushes.Blue, (float)node.Xrad, (float)node.Yrad, 10, 10);
                // The label starts 15 px right of the dot's left edge, 5 px past the dot.
                g.DrawString(node.Hodnota, paCanvas.Font, Brushes.Black, (float)node.Xrad + 15, (float)node.Yrad);
            }
        }

        private void EfmOrders_ResizeEnd(object sender, EventArgs e) {
            // Positions depend on the panel size, so they are recomputed before Refresh forces a
            // repaint.
            SetupInitialPositions();

            paCanvas.Refresh();
        }
    }

    /// <summary>
    /// trida pro jeden bod
    /// </summary>
    class Node {
        // ziskavame z objektu TruthValue
        public int ID = -1;
        public string Hodnota = string.Empty;

        // urcujeme sami
        public double Xrad = 0.0;
        public double Yrad = 0.0;
    }

    /// <summary>
    /// trida pro udrzovani aktualne vsech nodes
    /// </summary>
    class Nodes {
        private List<Node> m_Nodes = null;
        internal List<Node> NodesList { get { return m_Nodes; } }

        internal Nodes() {
            m_Nodes = new List<Node>();
        }

        /// <summary>
        /// pokud existuje node s takovym ID uz v seznamu vratime referenci na umisteni v pameti,
        /// pokud ne, pridame
        /// </summary>
        /// <param name="ndo"></param>
        internal Node TryToAdd(Node ndo) {
            // Returns the stored node when its ID matches, and null after adding a new one. The
            // caller swaps in the stored node, so the list keeps one node per ID.
            foreach (Node node in m_Nodes) {
                if (node.ID == ndo.ID) {
                    return node;
                }
            }

            m_Nodes.Add(ndo);
            return null;
        }
    }

    /// <summary>
    /// reprezentace jedne urovne v usporadani pro kresleni
    /// </summary>
    class Layer {
        internal List<Node> Nodes { get { return m_Nodes; } }
        private List<Node> m_Nodes = null;

        // y souradnice pro setridene radky
        internal double YSourad = 0.0;

        internal Layer() {
            m_Nodes = new List<Node>();
        }

        /// <summary>
        /// Updatne Y souradnice uzlu teto vrstvy
        /// </summary>
        internal void UpdateNodesPosition() {
            foreach (Node node in m_Nodes) {
                node.Yrad = YSourad;
            }
        }

        /// <summary>
        /// Silently skips a node whose ID is already in this layer.
        /// </summary>
        internal void TryToAdd(Node ndo) {
            bool canAdd = true;
            foreach (Node node in m_Nodes) {
                if (node.ID == ndo.ID) {
                    canAdd = false;
                    break;
                }
            }

            if (canAdd) {
                m_Nodes.Add(ndo);
            }
        }
    }

    /// <summary>
    /// trida pro udrzovani aktualne vsech vrstev
    /// </summary>
    class Layers {
        internal List<Layer> Vrstvy { get { return m_Vrstvy; } }
        private List<Layer> m_Vrstvy = null;

        internal Layers() {
            m_Vrstvy = new List<Layer>();
        }
    }

    /// <summary>
    /// trida pro udrzovani aktualne vsech connections
    /// </summary>
    class Connections {
        internal List<Connection> ConnectionList { get { return m_ConnectionList; } }
        private List<Connection> m_ConnectionList = null;

        internal Connections() {
            m_ConnectionList = new List<Connection>();
        }
    }

    /// <summary>
    /// spojeni dvou uzlu pri kresleni vlastniho obrazku
    /// </summary>
    class Connection {
        /// <summary>
        /// Points from the node with the lesser degree to the node with the greater degree.
        /// </summary>
        public Node m_NodeFrom = null;
        public Node m_NodeTo = null;
    }

}
