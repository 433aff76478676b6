namespace NavigationVisualizer.Forms
{

    partial class EfmMainNavigation
    {

        #region interni elementy
        /// <summary>
        /// Vyzadovana promenna navrhare
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion


        /// <summary>
        /// Spravna provadet vycisteni vsech pouzitych zdroju.
        /// </summary>
        /// <param name="disposing">pravda, pokud by se spravne managovane zdroje avlastne 
        ///zdroje mely likvidovat; jinak false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }


 


        #region Kod vygenerovany pomoci Návrháøe formuláøù Windows

        /// <summary>
        /// Metoda vyzadovana pro podporu navrhare - neupravujte
        /// obsah teto metody v editoru kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EfmMainNavigation));
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Ancestors", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Successors", System.Windows.Forms.HorizontalAlignment.Left);
            this.sbMain = new System.Windows.Forms.StatusStrip();
            this.sbLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tbMain = new System.Windows.Forms.ToolStrip();
            this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tbbtnLayout = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tbBtnUndo = new System.Windows.Forms.ToolStripButton();
            this.tbBtnRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnShowProperty = new System.Windows.Forms.ToolStripButton();
            this.tbBtnConceptDetaiObjects = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbtnTopElement = new System.Windows.Forms.ToolStripButton();
            this.tbbtnBottomElement = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbtnCreateBookmark = new System.Windows.Forms.ToolStripButton();
            this.tbBookMark1 = new System.Windows.Forms.ToolStripButton();
            this.tbBookMark2 = new System.Windows.Forms.ToolStripButton();
            this.tbBookMark3 = new System.Windows.Forms.ToolStripButton();
            this.tbBookMark5 = new System.Windows.Forms.ToolStripButton();
            this.tbBookMark4 = new System.Windows.Forms.ToolStripButton();
            this.tbBookMark6 = new System.Windows.Forms.ToolStripButton();
            this.tbBookMark7 = new System.Windows.Forms.ToolStripButton();
            this.tbBookMark8 = new System.Windows.Forms.ToolStripButton();
            this.tbBookMark9 = new System.Windows.Forms.ToolStripButton();
            this.tbBookMark10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnShowContext = new System.Windows.Forms.ToolStripButton();
            this.btnShowContextData = new System.Windows.Forms.ToolStripButton();
            this.tbbtnConstrain = new System.Windows.Forms.ToolStripButton();
            this.tbbtnStressers = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tbBtnSetupViewer = new System.Windows.Forms.ToolStripButton();
            this.tbbtnSaveLattice = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbntShowConceptStorage = new System.Windows.Forms.ToolStripButton();
            this.tbbtnAddConcepttoStorage = new System.Windows.Forms.ToolStripButton();
            this.splitContainerDown = new System.Windows.Forms.SplitContainer();
            this.lvExtents = new System.Windows.Forms.ListView();
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.cmMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmmiChangeTruthValue = new System.Windows.Forms.ToolStripMenuItem();
            this.pmmiSelectObjectsToNavigate = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiObjectAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiObjectRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.pmmiSelectAttributesToNavigate = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiAttributeAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiAttributeRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiShowDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiShowTableObjects = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiNavigateToConcept = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiNavigatePath = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiAddConceptToFavorites = new System.Windows.Forms.ToolStripMenuItem();
            this.lvIntents = new System.Windows.Forms.ListView();
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.splitContainerUp = new System.Windows.Forms.SplitContainer();
            this.drawingCanvas = new NavigationVisualizer.Forms.DrawingCanvas();
            this.lvAncestors = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ToolTipMain = new FToolTip();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.splitterMain = new System.Windows.Forms.Splitter();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timerHint = new System.Windows.Forms.Timer(this.components);
            this.pmiUserConceptProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.tbbtnExtendedInfo = new System.Windows.Forms.ToolStripButton();
            this.sbMain.SuspendLayout();
            this.tbMain.SuspendLayout();
            this.splitContainerDown.Panel1.SuspendLayout();
            this.splitContainerDown.Panel2.SuspendLayout();
            this.splitContainerDown.SuspendLayout();
            this.cmMain.SuspendLayout();
            this.splitContainerUp.Panel1.SuspendLayout();
            this.splitContainerUp.Panel2.SuspendLayout();
            this.splitContainerUp.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sbMain
            // 
            this.sbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbLabel});
            this.sbMain.Location = new System.Drawing.Point(0, 651);
            this.sbMain.Name = "sbMain";
            this.sbMain.Size = new System.Drawing.Size(981, 22);
            this.sbMain.TabIndex = 0;
            // 
            // sbLabel
            // 
            this.sbLabel.Name = "sbLabel";
            this.sbLabel.Size = new System.Drawing.Size(966, 17);
            this.sbLabel.Spring = true;
            this.sbLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbMain
            // 
            this.tbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnZoomIn,
            this.btnZoomOut,
            this.tbbtnLayout,
            this.toolStripSeparator7,
            this.tbBtnUndo,
            this.tbBtnRedo,
            this.toolStripSeparator1,
            this.btnShowProperty,
            this.tbBtnConceptDetaiObjects,
            this.tbbtnExtendedInfo,
            this.toolStripSeparator2,
            this.tbbtnTopElement,
            this.tbbtnBottomElement,
            this.toolStripSeparator4,
            this.tbbtnCreateBookmark,
            this.tbBookMark1,
            this.tbBookMark2,
            this.tbBookMark3,
            this.tbBookMark5,
            this.tbBookMark4,
            this.tbBookMark6,
            this.tbBookMark7,
            this.tbBookMark8,
            this.tbBookMark9,
            this.tbBookMark10,
            this.toolStripSeparator3,
            this.btnShowContext,
            this.btnShowContextData,
            this.tbbtnConstrain,
            this.tbbtnStressers,
            this.toolStripSeparator5,
            this.tbBtnSetupViewer,
            this.tbbtnSaveLattice,
            this.toolStripSeparator6,
            this.tbbntShowConceptStorage,
            this.tbbtnAddConcepttoStorage});
            this.tbMain.Location = new System.Drawing.Point(0, 0);
            this.tbMain.Name = "tbMain";
            this.tbMain.Size = new System.Drawing.Size(981, 25);
            this.tbMain.TabIndex = 1;
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.Image")));
            this.btnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(23, 22);
            this.btnZoomIn.Text = "toolStripButton1";
            this.btnZoomIn.ToolTipText = "Zoom in";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Image")));
            this.btnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(23, 22);
            this.btnZoomOut.Text = "toolStripButton2";
            this.btnZoomOut.ToolTipText = "Zoom out";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // tbbtnLayout
            // 
            this.tbbtnLayout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnLayout.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnLayout.Image")));
            this.tbbtnLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnLayout.Name = "tbbtnLayout";
            this.tbbtnLayout.Size = new System.Drawing.Size(23, 22);
            this.tbbtnLayout.Text = "toolStripButton1";
            this.tbbtnLayout.ToolTipText = "Fill drawing area";
            this.tbbtnLayout.Click += new System.EventHandler(this.tbbtnLayout_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tbBtnUndo
            // 
            this.tbBtnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBtnUndo.Enabled = false;
            this.tbBtnUndo.Image = ((System.Drawing.Image)(resources.GetObject("tbBtnUndo.Image")));
            this.tbBtnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBtnUndo.Name = "tbBtnUndo";
            this.tbBtnUndo.Size = new System.Drawing.Size(23, 22);
            this.tbBtnUndo.Text = "toolStripButton1";
            this.tbBtnUndo.ToolTipText = "Navigate backward action";
            this.tbBtnUndo.Click += new System.EventHandler(this.tbBtnUndo_Click);
            // 
            // tbBtnRedo
            // 
            this.tbBtnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBtnRedo.Enabled = false;
            this.tbBtnRedo.Image = ((System.Drawing.Image)(resources.GetObject("tbBtnRedo.Image")));
            this.tbBtnRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBtnRedo.Name = "tbBtnRedo";
            this.tbBtnRedo.Size = new System.Drawing.Size(23, 22);
            this.tbBtnRedo.Text = "toolStripButton2";
            this.tbBtnRedo.ToolTipText = "Navigate foreward action";
            this.tbBtnRedo.Click += new System.EventHandler(this.tbBtnRedo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnShowProperty
            // 
            this.btnShowProperty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowProperty.Image = ((System.Drawing.Image)(resources.GetObject("btnShowProperty.Image")));
            this.btnShowProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowProperty.Name = "btnShowProperty";
            this.btnShowProperty.Size = new System.Drawing.Size(23, 22);
            this.btnShowProperty.Text = "toolStripButton1";
            this.btnShowProperty.ToolTipText = "Properties of selected concept";
            this.btnShowProperty.Click += new System.EventHandler(this.btnShowProperty_Click);
            // 
            // tbBtnConceptDetaiObjects
            // 
            this.tbBtnConceptDetaiObjects.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBtnConceptDetaiObjects.Image = ((System.Drawing.Image)(resources.GetObject("tbBtnConceptDetaiObjects.Image")));
            this.tbBtnConceptDetaiObjects.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBtnConceptDetaiObjects.Name = "tbBtnConceptDetaiObjects";
            this.tbBtnConceptDetaiObjects.Size = new System.Drawing.Size(23, 22);
            this.tbBtnConceptDetaiObjects.Text = "Detail objektů konceptu";
            this.tbBtnConceptDetaiObjects.ToolTipText = "Show data source of selected concept";
            this.tbBtnConceptDetaiObjects.Click += new System.EventHandler(this.tbBtnConceptDetaiObjects_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbtnTopElement
            // 
            this.tbbtnTopElement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnTopElement.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnTopElement.Image")));
            this.tbbtnTopElement.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnTopElement.Name = "tbbtnTopElement";
            this.tbbtnTopElement.Size = new System.Drawing.Size(23, 22);
            this.tbbtnTopElement.Text = "Navigate to top element on Conceptual lattice";
            this.tbbtnTopElement.Click += new System.EventHandler(this.GotoToTopBottom);
            // 
            // tbbtnBottomElement
            // 
            this.tbbtnBottomElement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnBottomElement.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnBottomElement.Image")));
            this.tbbtnBottomElement.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnBottomElement.Name = "tbbtnBottomElement";
            this.tbbtnBottomElement.Size = new System.Drawing.Size(23, 22);
            this.tbbtnBottomElement.Text = "Navigate to bottom element on Conceptual lattice";
            this.tbbtnBottomElement.Click += new System.EventHandler(this.GotoToTopBottom);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbtnCreateBookmark
            // 
            this.tbbtnCreateBookmark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnCreateBookmark.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnCreateBookmark.Image")));
            this.tbbtnCreateBookmark.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnCreateBookmark.Name = "tbbtnCreateBookmark";
            this.tbbtnCreateBookmark.Size = new System.Drawing.Size(23, 22);
            this.tbbtnCreateBookmark.Text = "Set bookmark";
            this.tbbtnCreateBookmark.Click += new System.EventHandler(this.BookMark_Click);
            // 
            // tbBookMark1
            // 
            this.tbBookMark1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tbBookMark1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBookMark1.Enabled = false;
            this.tbBookMark1.Image = ((System.Drawing.Image)(resources.GetObject("tbBookMark1.Image")));
            this.tbBookMark1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBookMark1.Name = "tbBookMark1";
            this.tbBookMark1.Size = new System.Drawing.Size(23, 22);
            this.tbBookMark1.Text = "Bookmark 1";
            this.tbBookMark1.Click += new System.EventHandler(this.BookMark_Click);
            // 
            // tbBookMark2
            // 
            this.tbBookMark2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBookMark2.Enabled = false;
            this.tbBookMark2.Image = ((System.Drawing.Image)(resources.GetObject("tbBookMark2.Image")));
            this.tbBookMark2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBookMark2.Name = "tbBookMark2";
            this.tbBookMark2.Size = new System.Drawing.Size(23, 22);
            this.tbBookMark2.Text = "Bookmark 2";
            this.tbBookMark2.Click += new System.EventHandler(this.BookMark_Click);
            // 
            // tbBookMark3
            // 
            this.tbBookMark3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBookMark3.Enabled = false;
            this.tbBookMark3.Image = ((System.Drawing.Image)(resources.GetObject("tbBookMark3.Image")));
            this.tbBookMark3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBookMark3.Name = "tbBookMark3";
            this.tbBookMark3.Size = new System.Drawing.Size(23, 22);
            this.tbBookMark3.Text = "Bookmark 3";
            this.tbBookMark3.Click += new System.EventHandler(this.BookMark_Click);
            // 
            // tbBookMark5
            // 
            this.tbBookMark5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBookMark5.Enabled = false;
            this.tbBookMark5.Image = ((System.Drawing.Image)(resources.GetObject("tbBookMark5.Image")));
            this.tbBookMark5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBookMark5.Name = "tbBookMark5";
            this.tbBookMark5.Size = new System.Drawing.Size(23, 22);
            this.tbBookMark5.Text = "Bookmark 5";
            this.tbBookMark5.Click += new System.EventHandler(this.BookMark_Click);
            // 
            // tbBookMark4
            // 
            this.tbBookMark4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBookMark4.Enabled = false;
            this.tbBookMark4.Image = ((System.Drawing.Image)(resources.GetObject("tbBookMark4.Image")));
            this.tbBookMark4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBookMark4.Name = "tbBookMark4";
            this.tbBookMark4.Size = new System.Drawing.Size(23, 22);
            this.tbBookMark4.Text = "Bookmark 4";
            this.tbBookMark4.Click += new System.EventHandler(this.BookMark_Click);
            // 
            // tbBookMark6
            // 
            this.tbBookMark6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBookMark6.Enabled = false;
            this.tbBookMark6.Image = ((System.Drawing.Image)(resources.GetObject("tbBookMark6.Image")));
            this.tbBookMark6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBookMark6.Name = "tbBookMark6";
            this.tbBookMark6.Size = new System.Drawing.Size(23, 22);
            this.tbBookMark6.Text = "Bookmark 6";
            this.tbBookMark6.Click += new System.EventHandler(this.BookMark_Click);
            // 
            // tbBookMark7
            // 
            this.tbBookMark7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBookMark7.Enabled = false;
            this.tbBookMark7.Image = ((System.Drawing.Image)(resources.GetObject("tbBookMark7.Image")));
            this.tbBookMark7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBookMark7.Name = "tbBookMark7";
            this.tbBookMark7.Size = new System.Drawing.Size(23, 22);
            this.tbBookMark7.Text = "Bookmark 7";
            this.tbBookMark7.Click += new System.EventHandler(this.BookMark_Click);
            // 
            // tbBookMark8
            // 
            this.tbBookMark8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBookMark8.Enabled = false;
            this.tbBookMark8.Image = ((System.Drawing.Image)(resources.GetObject("tbBookMark8.Image")));
            this.tbBookMark8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBookMark8.Name = "tbBookMark8";
            this.tbBookMark8.Size = new System.Drawing.Size(23, 22);
            this.tbBookMark8.Text = "Bookmark 8";
            this.tbBookMark8.Click += new System.EventHandler(this.BookMark_Click);
            // 
            // tbBookMark9
            // 
            this.tbBookMark9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBookMark9.Enabled = false;
            this.tbBookMark9.Image = ((System.Drawing.Image)(resources.GetObject("tbBookMark9.Image")));
            this.tbBookMark9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBookMark9.Name = "tbBookMark9";
            this.tbBookMark9.Size = new System.Drawing.Size(23, 22);
            this.tbBookMark9.Text = "Bookmark 9";
            this.tbBookMark9.Click += new System.EventHandler(this.BookMark_Click);
            // 
            // tbBookMark10
            // 
            this.tbBookMark10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBookMark10.Enabled = false;
            this.tbBookMark10.Image = ((System.Drawing.Image)(resources.GetObject("tbBookMark10.Image")));
            this.tbBookMark10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBookMark10.Name = "tbBookMark10";
            this.tbBookMark10.Size = new System.Drawing.Size(23, 22);
            this.tbBookMark10.Text = "Bookmark 10";
            this.tbBookMark10.Click += new System.EventHandler(this.BookMark_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnShowContext
            // 
            this.btnShowContext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowContext.Image = ((System.Drawing.Image)(resources.GetObject("btnShowContext.Image")));
            this.btnShowContext.ImageTransparentColor = System.Drawing.Color.Silver;
            this.btnShowContext.Name = "btnShowContext";
            this.btnShowContext.Size = new System.Drawing.Size(23, 22);
            this.btnShowContext.Text = "Show source context";
            this.btnShowContext.Click += new System.EventHandler(this.btnShowContext_Click);
            // 
            // btnShowContextData
            // 
            this.btnShowContextData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowContextData.Image = ((System.Drawing.Image)(resources.GetObject("btnShowContextData.Image")));
            this.btnShowContextData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowContextData.Name = "btnShowContextData";
            this.btnShowContextData.Size = new System.Drawing.Size(23, 22);
            this.btnShowContextData.Text = "Show datasource of context";
            this.btnShowContextData.Click += new System.EventHandler(this.btnShowContextData_Click);
            // 
            // tbbtnConstrain
            // 
            this.tbbtnConstrain.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnConstrain.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnConstrain.Image")));
            this.tbbtnConstrain.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnConstrain.Name = "tbbtnConstrain";
            this.tbbtnConstrain.Size = new System.Drawing.Size(23, 22);
            this.tbbtnConstrain.Text = "toolStripButton1";
            this.tbbtnConstrain.ToolTipText = "Constraints assignet to the conceptual lattice";
            this.tbbtnConstrain.Click += new System.EventHandler(this.tbbtnConstrain_Click);
            // 
            // tbbtnStressers
            // 
            this.tbbtnStressers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnStressers.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnStressers.Image")));
            this.tbbtnStressers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnStressers.Name = "tbbtnStressers";
            this.tbbtnStressers.Size = new System.Drawing.Size(23, 22);
            this.tbbtnStressers.ToolTipText = "Assigned stressers to the lattice";
            this.tbbtnStressers.Click += new System.EventHandler(this.tbbtnStressers_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tbBtnSetupViewer
            // 
            this.tbBtnSetupViewer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBtnSetupViewer.Image = ((System.Drawing.Image)(resources.GetObject("tbBtnSetupViewer.Image")));
            this.tbBtnSetupViewer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBtnSetupViewer.Name = "tbBtnSetupViewer";
            this.tbBtnSetupViewer.Size = new System.Drawing.Size(23, 22);
            this.tbBtnSetupViewer.Text = "User settings of viewer";
            this.tbBtnSetupViewer.Click += new System.EventHandler(this.tbBtnSetupViewer_Click);
            // 
            // tbbtnSaveLattice
            // 
            this.tbbtnSaveLattice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnSaveLattice.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnSaveLattice.Image")));
            this.tbbtnSaveLattice.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tbbtnSaveLattice.Name = "tbbtnSaveLattice";
            this.tbbtnSaveLattice.Size = new System.Drawing.Size(23, 22);
            this.tbbtnSaveLattice.ToolTipText = "Save concept lattice to xml file";
            this.tbbtnSaveLattice.Click += new System.EventHandler(this.tbbtnSaveLattice_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbntShowConceptStorage
            // 
            this.tbbntShowConceptStorage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbntShowConceptStorage.Image = ((System.Drawing.Image)(resources.GetObject("tbbntShowConceptStorage.Image")));
            this.tbbntShowConceptStorage.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.tbbntShowConceptStorage.Name = "tbbntShowConceptStorage";
            this.tbbntShowConceptStorage.Size = new System.Drawing.Size(23, 22);
            this.tbbntShowConceptStorage.Text = "toolStripButton1";
            this.tbbntShowConceptStorage.ToolTipText = "Show concept favorites";
            this.tbbntShowConceptStorage.Click += new System.EventHandler(this.tbbntShowConceptStorage_Click);
            // 
            // tbbtnAddConcepttoStorage
            // 
            this.tbbtnAddConcepttoStorage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnAddConcepttoStorage.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnAddConcepttoStorage.Image")));
            this.tbbtnAddConcepttoStorage.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.tbbtnAddConcepttoStorage.Name = "tbbtnAddConcepttoStorage";
            this.tbbtnAddConcepttoStorage.Size = new System.Drawing.Size(23, 22);
            this.tbbtnAddConcepttoStorage.Text = "toolStripButton2";
            this.tbbtnAddConcepttoStorage.ToolTipText = "Add selected concept to favorites";
            this.tbbtnAddConcepttoStorage.Click += new System.EventHandler(this.tbbtnAddConcepttoStorage_Click);
            // 
            // splitContainerDown
            // 
            this.splitContainerDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitContainerDown.Location = new System.Drawing.Point(0, 475);
            this.splitContainerDown.Name = "splitContainerDown";
            // 
            // splitContainerDown.Panel1
            // 
            this.splitContainerDown.Panel1.Controls.Add(this.lvExtents);
            // 
            // splitContainerDown.Panel2
            // 
            this.splitContainerDown.Panel2.Controls.Add(this.lvIntents);
            this.splitContainerDown.Size = new System.Drawing.Size(981, 176);
            this.splitContainerDown.SplitterDistance = 509;
            this.splitContainerDown.TabIndex = 2;
            // 
            // lvExtents
            // 
            this.lvExtents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader2});
            this.lvExtents.ContextMenuStrip = this.cmMain;
            this.lvExtents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvExtents.FullRowSelect = true;
            this.lvExtents.GridLines = true;
            this.lvExtents.HideSelection = false;
            this.lvExtents.Location = new System.Drawing.Point(0, 0);
            this.lvExtents.Name = "lvExtents";
            this.lvExtents.OwnerDraw = true;
            this.lvExtents.Size = new System.Drawing.Size(509, 176);
            this.lvExtents.TabIndex = 0;
            this.lvExtents.UseCompatibleStateImageBehavior = false;
            this.lvExtents.View = System.Windows.Forms.View.Details;
            this.lvExtents.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvExtents_DrawColumnHeader);
            this.lvExtents.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvExtents_ColumnClick);
            this.lvExtents.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.DrawSubItemEI);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Object id";
            this.columnHeader4.Width = 133;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "User object identification";
            this.columnHeader2.Width = 307;
            // 
            // cmMain
            // 
            this.cmMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmmiChangeTruthValue,
            this.pmmiSelectObjectsToNavigate,
            this.pmiObjectAdd,
            this.pmiObjectRemove,
            this.pmmiSelectAttributesToNavigate,
            this.pmiAttributeAdd,
            this.pmiAttributeRemove,
            this.pmiShowDetail,
            this.pmiShowTableObjects,
            this.pmiNavigateToConcept,
            this.pmiNavigatePath,
            this.pmiAddConceptToFavorites,
            this.pmiUserConceptProperties});
            this.cmMain.Name = "cmMain";
            this.cmMain.Size = new System.Drawing.Size(241, 290);
            this.cmMain.Opening += new System.ComponentModel.CancelEventHandler(this.cmMain_Opening);
            // 
            // pmmiChangeTruthValue
            // 
            this.pmmiChangeTruthValue.Name = "pmmiChangeTruthValue";
            this.pmmiChangeTruthValue.Size = new System.Drawing.Size(240, 22);
            this.pmmiChangeTruthValue.Text = "Change truth value";
            this.pmmiChangeTruthValue.Click += new System.EventHandler(this.pmmiChangeTruthValue_Click);
            // 
            // pmmiSelectObjectsToNavigate
            // 
            this.pmmiSelectObjectsToNavigate.Name = "pmmiSelectObjectsToNavigate";
            this.pmmiSelectObjectsToNavigate.Size = new System.Drawing.Size(240, 22);
            this.pmmiSelectObjectsToNavigate.Text = "Select extent to navigate";
            this.pmmiSelectObjectsToNavigate.ToolTipText = "Select objects to navigate";
            this.pmmiSelectObjectsToNavigate.Click += new System.EventHandler(this.pmmiSelectObjectsToNavigate_Click);
            // 
            // pmiObjectAdd
            // 
            this.pmiObjectAdd.Name = "pmiObjectAdd";
            this.pmiObjectAdd.Size = new System.Drawing.Size(240, 22);
            this.pmiObjectAdd.Text = "Add object";
            this.pmiObjectAdd.Click += new System.EventHandler(this.pmiObjectAdd_Click);
            // 
            // pmiObjectRemove
            // 
            this.pmiObjectRemove.Name = "pmiObjectRemove";
            this.pmiObjectRemove.Size = new System.Drawing.Size(240, 22);
            this.pmiObjectRemove.Text = "Remove object";
            this.pmiObjectRemove.Click += new System.EventHandler(this.pmiObjectRemove_Click);
            // 
            // pmmiSelectAttributesToNavigate
            // 
            this.pmmiSelectAttributesToNavigate.Name = "pmmiSelectAttributesToNavigate";
            this.pmmiSelectAttributesToNavigate.Size = new System.Drawing.Size(240, 22);
            this.pmmiSelectAttributesToNavigate.Text = "Select intent to navigate";
            this.pmmiSelectAttributesToNavigate.ToolTipText = "Select attriutes to navigate";
            this.pmmiSelectAttributesToNavigate.Click += new System.EventHandler(this.pmmiSelectAttributesToNavigate_Click);
            // 
            // pmiAttributeAdd
            // 
            this.pmiAttributeAdd.Name = "pmiAttributeAdd";
            this.pmiAttributeAdd.Size = new System.Drawing.Size(240, 22);
            this.pmiAttributeAdd.Text = "Add attributes";
            this.pmiAttributeAdd.Click += new System.EventHandler(this.pmiAttributeAdd_Click);
            // 
            // pmiAttributeRemove
            // 
            this.pmiAttributeRemove.Name = "pmiAttributeRemove";
            this.pmiAttributeRemove.Size = new System.Drawing.Size(240, 22);
            this.pmiAttributeRemove.Text = "Remove attributes";
            this.pmiAttributeRemove.Click += new System.EventHandler(this.pmiAttributeRemove_Click);
            // 
            // pmiShowDetail
            // 
            this.pmiShowDetail.Name = "pmiShowDetail";
            this.pmiShowDetail.Size = new System.Drawing.Size(240, 22);
            this.pmiShowDetail.Text = "Show detail of selected item";
            this.pmiShowDetail.Click += new System.EventHandler(this.pmiShowDetail_Click);
            // 
            // pmiShowTableObjects
            // 
            this.pmiShowTableObjects.Name = "pmiShowTableObjects";
            this.pmiShowTableObjects.Size = new System.Drawing.Size(240, 22);
            this.pmiShowTableObjects.Text = "Show full detail list of objects";
            this.pmiShowTableObjects.Click += new System.EventHandler(this.pmiShowTableObjects_Click);
            // 
            // pmiNavigateToConcept
            // 
            this.pmiNavigateToConcept.Name = "pmiNavigateToConcept";
            this.pmiNavigateToConcept.Size = new System.Drawing.Size(240, 22);
            this.pmiNavigateToConcept.Text = "Navigate to concept";
            this.pmiNavigateToConcept.Click += new System.EventHandler(this.pmiNavigateToConcept_Click);
            // 
            // pmiNavigatePath
            // 
            this.pmiNavigatePath.Name = "pmiNavigatePath";
            this.pmiNavigatePath.Size = new System.Drawing.Size(240, 22);
            this.pmiNavigatePath.Text = "Select possible path to navigate";
            this.pmiNavigatePath.ToolTipText = "Selectc items for next navigation step";
            this.pmiNavigatePath.Click += new System.EventHandler(this.pmiShowAtoms_Click);
            // 
            // pmiAddConceptToFavorites
            // 
            this.pmiAddConceptToFavorites.Name = "pmiAddConceptToFavorites";
            this.pmiAddConceptToFavorites.Size = new System.Drawing.Size(240, 22);
            this.pmiAddConceptToFavorites.Text = "Add concept to favorites";
            this.pmiAddConceptToFavorites.Click += new System.EventHandler(this.pmiAddConceptToFavorites_Click);
            // 
            // lvIntents
            // 
            this.lvIntents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.lvIntents.ContextMenuStrip = this.cmMain;
            this.lvIntents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvIntents.FullRowSelect = true;
            this.lvIntents.GridLines = true;
            this.lvIntents.HideSelection = false;
            this.lvIntents.Location = new System.Drawing.Point(0, 0);
            this.lvIntents.Name = "lvIntents";
            this.lvIntents.OwnerDraw = true;
            this.lvIntents.Size = new System.Drawing.Size(468, 176);
            this.lvIntents.TabIndex = 0;
            this.lvIntents.UseCompatibleStateImageBehavior = false;
            this.lvIntents.View = System.Windows.Forms.View.Details;
            this.lvIntents.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvIntents_DrawColumnHeader);
            this.lvIntents.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvIntents_ColumnClick);
            this.lvIntents.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.DrawSubItemEI);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Attributes";
            this.columnHeader3.Width = 389;
            // 
            // splitContainerUp
            // 
            this.splitContainerUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerUp.Location = new System.Drawing.Point(0, 25);
            this.splitContainerUp.Name = "splitContainerUp";
            // 
            // splitContainerUp.Panel1
            // 
            this.splitContainerUp.Panel1.Controls.Add(this.drawingCanvas);
            // 
            // splitContainerUp.Panel2
            // 
            this.splitContainerUp.Panel2.Controls.Add(this.lvAncestors);
            this.splitContainerUp.Panel2.Controls.Add(this.panel1);
            this.splitContainerUp.Size = new System.Drawing.Size(981, 446);
            this.splitContainerUp.SplitterDistance = 682;
            this.splitContainerUp.TabIndex = 3;
            // 
            // drawingCanvas
            // 
            this.drawingCanvas.ActiveHint = false;
            this.drawingCanvas.AutoScroll = true;
            this.drawingCanvas.AutoScrollMinSize = new System.Drawing.Size(682, 446);
            this.drawingCanvas.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.drawingCanvas.ContextMenuStrip = this.cmMain;
            this.drawingCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawingCanvas.ForeColor = System.Drawing.SystemColors.ControlText;
            this.drawingCanvas.Location = new System.Drawing.Point(0, 0);
            this.drawingCanvas.Name = "drawingCanvas";
            this.drawingCanvas.Size = new System.Drawing.Size(682, 446);
            this.drawingCanvas.TabIndex = 0;
            this.drawingCanvas.Zoom = 1.0F;
            this.drawingCanvas.Paint += new System.Windows.Forms.PaintEventHandler(this.drawingCanvas_Paint);
            this.drawingCanvas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.drawingCanvas_MouseMove);
            this.drawingCanvas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.drawingCanvas_MouseDoubleClick);
            this.drawingCanvas.MouseClick += new System.Windows.Forms.MouseEventHandler(this.drawingCanvas_MouseClick);
            this.drawingCanvas.Resize += new System.EventHandler(this.drawingCanvas_Resize);
            this.drawingCanvas.MouseHover += new System.EventHandler(this.drawingCanvas_MouseHover);
            // 
            // lvAncestors
            // 
            this.lvAncestors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader5});
            this.lvAncestors.ContextMenuStrip = this.cmMain;
            this.lvAncestors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAncestors.FullRowSelect = true;
            this.lvAncestors.GridLines = true;
            listViewGroup1.Header = "Ancestors";
            listViewGroup1.Name = "lvgAncestors";
            listViewGroup2.Header = "Successors";
            listViewGroup2.Name = "lvgSuccesstors";
            this.lvAncestors.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.lvAncestors.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvAncestors.HideSelection = false;
            this.lvAncestors.Location = new System.Drawing.Point(0, 21);
            this.lvAncestors.MultiSelect = false;
            this.lvAncestors.Name = "lvAncestors";
            this.lvAncestors.ShowItemToolTips = true;
            this.lvAncestors.Size = new System.Drawing.Size(295, 425);
            this.lvAncestors.TabIndex = 0;
            this.ToolTipMain.SetToolTip(this.lvAncestors, "Přímí předchůdci a následníci vybraného konceptu");
            this.lvAncestors.UseCompatibleStateImageBehavior = false;
            this.lvAncestors.View = System.Windows.Forms.View.Details;
            this.lvAncestors.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvAncestors_MouseDoubleClick);
            this.lvAncestors.SelectedIndexChanged += new System.EventHandler(this.lvAncestors_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Attributes";
            this.columnHeader1.Width = 153;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Objects";
            this.columnHeader5.Width = 165;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(295, 21);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(295, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "Differences attributes and objects";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitterMain
            // 
            this.splitterMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterMain.Location = new System.Drawing.Point(0, 471);
            this.splitterMain.Name = "splitterMain";
            this.splitterMain.Size = new System.Drawing.Size(981, 4);
            this.splitterMain.TabIndex = 0;
            this.splitterMain.TabStop = false;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "*.xml";
            this.saveFileDialog.Filter = "XML file |*.xml|Any file|*.*";
            this.saveFileDialog.Title = "Save concept lattice to xml file";
            // 
            // timerHint
            // 
            this.timerHint.Interval = 2000;
            // 
            // pmiUserConceptProperties
            // 
            this.pmiUserConceptProperties.Name = "pmiUserConceptProperties";
            this.pmiUserConceptProperties.Size = new System.Drawing.Size(240, 22);
            this.pmiUserConceptProperties.Text = "Show user properties";
            this.pmiUserConceptProperties.ToolTipText = "Show user defined concept properties";
            this.pmiUserConceptProperties.Click += new System.EventHandler(this.pmiUserConceptProperties_Click);
            // 
            // ToolTipMain
            // 
            this.ToolTipMain.ShowAlways = true;
            this.ToolTipMain.AutoPopDelay = 3000;
            this.ToolTipMain.InitialDelay = 800;
            this.ToolTipMain.IsBalloon = true;
            this.ToolTipMain.ReshowDelay = 500;
            this.ToolTipMain.ToolTipClosed += new FToolTip.ToolTipClosedDelegate(this.ToolTipMain_ToolTipClosed);
            // 
            // tbbtnExtendedInfo
            // 
            this.tbbtnExtendedInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnExtendedInfo.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnExtendedInfo.Image")));
            this.tbbtnExtendedInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnExtendedInfo.Name = "tbbtnExtendedInfo";
            this.tbbtnExtendedInfo.Size = new System.Drawing.Size(23, 22);
            this.tbbtnExtendedInfo.Text = "toolStripButton1";
            this.tbbtnExtendedInfo.ToolTipText = "Show user defined concept properties";
            this.tbbtnExtendedInfo.Click += new System.EventHandler(this.tbbtnExtendedInfo_Click);
            // 
            // EfmMainNavigation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(981, 673);
            this.Controls.Add(this.splitContainerUp);
            this.Controls.Add(this.splitterMain);
            this.Controls.Add(this.splitContainerDown);
            this.Controls.Add(this.tbMain);
            this.Controls.Add(this.sbMain);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Name = "EfmMainNavigation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Navigation on concept lattice";
            this.Shown += new System.EventHandler(this.EfmMainNavigation_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EfmMainNavigation_FormClosing);
            this.sbMain.ResumeLayout(false);
            this.sbMain.PerformLayout();
            this.tbMain.ResumeLayout(false);
            this.tbMain.PerformLayout();
            this.splitContainerDown.Panel1.ResumeLayout(false);
            this.splitContainerDown.Panel2.ResumeLayout(false);
            this.splitContainerDown.ResumeLayout(false);
            this.cmMain.ResumeLayout(false);
            this.splitContainerUp.Panel1.ResumeLayout(false);
            this.splitContainerUp.Panel2.ResumeLayout(false);
            this.splitContainerUp.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private System.Windows.Forms.StatusStrip sbMain;

        private System.Windows.Forms.ToolStrip tbMain;
        private System.Windows.Forms.SplitContainer splitContainerDown;
        private System.Windows.Forms.SplitContainer splitContainerUp;
        private System.Windows.Forms.ListView lvAncestors;
        private System.Windows.Forms.ListView lvIntents;
        private System.Windows.Forms.ListView lvExtents;
        private System.Windows.Forms.Splitter splitterMain;
        private System.Windows.Forms.ToolStripButton btnZoomIn;
        private System.Windows.Forms.ToolStripButton btnZoomOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ToolStripButton btnShowProperty;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private DrawingCanvas drawingCanvas;
        private System.Windows.Forms.ToolStripButton tbbtnLayout;
        private System.Windows.Forms.ToolStripButton tbBtnConceptDetaiObjects;
        private System.Windows.Forms.ContextMenuStrip cmMain;
        private System.Windows.Forms.ToolStripMenuItem pmiObjectRemove;
        private System.Windows.Forms.ToolStripMenuItem pmiObjectAdd;
        private System.Windows.Forms.ToolStripMenuItem pmiAttributeRemove;
        private System.Windows.Forms.ToolStripMenuItem pmiAttributeAdd;
        private System.Windows.Forms.ToolStripMenuItem pmiShowDetail;
        private System.Windows.Forms.ToolStripMenuItem pmiShowTableObjects;
        private System.Windows.Forms.ToolStripMenuItem pmiNavigateToConcept;
        private System.Windows.Forms.ToolStripMenuItem pmiNavigatePath;
        private FToolTip ToolTipMain;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbbtnCreateBookmark;
        private System.Windows.Forms.ToolStripButton tbBookMark1;
        private System.Windows.Forms.ToolStripButton tbBookMark2;
        private System.Windows.Forms.ToolStripButton tbBookMark3;
        private System.Windows.Forms.ToolStripButton tbBookMark4;
        private System.Windows.Forms.ToolStripButton tbBookMark5;
        private System.Windows.Forms.ToolStripButton tbBookMark6;
        private System.Windows.Forms.ToolStripButton tbBookMark7;
        private System.Windows.Forms.ToolStripButton tbBookMark8;
        private System.Windows.Forms.ToolStripButton tbBookMark9;
        private System.Windows.Forms.ToolStripButton tbBookMark10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tbBtnSetupViewer;
        private System.Windows.Forms.ToolStripButton tbbtnBottomElement;
        private System.Windows.Forms.ToolStripButton tbbtnTopElement;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnShowContext;
        private System.Windows.Forms.ToolStripButton btnShowContextData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tbbtnConstrain;
        private System.Windows.Forms.ToolStripButton tbbtnStressers;
        private System.Windows.Forms.ToolStripStatusLabel sbLabel;
        private System.Windows.Forms.ToolStripButton tbbtnSaveLattice;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripMenuItem pmmiChangeTruthValue;
        private System.Windows.Forms.ToolStripMenuItem pmmiSelectObjectsToNavigate;
        private System.Windows.Forms.ToolStripMenuItem pmmiSelectAttributesToNavigate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tbbntShowConceptStorage;
        private System.Windows.Forms.ToolStripButton tbbtnAddConcepttoStorage;
        private System.Windows.Forms.ToolStripMenuItem pmiAddConceptToFavorites;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timerHint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tbBtnUndo;
        private System.Windows.Forms.ToolStripButton tbBtnRedo;
        private System.Windows.Forms.ToolStripMenuItem pmiUserConceptProperties;
        private System.Windows.Forms.ToolStripButton tbbtnExtendedInfo;

    }
}
