namespace LatticeNavigator.Forms
{
    partial class fmMain
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmMain));
            this.sbMain = new System.Windows.Forms.StatusStrip();
            this.sbpaMainText = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpenContext = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpenXMLContext = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpenDataContext = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.miFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileSaveContext = new System.Windows.Forms.ToolStripMenuItem();            
            this.miSaveContextSchema = new System.Windows.Forms.ToolStripMenuItem();
            this.saveContextFormatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveTransformedData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miApplicationSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.miRecentProjects = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.miFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceStructuresToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.miResidualLatticeManager = new System.Windows.Forms.ToolStripMenuItem();
            this.miScalesManager = new System.Windows.Forms.ToolStripMenuItem();
            this.miTruthValues = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceStructuresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miDataSource = new System.Windows.Forms.ToolStripMenuItem();
            this.miAssignResidualLattice = new System.Windows.Forms.ToolStripMenuItem();
            this.miAssignScales = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.miChangeDataSourceOfProject = new System.Windows.Forms.ToolStripMenuItem();
            this.miContextCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.miDefineCategories = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.miUserConceptProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.latticeNavigationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miLatticeConstrains = new System.Windows.Forms.ToolStripMenuItem();
            this.miAssignStresser = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.miLatticeNavigation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.miConstraintsEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.navigationSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.tableLayoutLeft = new System.Windows.Forms.TableLayoutPanel();
            this.rtfStatus = new System.Windows.Forms.RichTextBox();
            this.cmSaveToDB = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmmiCreateCategorizedContext = new System.Windows.Forms.ToolStripMenuItem();
            this.pmmiDeactivateCategorized = new System.Windows.Forms.ToolStripMenuItem();
            this.pmmiOpenContext = new System.Windows.Forms.ToolStripMenuItem();
            this.pmUlozitJako = new System.Windows.Forms.ToolStripMenuItem();
            this.pmRemoveResidualLattice = new System.Windows.Forms.ToolStripMenuItem();
            this.micmRemoveAssignedStressers = new System.Windows.Forms.ToolStripMenuItem();
            this.pmmiChangeDataSource = new System.Windows.Forms.ToolStripMenuItem();
            this.pmmiOpendsWizzard = new System.Windows.Forms.ToolStripMenuItem();
            this.pmmiDisableConstrains = new System.Windows.Forms.ToolStripMenuItem();
            this.pmmiRemoveConstrains = new System.Windows.Forms.ToolStripMenuItem();
            this.cmmiClearLog = new System.Windows.Forms.ToolStripMenuItem();
            this.pmmiScalingSourceData = new System.Windows.Forms.ToolStripMenuItem();
            this.pmmiRetransform = new System.Windows.Forms.ToolStripMenuItem();
            this.paHeaderLeft = new System.Windows.Forms.Panel();
            this.lbllabel1 = new System.Windows.Forms.Label();
            this.rbContextCategory = new System.Windows.Forms.RadioButton();
            this.rbContextFull = new System.Windows.Forms.RadioButton();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnShowCategorizedContext = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSelectStressers = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.btnColumnMap = new System.Windows.Forms.Button();
            this.btnConstrains = new System.Windows.Forms.Button();
            this.btnResidualLattice = new System.Windows.Forms.Button();
            this.btnNavigation = new System.Windows.Forms.Button();
            this.btnContext = new System.Windows.Forms.Button();
            this.btnScaling = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnChangeDataSource = new System.Windows.Forms.Button();
            this.btnCreateContext = new System.Windows.Forms.Button();
            this.picDataToContext = new System.Windows.Forms.PictureBox();
            this.btnDataSource = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbllabel4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbllabel3 = new System.Windows.Forms.Label();
            this.lbllabel2 = new System.Windows.Forms.Label();
            this.picBoxSmerDole = new System.Windows.Forms.PictureBox();
            this.picBoxSmer = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbbtnNew = new System.Windows.Forms.ToolStripButton();
            this.tbbtnOpenProject = new System.Windows.Forms.ToolStripButton();
            this.tbbtnOpenContext = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbtnSaveProject = new System.Windows.Forms.ToolStripButton();
            this.tbBtnSaveTransfData = new System.Windows.Forms.ToolStripButton();
            this.tbbtnSaveContext = new System.Windows.Forms.ToolStripButton();
            this.tbBtnSaveContextSchema = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbBtnDataSource = new System.Windows.Forms.ToolStripButton();
            this.tbBtnResidualLattice = new System.Windows.Forms.ToolStripButton();
            this.tbBtnScale = new System.Windows.Forms.ToolStripButton();
            this.tbBtnCreateContext = new System.Windows.Forms.ToolStripButton();
            this.tbBtnDefineCategories = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbBtnConstraints = new System.Windows.Forms.ToolStripButton();
            this.tbbtnAssignStresser = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tbBtnNavigation = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbtnHelpContext = new System.Windows.Forms.ToolStripButton();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.sbMain.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.tableLayoutLeft.SuspendLayout();
            this.cmSaveToDB.SuspendLayout();
            this.paHeaderLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDataToContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSmerDole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSmer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sbMain
            // 
            this.sbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbpaMainText,
            this.sbProgressBar});
            this.sbMain.Location = new System.Drawing.Point(0, 459);
            this.sbMain.Name = "sbMain";
            this.sbMain.Size = new System.Drawing.Size(963, 22);
            this.sbMain.SizingGrip = false;
            this.sbMain.TabIndex = 0;
            // 
            // sbpaMainText
            // 
            this.sbpaMainText.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.sbpaMainText.Name = "sbpaMainText";
            this.sbpaMainText.Size = new System.Drawing.Size(948, 17);
            this.sbpaMainText.Spring = true;
            this.sbpaMainText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sbProgressBar
            // 
            this.sbProgressBar.Name = "sbProgressBar";
            this.sbProgressBar.Size = new System.Drawing.Size(100, 16);
            this.sbProgressBar.Visible = false;
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.sourceStructuresToolStripMenuItem1,
            this.sourceStructuresToolStripMenuItem,
            this.latticeNavigationToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(963, 24);
            this.mnuMain.TabIndex = 1;            
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFileNew,
            this.miFileOpen,
            this.miOpenContext,
            this.toolStripMenuItem6,
            this.miFileSave,
            this.miSaveContextMenu,
            this.miSaveTransformedData,
            this.toolStripMenuItem1,
            this.miApplicationSettings,
            this.toolStripSeparator5,
            this.miRecentProjects,
            this.toolStripSeparator8,
            this.miFileExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // miFileNew
            // 
            this.miFileNew.Image = ((System.Drawing.Image)(resources.GetObject("miFileNew.Image")));
            this.miFileNew.ImageTransparentColor = System.Drawing.Color.Silver;
            this.miFileNew.Name = "miFileNew";
            this.miFileNew.Size = new System.Drawing.Size(185, 22);
            this.miFileNew.Text = "New project";
            this.miFileNew.Click += new System.EventHandler(this.miFileNew_Click);
            // 
            // miFileOpen
            // 
            this.miFileOpen.Image = ((System.Drawing.Image)(resources.GetObject("miFileOpen.Image")));
            this.miFileOpen.ImageTransparentColor = System.Drawing.Color.Silver;
            this.miFileOpen.Name = "miFileOpen";
            this.miFileOpen.Size = new System.Drawing.Size(185, 22);
            this.miFileOpen.Text = "Open project";
            this.miFileOpen.Click += new System.EventHandler(this.miFileOpen_Click);
            // 
            // miOpenContext
            // 
            this.miOpenContext.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOpenXMLContext,
            this.miOpenDataContext});
            this.miOpenContext.Image = ((System.Drawing.Image)(resources.GetObject("miOpenContext.Image")));
            this.miOpenContext.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miOpenContext.Name = "miOpenContext";
            this.miOpenContext.Size = new System.Drawing.Size(185, 22);
            this.miOpenContext.Text = "Open context";
            this.miOpenContext.ToolTipText = "Open context from file";
            // 
            // miOpenXMLContext
            // 
            this.miOpenXMLContext.Name = "miOpenXMLContext";
            this.miOpenXMLContext.Size = new System.Drawing.Size(219, 22);
            this.miOpenXMLContext.Text = "Open context in xml format";
            this.miOpenXMLContext.ToolTipText = "Open context xml file";
            this.miOpenXMLContext.Click += new System.EventHandler(this.miOpenContext_Click);
            // 
            // miOpenDataContext
            // 
            this.miOpenDataContext.Name = "miOpenDataContext";
            this.miOpenDataContext.Size = new System.Drawing.Size(219, 22);
            this.miOpenDataContext.Text = "Open context data table";
            this.miOpenDataContext.ToolTipText = "Open context dat file";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(182, 6);
            // 
            // miFileSave
            // 
            this.miFileSave.Enabled = false;
            this.miFileSave.Image = ((System.Drawing.Image)(resources.GetObject("miFileSave.Image")));
            this.miFileSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miFileSave.Name = "miFileSave";
            this.miFileSave.Size = new System.Drawing.Size(185, 22);
            this.miFileSave.Text = "Save project as";
            this.miFileSave.Click += new System.EventHandler(this.miFileSave_Click);
            // 
            // miSaveContextMenu
            // 
            this.miSaveContextMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFileSaveContext,             
            this.miSaveContextSchema,
            this.saveContextFormatToolStripMenuItem});
            this.miSaveContextMenu.Enabled = false;
            this.miSaveContextMenu.Name = "miSaveContextMenu";
            this.miSaveContextMenu.Size = new System.Drawing.Size(185, 22);
            this.miSaveContextMenu.Text = "Save context";
            // 
            // miFileSaveContext
            // 
            this.miFileSaveContext.Enabled = false;
            this.miFileSaveContext.Image = ((System.Drawing.Image)(resources.GetObject("miFileSaveContext.Image")));
            this.miFileSaveContext.ImageTransparentColor = System.Drawing.Color.Silver;
            this.miFileSaveContext.Name = "miFileSaveContext";
            this.miFileSaveContext.Size = new System.Drawing.Size(244, 22);
            this.miFileSaveContext.Text = "Save context as";
            this.miFileSaveContext.Click += new System.EventHandler(this.miFileSaveContext_Click);            
            // 
            // miSaveContextSchema
            // 
            this.miSaveContextSchema.Enabled = false;
            this.miSaveContextSchema.Image = global::LatticeNavigator.Properties.Resources.SaveFormDesign1;
            this.miSaveContextSchema.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miSaveContextSchema.Name = "miSaveContextSchema";
            this.miSaveContextSchema.Size = new System.Drawing.Size(244, 22);
            this.miSaveContextSchema.Text = "Save context using Velbevel schema";
            this.miSaveContextSchema.Click += new System.EventHandler(this.miSaveContextSchema_Click);
            // 
            // saveContextFormatToolStripMenuItem
            // 
            this.saveContextFormatToolStripMenuItem.Enabled = false;
            this.saveContextFormatToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveContextFormatToolStripMenuItem.Image")));
            this.saveContextFormatToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.saveContextFormatToolStripMenuItem.Name = "saveContextFormatToolStripMenuItem";
            this.saveContextFormatToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.saveContextFormatToolStripMenuItem.Text = "Save context to";
            this.saveContextFormatToolStripMenuItem.Visible = false;
            this.saveContextFormatToolStripMenuItem.Click += new System.EventHandler(this.saveContextFormatToolStripMenuItem_Click);
            // 
            // miSaveTransformedData
            // 
            this.miSaveTransformedData.Enabled = false;
            this.miSaveTransformedData.Image = ((System.Drawing.Image)(resources.GetObject("miSaveTransformedData.Image")));
            this.miSaveTransformedData.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miSaveTransformedData.Name = "miSaveTransformedData";
            this.miSaveTransformedData.Size = new System.Drawing.Size(185, 22);
            this.miSaveTransformedData.Text = "Save trasformed data";
            this.miSaveTransformedData.Click += new System.EventHandler(this.miSaveTransformedData_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(182, 6);
            // 
            // miApplicationSettings
            // 
            this.miApplicationSettings.Image = ((System.Drawing.Image)(resources.GetObject("miApplicationSettings.Image")));
            this.miApplicationSettings.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miApplicationSettings.Name = "miApplicationSettings";
            this.miApplicationSettings.Size = new System.Drawing.Size(185, 22);
            this.miApplicationSettings.Text = "Application settings";
            this.miApplicationSettings.ToolTipText = "Application setting for each project";
            this.miApplicationSettings.Click += new System.EventHandler(this.miApplicationSettings_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(182, 6);
            // 
            // miRecentProjects
            // 
            this.miRecentProjects.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem7});
            this.miRecentProjects.Name = "miRecentProjects";
            this.miRecentProjects.Size = new System.Drawing.Size(185, 22);
            this.miRecentProjects.Text = "Recent projects";
            this.miRecentProjects.ToolTipText = "Recent project";
            this.miRecentProjects.DropDownOpening += new System.EventHandler(this.miRecentProjects_DropDownOpening);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(89, 22);
            this.toolStripMenuItem7.Text = "---";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(182, 6);
            // 
            // miFileExit
            // 
            this.miFileExit.Image = ((System.Drawing.Image)(resources.GetObject("miFileExit.Image")));
            this.miFileExit.ImageTransparentColor = System.Drawing.Color.Silver;
            this.miFileExit.Name = "miFileExit";
            this.miFileExit.Size = new System.Drawing.Size(185, 22);
            this.miFileExit.Text = "Exit";
            this.miFileExit.Click += new System.EventHandler(this.miFileExit_Click);
            // 
            // sourceStructuresToolStripMenuItem1
            // 
            this.sourceStructuresToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miResidualLatticeManager,
            this.miScalesManager,
            this.miTruthValues});
            this.sourceStructuresToolStripMenuItem1.Name = "sourceStructuresToolStripMenuItem1";
            this.sourceStructuresToolStripMenuItem1.Size = new System.Drawing.Size(140, 20);
            this.sourceStructuresToolStripMenuItem1.Text = "User custom structures";
            this.sourceStructuresToolStripMenuItem1.ToolTipText = "User defined custom structures";
            // 
            // miResidualLatticeManager
            // 
            this.miResidualLatticeManager.Image = ((System.Drawing.Image)(resources.GetObject("miResidualLatticeManager.Image")));
            this.miResidualLatticeManager.Name = "miResidualLatticeManager";
            this.miResidualLatticeManager.Size = new System.Drawing.Size(206, 22);
            this.miResidualLatticeManager.Text = "Residual Lattice manager";
            this.miResidualLatticeManager.Click += new System.EventHandler(this.miResidualLatticeManager_Click);
            // 
            // miScalesManager
            // 
            this.miScalesManager.Image = ((System.Drawing.Image)(resources.GetObject("miScalesManager.Image")));
            this.miScalesManager.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miScalesManager.Name = "miScalesManager";
            this.miScalesManager.Size = new System.Drawing.Size(206, 22);
            this.miScalesManager.Text = "Scales manager";
            this.miScalesManager.Click += new System.EventHandler(this.scalesManagerToolStripMenuItem_Click);
            // 
            // miTruthValues
            // 
            this.miTruthValues.Name = "miTruthValues";
            this.miTruthValues.Size = new System.Drawing.Size(206, 22);
            this.miTruthValues.Text = "Truth values manager";
            this.miTruthValues.Visible = false;
            // 
            // sourceStructuresToolStripMenuItem
            // 
            this.sourceStructuresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDataSource,
            this.miAssignResidualLattice,
            this.miAssignScales,
            this.toolStripMenuItem3,
            this.miChangeDataSourceOfProject,
            this.miContextCreate,
            this.miDefineCategories,
            this.toolStripSeparator9,
            this.miUserConceptProperties});
            this.sourceStructuresToolStripMenuItem.Name = "sourceStructuresToolStripMenuItem";
            this.sourceStructuresToolStripMenuItem.Size = new System.Drawing.Size(106, 20);
            this.sourceStructuresToolStripMenuItem.Text = "Context creation";
            // 
            // miDataSource
            // 
            this.miDataSource.Image = ((System.Drawing.Image)(resources.GetObject("miDataSource.Image")));
            this.miDataSource.ImageTransparentColor = System.Drawing.Color.Silver;
            this.miDataSource.Name = "miDataSource";
            this.miDataSource.Size = new System.Drawing.Size(244, 22);
            this.miDataSource.Text = "Data source";
            this.miDataSource.Click += new System.EventHandler(this.sourceDataToolStripMenuItem_Click);
            // 
            // miAssignResidualLattice
            // 
            this.miAssignResidualLattice.Enabled = false;
            this.miAssignResidualLattice.Image = ((System.Drawing.Image)(resources.GetObject("miAssignResidualLattice.Image")));
            this.miAssignResidualLattice.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miAssignResidualLattice.Name = "miAssignResidualLattice";
            this.miAssignResidualLattice.Size = new System.Drawing.Size(244, 22);
            this.miAssignResidualLattice.Text = "Assign residual lattice";
            this.miAssignResidualLattice.ToolTipText = "Assign residual lattice to project";
            this.miAssignResidualLattice.Click += new System.EventHandler(this.miAssignResidualLattice_Click);
            // 
            // miAssignScales
            // 
            this.miAssignScales.Enabled = false;
            this.miAssignScales.Image = ((System.Drawing.Image)(resources.GetObject("miAssignScales.Image")));
            this.miAssignScales.ImageTransparentColor = System.Drawing.Color.Silver;
            this.miAssignScales.Name = "miAssignScales";
            this.miAssignScales.Size = new System.Drawing.Size(244, 22);
            this.miAssignScales.Text = "Assign Scales";
            this.miAssignScales.Click += new System.EventHandler(this.miAssignScales_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(241, 6);
            // 
            // miChangeDataSourceOfProject
            // 
            this.miChangeDataSourceOfProject.Enabled = false;
            this.miChangeDataSourceOfProject.Image = ((System.Drawing.Image)(resources.GetObject("miChangeDataSourceOfProject.Image")));
            this.miChangeDataSourceOfProject.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miChangeDataSourceOfProject.Name = "miChangeDataSourceOfProject";
            this.miChangeDataSourceOfProject.Size = new System.Drawing.Size(244, 22);
            this.miChangeDataSourceOfProject.Text = "Change data source of project";
            this.miChangeDataSourceOfProject.ToolTipText = "Change data source of project, just change location";
            this.miChangeDataSourceOfProject.Click += new System.EventHandler(this.cangeDatasourceOfProjectToolStripMenuItem_Click);
            // 
            // miContextCreate
            // 
            this.miContextCreate.Enabled = false;
            this.miContextCreate.Image = ((System.Drawing.Image)(resources.GetObject("miContextCreate.Image")));
            this.miContextCreate.ImageTransparentColor = System.Drawing.Color.Silver;
            this.miContextCreate.Name = "miContextCreate";
            this.miContextCreate.Size = new System.Drawing.Size(244, 22);
            this.miContextCreate.Text = "Create context";
            this.miContextCreate.Click += new System.EventHandler(this.miContextCreate_Click);
            // 
            // miDefineCategories
            // 
            this.miDefineCategories.Enabled = false;
            this.miDefineCategories.Image = ((System.Drawing.Image)(resources.GetObject("miDefineCategories.Image")));
            this.miDefineCategories.ImageTransparentColor = System.Drawing.Color.Silver;
            this.miDefineCategories.Name = "miDefineCategories";
            this.miDefineCategories.Size = new System.Drawing.Size(244, 22);
            this.miDefineCategories.Text = "Define fuzzy categorized context";
            this.miDefineCategories.Click += new System.EventHandler(this.miDefineCategories_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(241, 6);
            // 
            // miUserConceptProperties
            // 
            this.miUserConceptProperties.Enabled = false;
            this.miUserConceptProperties.Name = "miUserConceptProperties";
            this.miUserConceptProperties.Size = new System.Drawing.Size(244, 22);
            this.miUserConceptProperties.Text = "User defined concept info";
            this.miUserConceptProperties.Click += new System.EventHandler(this.miUserConceptProperties_Click);
            // 
            // latticeNavigationToolStripMenuItem
            // 
            this.latticeNavigationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miLatticeConstrains,
            this.miAssignStresser,
            this.toolStripSeparator6,
            this.miLatticeNavigation,
            this.toolStripMenuItem5,
            this.miConstraintsEditor,
            this.navigationSettingsToolStripMenuItem});
            this.latticeNavigationToolStripMenuItem.Name = "latticeNavigationToolStripMenuItem";
            this.latticeNavigationToolStripMenuItem.Size = new System.Drawing.Size(113, 20);
            this.latticeNavigationToolStripMenuItem.Text = "Lattice navigation";
            this.latticeNavigationToolStripMenuItem.DropDownOpening += new System.EventHandler(this.latticeNavigationToolStripMenuItem_DropDownOpening);
            // 
            // miLatticeConstrains
            // 
            this.miLatticeConstrains.Image = ((System.Drawing.Image)(resources.GetObject("miLatticeConstrains.Image")));
            this.miLatticeConstrains.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miLatticeConstrains.Name = "miLatticeConstrains";
            this.miLatticeConstrains.Size = new System.Drawing.Size(205, 22);
            this.miLatticeConstrains.Text = "Constraints on lattice";
            this.miLatticeConstrains.ToolTipText = "Constraints applied on lattice";
            this.miLatticeConstrains.Click += new System.EventHandler(this.navigationConstrainsToolStripMenuItem_Click);
            // 
            // miAssignStresser
            // 
            this.miAssignStresser.Image = ((System.Drawing.Image)(resources.GetObject("miAssignStresser.Image")));
            this.miAssignStresser.Name = "miAssignStresser";
            this.miAssignStresser.Size = new System.Drawing.Size(205, 22);
            this.miAssignStresser.Text = "Assign stressers to lattice";
            this.miAssignStresser.ToolTipText = "Assign stressers to conceptual lattice";
            this.miAssignStresser.Click += new System.EventHandler(this.miAssignStresser_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(202, 6);
            // 
            // miLatticeNavigation
            // 
            this.miLatticeNavigation.Image = ((System.Drawing.Image)(resources.GetObject("miLatticeNavigation.Image")));
            this.miLatticeNavigation.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miLatticeNavigation.Name = "miLatticeNavigation";
            this.miLatticeNavigation.Size = new System.Drawing.Size(205, 22);
            this.miLatticeNavigation.Text = "Navigation in lattice";
            this.miLatticeNavigation.ToolTipText = "Navigation in lattice extracted from context";
            this.miLatticeNavigation.Click += new System.EventHandler(this.showLatticeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(202, 6);
            // 
            // miConstraintsEditor
            // 
            this.miConstraintsEditor.Name = "miConstraintsEditor";
            this.miConstraintsEditor.Size = new System.Drawing.Size(205, 22);
            this.miConstraintsEditor.Text = "Constraints editor";
            this.miConstraintsEditor.Click += new System.EventHandler(this.miConstraintsEditor_Click);
            // 
            // navigationSettingsToolStripMenuItem
            // 
            this.navigationSettingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("navigationSettingsToolStripMenuItem.Image")));
            this.navigationSettingsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.navigationSettingsToolStripMenuItem.Name = "navigationSettingsToolStripMenuItem";
            this.navigationSettingsToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.navigationSettingsToolStripMenuItem.Text = "Navigation settings";
            this.navigationSettingsToolStripMenuItem.ToolTipText = "Navigation settings";
            this.navigationSettingsToolStripMenuItem.Click += new System.EventHandler(this.navigationSettingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpContextToolStripMenuItem,
            this.toolStripMenuItem4,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpContextToolStripMenuItem
            // 
            this.helpContextToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpContextToolStripMenuItem.Image")));
            this.helpContextToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.helpContextToolStripMenuItem.Name = "helpContextToolStripMenuItem";
            this.helpContextToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.helpContextToolStripMenuItem.Text = "Help context";
            this.helpContextToolStripMenuItem.Click += new System.EventHandler(this.helpContextToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(138, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 49);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.tableLayoutLeft);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.BackColor = System.Drawing.Color.LightBlue;
            this.splitContainerMain.Panel2.Controls.Add(this.rbContextCategory);
            this.splitContainerMain.Panel2.Controls.Add(this.rbContextFull);
            this.splitContainerMain.Panel2.Controls.Add(this.pictureBox6);
            this.splitContainerMain.Panel2.Controls.Add(this.label7);
            this.splitContainerMain.Panel2.Controls.Add(this.btnShowCategorizedContext);
            this.splitContainerMain.Panel2.Controls.Add(this.label6);
            this.splitContainerMain.Panel2.Controls.Add(this.btnSelectStressers);
            this.splitContainerMain.Panel2.Controls.Add(this.pictureBox1);
            this.splitContainerMain.Panel2.Controls.Add(this.pictureBox5);
            this.splitContainerMain.Panel2.Controls.Add(this.pictureBox4);
            this.splitContainerMain.Panel2.Controls.Add(this.btnColumnMap);
            this.splitContainerMain.Panel2.Controls.Add(this.btnConstrains);
            this.splitContainerMain.Panel2.Controls.Add(this.btnResidualLattice);
            this.splitContainerMain.Panel2.Controls.Add(this.btnNavigation);
            this.splitContainerMain.Panel2.Controls.Add(this.btnContext);
            this.splitContainerMain.Panel2.Controls.Add(this.btnScaling);
            this.splitContainerMain.Panel2.Controls.Add(this.pictureBox2);
            this.splitContainerMain.Panel2.Controls.Add(this.btnChangeDataSource);
            this.splitContainerMain.Panel2.Controls.Add(this.btnCreateContext);
            this.splitContainerMain.Panel2.Controls.Add(this.picDataToContext);
            this.splitContainerMain.Panel2.Controls.Add(this.btnDataSource);
            this.splitContainerMain.Panel2.Controls.Add(this.label5);
            this.splitContainerMain.Panel2.Controls.Add(this.label4);
            this.splitContainerMain.Panel2.Controls.Add(this.lbllabel4);
            this.splitContainerMain.Panel2.Controls.Add(this.label3);
            this.splitContainerMain.Panel2.Controls.Add(this.label2);
            this.splitContainerMain.Panel2.Controls.Add(this.label1);
            this.splitContainerMain.Panel2.Controls.Add(this.lbllabel3);
            this.splitContainerMain.Panel2.Controls.Add(this.lbllabel2);
            this.splitContainerMain.Panel2.Controls.Add(this.picBoxSmerDole);
            this.splitContainerMain.Panel2.Controls.Add(this.picBoxSmer);
            this.splitContainerMain.Panel2.Controls.Add(this.pictureBox3);
            this.splitContainerMain.Size = new System.Drawing.Size(963, 410);
            this.splitContainerMain.SplitterDistance = 268;
            this.splitContainerMain.TabIndex = 2;            
            // 
            // tableLayoutLeft
            // 
            this.tableLayoutLeft.ColumnCount = 1;
            this.tableLayoutLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutLeft.Controls.Add(this.rtfStatus, 0, 1);
            this.tableLayoutLeft.Controls.Add(this.paHeaderLeft, 0, 0);
            this.tableLayoutLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutLeft.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutLeft.Name = "tableLayoutLeft";
            this.tableLayoutLeft.RowCount = 2;
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.731959F));
            this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 92.26804F));
            this.tableLayoutLeft.Size = new System.Drawing.Size(268, 410);
            this.tableLayoutLeft.TabIndex = 0;
            // 
            // rtfStatus
            // 
            this.rtfStatus.ContextMenuStrip = this.cmSaveToDB;
            this.rtfStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfStatus.Location = new System.Drawing.Point(3, 34);
            this.rtfStatus.Name = "rtfStatus";
            this.rtfStatus.ReadOnly = true;
            this.rtfStatus.Size = new System.Drawing.Size(262, 373);
            this.rtfStatus.TabIndex = 0;
            this.rtfStatus.Text = "";
            this.rtfStatus.WordWrap = false;
            // 
            // cmSaveToDB
            // 
            this.cmSaveToDB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmmiCreateCategorizedContext,
            this.pmmiDeactivateCategorized,
            this.pmmiOpenContext,
            this.pmUlozitJako,
            this.pmRemoveResidualLattice,
            this.micmRemoveAssignedStressers,
            this.pmmiChangeDataSource,
            this.pmmiOpendsWizzard,
            this.pmmiDisableConstrains,
            this.pmmiRemoveConstrains,
            this.cmmiClearLog,            
            this.pmmiScalingSourceData,
            this.pmmiRetransform});
            this.cmSaveToDB.Name = "cmSaveToDB";
            this.cmSaveToDB.Size = new System.Drawing.Size(249, 290);
            this.cmSaveToDB.Opening += new System.ComponentModel.CancelEventHandler(this.cmSaveToDB_Opening);
            // 
            // pmmiCreateCategorizedContext
            // 
            this.pmmiCreateCategorizedContext.Image = ((System.Drawing.Image)(resources.GetObject("pmmiCreateCategorizedContext.Image")));
            this.pmmiCreateCategorizedContext.ImageTransparentColor = System.Drawing.Color.Silver;
            this.pmmiCreateCategorizedContext.Name = "pmmiCreateCategorizedContext";
            this.pmmiCreateCategorizedContext.Size = new System.Drawing.Size(248, 22);
            this.pmmiCreateCategorizedContext.Text = "Define fuzzy categorized context";
            this.pmmiCreateCategorizedContext.Click += new System.EventHandler(this.pmmiCreateCategorizedContext_Click);
            // 
            // pmmiDeactivateCategorized
            // 
            this.pmmiDeactivateCategorized.Name = "pmmiDeactivateCategorized";
            this.pmmiDeactivateCategorized.Size = new System.Drawing.Size(248, 22);
            this.pmmiDeactivateCategorized.Text = "Disable categorized fuzzy context";
            this.pmmiDeactivateCategorized.ToolTipText = "Disable categorized fuzzy context";
            this.pmmiDeactivateCategorized.Click += new System.EventHandler(this.pmmiDeactivateCategorized_Click);
            // 
            // pmmiOpenContext
            // 
            this.pmmiOpenContext.Image = ((System.Drawing.Image)(resources.GetObject("pmmiOpenContext.Image")));
            this.pmmiOpenContext.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.pmmiOpenContext.Name = "pmmiOpenContext";
            this.pmmiOpenContext.Size = new System.Drawing.Size(248, 22);
            this.pmmiOpenContext.Text = "Open context";
            this.pmmiOpenContext.Click += new System.EventHandler(this.pmmiOpenContext_Click);
            // 
            // pmUlozitJako
            // 
            this.pmUlozitJako.Image = ((System.Drawing.Image)(resources.GetObject("pmUlozitJako.Image")));
            this.pmUlozitJako.ImageTransparentColor = System.Drawing.Color.Silver;
            this.pmUlozitJako.Name = "pmUlozitJako";
            this.pmUlozitJako.Size = new System.Drawing.Size(248, 22);
            this.pmUlozitJako.Text = "Save as";
            this.pmUlozitJako.Click += new System.EventHandler(this.pmUlozitJako_Click);
            // 
            // pmRemoveResidualLattice
            // 
            this.pmRemoveResidualLattice.Name = "pmRemoveResidualLattice";
            this.pmRemoveResidualLattice.Size = new System.Drawing.Size(248, 22);
            this.pmRemoveResidualLattice.Text = "Remove residual lattice";
            this.pmRemoveResidualLattice.ToolTipText = "Remove assigned residual lattice";
            this.pmRemoveResidualLattice.Click += new System.EventHandler(this.pmRemoveResidualLattice_Click);
            // 
            // micmRemoveAssignedStressers
            // 
            this.micmRemoveAssignedStressers.Name = "micmRemoveAssignedStressers";
            this.micmRemoveAssignedStressers.Size = new System.Drawing.Size(248, 22);
            this.micmRemoveAssignedStressers.Text = "Remove assigned stressers";
            this.micmRemoveAssignedStressers.Click += new System.EventHandler(this.micmRemoveAssignedStressers_Click);
            // 
            // pmmiChangeDataSource
            // 
            this.pmmiChangeDataSource.Name = "pmmiChangeDataSource";
            this.pmmiChangeDataSource.Size = new System.Drawing.Size(248, 22);
            this.pmmiChangeDataSource.Text = "Change data source";
            this.pmmiChangeDataSource.Click += new System.EventHandler(this.pmmiChangeDataSource_Click);
            // 
            // pmmiOpendsWizzard
            // 
            this.pmmiOpendsWizzard.Image = ((System.Drawing.Image)(resources.GetObject("pmmiOpendsWizzard.Image")));
            this.pmmiOpendsWizzard.ImageTransparentColor = System.Drawing.Color.Silver;
            this.pmmiOpendsWizzard.Name = "pmmiOpendsWizzard";
            this.pmmiOpendsWizzard.Size = new System.Drawing.Size(248, 22);
            this.pmmiOpendsWizzard.Text = "Open data source wizzard";
            this.pmmiOpendsWizzard.Click += new System.EventHandler(this.pmmiOpendsWizzard_Click);
            // 
            // pmmiDisableConstrains
            // 
            this.pmmiDisableConstrains.Name = "pmmiDisableConstrains";
            this.pmmiDisableConstrains.Size = new System.Drawing.Size(248, 22);
            this.pmmiDisableConstrains.Text = "Disable assigned constrains";
            this.pmmiDisableConstrains.ToolTipText = "Disable assigned constrains";
            this.pmmiDisableConstrains.Click += new System.EventHandler(this.pmmiDisableConstrains_Click);
            // 
            // pmmiRemoveConstrains
            // 
            this.pmmiRemoveConstrains.Name = "pmmiRemoveConstrains";
            this.pmmiRemoveConstrains.Size = new System.Drawing.Size(248, 22);
            this.pmmiRemoveConstrains.Text = "Remove constrains";
            this.pmmiRemoveConstrains.ToolTipText = "Remove assigned constrain to the project";
            this.pmmiRemoveConstrains.Click += new System.EventHandler(this.pmmiRemoveConstrains_Click);
            // 
            // cmmiClearLog
            // 
            this.cmmiClearLog.Name = "cmmiClearLog";
            this.cmmiClearLog.Size = new System.Drawing.Size(248, 22);
            this.cmmiClearLog.Text = "Clear process state log";
            this.cmmiClearLog.ToolTipText = "Clear process state log info";
            this.cmmiClearLog.Click += new System.EventHandler(this.cmmiClearLog_Click);
            // 
            // pmmiScalingSourceData
            // 
            this.pmmiScalingSourceData.Image = ((System.Drawing.Image)(resources.GetObject("pmmiScalingSourceData.Image")));
            this.pmmiScalingSourceData.Name = "pmmiScalingSourceData";
            this.pmmiScalingSourceData.Size = new System.Drawing.Size(248, 22);
            this.pmmiScalingSourceData.Text = "Scaling source data";
            this.pmmiScalingSourceData.Click += new System.EventHandler(this.pmmiScalingSourceData_Click);
            // 
            // pmmiRetransform
            // 
            this.pmmiRetransform.Name = "pmmiRetransform";
            this.pmmiRetransform.Size = new System.Drawing.Size(248, 22);
            this.pmmiRetransform.Text = "Retransform source data";
            this.pmmiRetransform.Click += new System.EventHandler(this.pmmiRetransform_Click);
            // 
            // paHeaderLeft
            // 
            this.paHeaderLeft.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.paHeaderLeft.Controls.Add(this.lbllabel1);
            this.paHeaderLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paHeaderLeft.Location = new System.Drawing.Point(3, 3);
            this.paHeaderLeft.Name = "paHeaderLeft";
            this.paHeaderLeft.Size = new System.Drawing.Size(262, 25);
            this.paHeaderLeft.TabIndex = 1;
            // 
            // lbllabel1
            // 
            this.lbllabel1.AutoSize = true;
            this.lbllabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbllabel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbllabel1.Location = new System.Drawing.Point(6, 4);
            this.lbllabel1.Name = "lbllabel1";
            this.lbllabel1.Size = new System.Drawing.Size(93, 15);
            this.lbllabel1.TabIndex = 0;
            this.lbllabel1.Text = "Process state";
            // 
            // rbContextCategory
            // 
            this.rbContextCategory.AutoSize = true;
            this.rbContextCategory.Enabled = false;
            this.rbContextCategory.Location = new System.Drawing.Point(453, 306);
            this.rbContextCategory.Name = "rbContextCategory";
            this.rbContextCategory.Size = new System.Drawing.Size(14, 13);
            this.rbContextCategory.TabIndex = 41;
            this.toolTip.SetToolTip(this.rbContextCategory, "Context used for create conceptual lattice");
            this.rbContextCategory.UseVisualStyleBackColor = true;
            this.rbContextCategory.CheckedChanged += new System.EventHandler(this.ContextSmerChanged);
            // 
            // rbContextFull
            // 
            this.rbContextFull.AutoSize = true;
            this.rbContextFull.Checked = true;
            this.rbContextFull.Location = new System.Drawing.Point(453, 201);
            this.rbContextFull.Name = "rbContextFull";
            this.rbContextFull.Size = new System.Drawing.Size(14, 13);
            this.rbContextFull.TabIndex = 40;
            this.rbContextFull.TabStop = true;
            this.toolTip.SetToolTip(this.rbContextFull, "Context used for create conceptual lattice");
            this.rbContextFull.UseVisualStyleBackColor = true;
            this.rbContextFull.CheckedChanged += new System.EventHandler(this.ContextSmerChanged);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(372, 241);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(50, 33);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox6.TabIndex = 39;
            this.pictureBox6.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(330, 345);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(128, 13);
            this.label7.TabIndex = 38;
            this.label7.Text = "Categorized fuzzy context";
            // 
            // btnShowCategorizedContext
            // 
            this.btnShowCategorizedContext.ContextMenuStrip = this.cmSaveToDB;
            this.btnShowCategorizedContext.Enabled = false;
            this.btnShowCategorizedContext.Image = ((System.Drawing.Image)(resources.GetObject("btnShowCategorizedContext.Image")));
            this.btnShowCategorizedContext.Location = new System.Drawing.Point(344, 280);
            this.btnShowCategorizedContext.Name = "btnShowCategorizedContext";
            this.btnShowCategorizedContext.Size = new System.Drawing.Size(103, 62);
            this.btnShowCategorizedContext.TabIndex = 37;
            this.toolTip.SetToolTip(this.btnShowCategorizedContext, "Show active categorized context");
            this.btnShowCategorizedContext.UseVisualStyleBackColor = true;
            this.btnShowCategorizedContext.Click += new System.EventHandler(this.button1_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(525, 346);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 36;
            this.label6.Text = "Stressers";
            // 
            // btnSelectStressers
            // 
            this.btnSelectStressers.ContextMenuStrip = this.cmSaveToDB;
            this.btnSelectStressers.Enabled = false;
            this.btnSelectStressers.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectStressers.Image")));
            this.btnSelectStressers.Location = new System.Drawing.Point(499, 280);
            this.btnSelectStressers.Name = "btnSelectStressers";
            this.btnSelectStressers.Size = new System.Drawing.Size(102, 65);
            this.btnSelectStressers.TabIndex = 35;
            this.toolTip.SetToolTip(this.btnSelectStressers, "Selected stressers for conceptual lattice");
            this.btnSelectStressers.UseVisualStyleBackColor = true;
            this.btnSelectStressers.Click += new System.EventHandler(this.btnSelectStressers_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(525, 242);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 33);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 34;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(525, 142);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(50, 33);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 33;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(205, 141);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(50, 33);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 32;
            this.pictureBox4.TabStop = false;
            // 
            // btnColumnMap
            // 
            this.btnColumnMap.Image = ((System.Drawing.Image)(resources.GetObject("btnColumnMap.Image")));
            this.btnColumnMap.Location = new System.Drawing.Point(19, 280);
            this.btnColumnMap.Name = "btnColumnMap";
            this.btnColumnMap.Size = new System.Drawing.Size(103, 62);
            this.btnColumnMap.TabIndex = 31;
            this.toolTip.SetToolTip(this.btnColumnMap, "Column mappings for source data");
            this.btnColumnMap.UseVisualStyleBackColor = true;
            this.btnColumnMap.Click += new System.EventHandler(this.paColumn_Click);
            // 
            // btnConstrains
            // 
            this.btnConstrains.ContextMenuStrip = this.cmSaveToDB;
            this.btnConstrains.Image = ((System.Drawing.Image)(resources.GetObject("btnConstrains.Image")));
            this.btnConstrains.Location = new System.Drawing.Point(498, 77);
            this.btnConstrains.Name = "btnConstrains";
            this.btnConstrains.Size = new System.Drawing.Size(103, 61);
            this.btnConstrains.TabIndex = 30;
            this.toolTip.SetToolTip(this.btnConstrains, "Constraints for conceptual lattice");
            this.btnConstrains.UseVisualStyleBackColor = true;
            this.btnConstrains.Click += new System.EventHandler(this.btnConstrains_Click);
            // 
            // btnResidualLattice
            // 
            this.btnResidualLattice.ContextMenuStrip = this.cmSaveToDB;
            this.btnResidualLattice.Image = ((System.Drawing.Image)(resources.GetObject("btnResidualLattice.Image")));
            this.btnResidualLattice.Location = new System.Drawing.Point(179, 77);
            this.btnResidualLattice.Name = "btnResidualLattice";
            this.btnResidualLattice.Size = new System.Drawing.Size(103, 60);
            this.btnResidualLattice.TabIndex = 29;
            this.toolTip.SetToolTip(this.btnResidualLattice, "Assigned residual lattice for fuzzy context");
            this.btnResidualLattice.UseVisualStyleBackColor = true;
            this.btnResidualLattice.Click += new System.EventHandler(this.pnlResidualLattice_Click);
            // 
            // btnNavigation
            // 
            this.btnNavigation.ContextMenuStrip = this.cmSaveToDB;
            this.btnNavigation.Image = ((System.Drawing.Image)(resources.GetObject("btnNavigation.Image")));
            this.btnNavigation.Location = new System.Drawing.Point(577, 177);
            this.btnNavigation.Name = "btnNavigation";
            this.btnNavigation.Size = new System.Drawing.Size(103, 61);
            this.btnNavigation.TabIndex = 28;
            this.toolTip.SetToolTip(this.btnNavigation, "Navigation on conceptual lattice");
            this.btnNavigation.UseVisualStyleBackColor = true;
            this.btnNavigation.Click += new System.EventHandler(this.btnNavigation_Click);
            // 
            // btnContext
            // 
            this.btnContext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnContext.ContextMenuStrip = this.cmSaveToDB;
            this.btnContext.Image = ((System.Drawing.Image)(resources.GetObject("btnContext.Image")));
            this.btnContext.Location = new System.Drawing.Point(344, 177);
            this.btnContext.Name = "btnContext";
            this.btnContext.Size = new System.Drawing.Size(103, 62);
            this.btnContext.TabIndex = 22;
            this.toolTip.SetToolTip(this.btnContext, "Context extracted from souce data");
            this.btnContext.UseVisualStyleBackColor = true;
            this.btnContext.Click += new System.EventHandler(this.paContext_Click);
            // 
            // btnScaling
            // 
            this.btnScaling.ContextMenuStrip = this.cmSaveToDB;
            this.btnScaling.Image = ((System.Drawing.Image)(resources.GetObject("btnScaling.Image")));
            this.btnScaling.Location = new System.Drawing.Point(180, 176);
            this.btnScaling.Name = "btnScaling";
            this.btnScaling.Size = new System.Drawing.Size(100, 62);
            this.btnScaling.TabIndex = 23;
            this.toolTip.SetToolTip(this.btnScaling, "Scaling of current data soource");
            this.btnScaling.UseVisualStyleBackColor = true;
            this.btnScaling.Click += new System.EventHandler(this.paDataScaling_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(283, 182);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(58, 54);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 26;
            this.pictureBox2.TabStop = false;
            // 
            // btnChangeDataSource
            // 
            this.btnChangeDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeDataSource.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnChangeDataSource.Location = new System.Drawing.Point(13, 372);
            this.btnChangeDataSource.Name = "btnChangeDataSource";
            this.btnChangeDataSource.Size = new System.Drawing.Size(114, 23);
            this.btnChangeDataSource.TabIndex = 0;
            this.btnChangeDataSource.Text = "Change data source";
            this.toolTip.SetToolTip(this.btnChangeDataSource, "Change location of input data source");
            this.btnChangeDataSource.UseVisualStyleBackColor = false;
            this.btnChangeDataSource.Click += new System.EventHandler(this.btnChangeDataSource_Click);
            // 
            // btnCreateContext
            // 
            this.btnCreateContext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateContext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnCreateContext.Location = new System.Drawing.Point(348, 372);
            this.btnCreateContext.Name = "btnCreateContext";
            this.btnCreateContext.Size = new System.Drawing.Size(96, 23);
            this.btnCreateContext.TabIndex = 1;
            this.btnCreateContext.Text = "Create context";
            this.toolTip.SetToolTip(this.btnCreateContext, "Rebuild context");
            this.btnCreateContext.UseVisualStyleBackColor = false;
            this.btnCreateContext.Click += new System.EventHandler(this.btnCreateContext_Click);
            // 
            // picDataToContext
            // 
            this.picDataToContext.BackColor = System.Drawing.Color.Transparent;
            this.picDataToContext.ContextMenuStrip = this.cmSaveToDB;
            this.picDataToContext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDataToContext.Enabled = false;
            this.picDataToContext.Image = global::LatticeNavigator.Properties.Resources.SipkaData;
            this.picDataToContext.Location = new System.Drawing.Point(41, 149);
            this.picDataToContext.Name = "picDataToContext";
            this.picDataToContext.Size = new System.Drawing.Size(135, 118);
            this.picDataToContext.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDataToContext.TabIndex = 25;
            this.picDataToContext.TabStop = false;
            this.toolTip.SetToolTip(this.picDataToContext, "Transformed data for scaling");
            this.picDataToContext.Click += new System.EventHandler(this.shapeControl1_Click);
            // 
            // btnDataSource
            // 
            this.btnDataSource.ContextMenuStrip = this.cmSaveToDB;
            this.btnDataSource.Image = ((System.Drawing.Image)(resources.GetObject("btnDataSource.Image")));
            this.btnDataSource.Location = new System.Drawing.Point(19, 76);
            this.btnDataSource.Name = "btnDataSource";
            this.btnDataSource.Size = new System.Drawing.Size(103, 62);
            this.btnDataSource.TabIndex = 24;
            this.toolTip.SetToolTip(this.btnDataSource, "Show the source data");
            this.btnDataSource.UseVisualStyleBackColor = true;
            this.btnDataSource.Click += new System.EventHandler(this.paSourceData_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(519, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Constraints";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(582, 241);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 31);
            this.label4.TabIndex = 18;
            this.label4.Text = "Concept lattice navigation";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbllabel4
            // 
            this.lbllabel4.AutoSize = true;
            this.lbllabel4.Location = new System.Drawing.Point(189, 61);
            this.lbllabel4.Name = "lbllabel4";
            this.lbllabel4.Size = new System.Drawing.Size(83, 13);
            this.lbllabel4.TabIndex = 14;
            this.lbllabel4.Text = "Residual Lattice";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(373, 161);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Context";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(209, 241);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Scaling";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 346);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Column mapping";
            // 
            // lbllabel3
            // 
            this.lbllabel3.AutoSize = true;
            this.lbllabel3.Location = new System.Drawing.Point(38, 61);
            this.lbllabel3.Name = "lbllabel3";
            this.lbllabel3.Size = new System.Drawing.Size(65, 13);
            this.lbllabel3.TabIndex = 2;
            this.lbllabel3.Text = "Source data";
            // 
            // lbllabel2
            // 
            this.lbllabel2.AutoSize = true;
            this.lbllabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbllabel2.Location = new System.Drawing.Point(88, 7);
            this.lbllabel2.Name = "lbllabel2";
            this.lbllabel2.Size = new System.Drawing.Size(463, 31);
            this.lbllabel2.TabIndex = 0;
            this.lbllabel2.Text = "Concept lattice navigation process";
            // 
            // picBoxSmerDole
            // 
            this.picBoxSmerDole.Image = ((System.Drawing.Image)(resources.GetObject("picBoxSmerDole.Image")));
            this.picBoxSmerDole.Location = new System.Drawing.Point(454, 230);
            this.picBoxSmerDole.Name = "picBoxSmerDole";
            this.picBoxSmerDole.Size = new System.Drawing.Size(42, 93);
            this.picBoxSmerDole.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBoxSmerDole.TabIndex = 43;
            this.picBoxSmerDole.TabStop = false;
            this.picBoxSmerDole.Visible = false;
            // 
            // picBoxSmer
            // 
            this.picBoxSmer.Image = global::LatticeNavigator.Properties.Resources.VyberPokracRovne;
            this.picBoxSmer.Location = new System.Drawing.Point(469, 181);
            this.picBoxSmer.Name = "picBoxSmer";
            this.picBoxSmer.Size = new System.Drawing.Size(58, 54);
            this.picBoxSmer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBoxSmer.TabIndex = 44;
            this.picBoxSmer.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(517, 181);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(58, 54);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 27;
            this.pictureBox3.TabStop = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "*.xml";
            this.openFileDialog.FileName = "*.xml";
            this.openFileDialog.Filter = "Xml files| *.xml";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "*.xml";
            this.saveFileDialog.Filter = "XML files|*.xml";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbbtnNew,
            this.tbbtnOpenProject,
            this.tbbtnOpenContext,
            this.toolStripSeparator3,
            this.tbbtnSaveProject,
            this.tbBtnSaveTransfData,
            this.tbbtnSaveContext,
            this.tbBtnSaveContextSchema,
            this.toolStripSeparator1,
            this.tbBtnDataSource,
            this.tbBtnResidualLattice,
            this.tbBtnScale,
            this.tbBtnCreateContext,
            this.tbBtnDefineCategories,
            this.toolStripSeparator2,
            this.tbBtnConstraints,
            this.tbbtnAssignStresser,
            this.toolStripSeparator7,
            this.tbBtnNavigation,
            this.toolStripSeparator4,
            this.tbbtnHelpContext});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(963, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tbbtnNew
            // 
            this.tbbtnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnNew.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnNew.Image")));
            this.tbbtnNew.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tbbtnNew.Name = "tbbtnNew";
            this.tbbtnNew.Size = new System.Drawing.Size(23, 22);
            this.tbbtnNew.Text = "New project";
            this.tbbtnNew.ToolTipText = "New project";
            this.tbbtnNew.Click += new System.EventHandler(this.tbbtnNew_Click);
            // 
            // tbbtnOpenProject
            // 
            this.tbbtnOpenProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnOpenProject.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnOpenProject.Image")));
            this.tbbtnOpenProject.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tbbtnOpenProject.Name = "tbbtnOpenProject";
            this.tbbtnOpenProject.Size = new System.Drawing.Size(23, 22);
            this.tbbtnOpenProject.Text = "toolStripButton2";
            this.tbbtnOpenProject.ToolTipText = "Open project";
            this.tbbtnOpenProject.Click += new System.EventHandler(this.tbbtnOpenProject_Click);
            // 
            // tbbtnOpenContext
            // 
            this.tbbtnOpenContext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnOpenContext.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnOpenContext.Image")));
            this.tbbtnOpenContext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnOpenContext.Name = "tbbtnOpenContext";
            this.tbbtnOpenContext.Size = new System.Drawing.Size(23, 22);
            this.tbbtnOpenContext.Text = "toolStripButton1";
            this.tbbtnOpenContext.ToolTipText = "Open context xml file";
            this.tbbtnOpenContext.Click += new System.EventHandler(this.tbbtnOpenContext_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbtnSaveProject
            // 
            this.tbbtnSaveProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnSaveProject.Enabled = false;
            this.tbbtnSaveProject.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnSaveProject.Image")));
            this.tbbtnSaveProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnSaveProject.Name = "tbbtnSaveProject";
            this.tbbtnSaveProject.Size = new System.Drawing.Size(23, 22);
            this.tbbtnSaveProject.Text = "toolStripButton3";
            this.tbbtnSaveProject.ToolTipText = "Save project";
            this.tbbtnSaveProject.Click += new System.EventHandler(this.tbbtnSaveProject_Click);
            // 
            // tbBtnSaveTransfData
            // 
            this.tbBtnSaveTransfData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBtnSaveTransfData.Enabled = false;
            this.tbBtnSaveTransfData.Image = ((System.Drawing.Image)(resources.GetObject("tbBtnSaveTransfData.Image")));
            this.tbBtnSaveTransfData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBtnSaveTransfData.Name = "tbBtnSaveTransfData";
            this.tbBtnSaveTransfData.Size = new System.Drawing.Size(23, 22);
            this.tbBtnSaveTransfData.Text = "toolStripButton1";
            this.tbBtnSaveTransfData.ToolTipText = "Save transformed data";
            this.tbBtnSaveTransfData.Click += new System.EventHandler(this.tbBtnSaveTransfData_Click);
            // 
            // tbbtnSaveContext
            // 
            this.tbbtnSaveContext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnSaveContext.Enabled = false;
            this.tbbtnSaveContext.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnSaveContext.Image")));
            this.tbbtnSaveContext.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tbbtnSaveContext.Name = "tbbtnSaveContext";
            this.tbbtnSaveContext.Size = new System.Drawing.Size(23, 22);
            this.tbbtnSaveContext.Text = "toolStripButton4";
            this.tbbtnSaveContext.ToolTipText = "Save context as";
            this.tbbtnSaveContext.Click += new System.EventHandler(this.tbbtnSaveContext_Click);
            // 
            // tbBtnSaveContextSchema
            // 
            this.tbBtnSaveContextSchema.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBtnSaveContextSchema.Enabled = false;
            this.tbBtnSaveContextSchema.Image = global::LatticeNavigator.Properties.Resources.SaveFormDesign1;
            this.tbBtnSaveContextSchema.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBtnSaveContextSchema.Name = "tbBtnSaveContextSchema";
            this.tbBtnSaveContextSchema.Size = new System.Drawing.Size(23, 22);
            this.tbBtnSaveContextSchema.Text = "Save context using schema VELBEVEL";
            this.tbBtnSaveContextSchema.Click += new System.EventHandler(this.tbBtnSaveContextSchema_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbBtnDataSource
            // 
            this.tbBtnDataSource.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBtnDataSource.Image = ((System.Drawing.Image)(resources.GetObject("tbBtnDataSource.Image")));
            this.tbBtnDataSource.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tbBtnDataSource.Name = "tbBtnDataSource";
            this.tbBtnDataSource.Size = new System.Drawing.Size(23, 22);
            this.tbBtnDataSource.Text = "toolStripButton5";
            this.tbBtnDataSource.ToolTipText = "Open data source wizzard";
            this.tbBtnDataSource.Click += new System.EventHandler(this.tbbtnDataSource_Click);
            // 
            // tbBtnResidualLattice
            // 
            this.tbBtnResidualLattice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBtnResidualLattice.Image = ((System.Drawing.Image)(resources.GetObject("tbBtnResidualLattice.Image")));
            this.tbBtnResidualLattice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBtnResidualLattice.Name = "tbBtnResidualLattice";
            this.tbBtnResidualLattice.Size = new System.Drawing.Size(23, 22);
            this.tbBtnResidualLattice.Text = "toolStripButton1";
            this.tbBtnResidualLattice.ToolTipText = "Assign residual lattice";
            this.tbBtnResidualLattice.Click += new System.EventHandler(this.tbBtnResidualLattice_Click);
            // 
            // tbBtnScale
            // 
            this.tbBtnScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBtnScale.Image = ((System.Drawing.Image)(resources.GetObject("tbBtnScale.Image")));
            this.tbBtnScale.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tbBtnScale.Name = "tbBtnScale";
            this.tbBtnScale.Size = new System.Drawing.Size(23, 22);
            this.tbBtnScale.Text = "toolStripButton6";
            this.tbBtnScale.ToolTipText = "Scaling";
            this.tbBtnScale.Click += new System.EventHandler(this.tbbtnScale_Click);
            // 
            // tbBtnCreateContext
            // 
            this.tbBtnCreateContext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBtnCreateContext.Image = ((System.Drawing.Image)(resources.GetObject("tbBtnCreateContext.Image")));
            this.tbBtnCreateContext.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tbBtnCreateContext.Name = "tbBtnCreateContext";
            this.tbBtnCreateContext.Size = new System.Drawing.Size(23, 22);
            this.tbBtnCreateContext.Text = "toolStripButton1";
            this.tbBtnCreateContext.ToolTipText = "Create context";
            this.tbBtnCreateContext.Click += new System.EventHandler(this.tbbtnCreateContext_Click);
            // 
            // tbBtnDefineCategories
            // 
            this.tbBtnDefineCategories.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBtnDefineCategories.Image = ((System.Drawing.Image)(resources.GetObject("tbBtnDefineCategories.Image")));
            this.tbBtnDefineCategories.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tbBtnDefineCategories.Name = "tbBtnDefineCategories";
            this.tbBtnDefineCategories.Size = new System.Drawing.Size(23, 22);
            this.tbBtnDefineCategories.ToolTipText = "Define fuzzy categorized context";
            this.tbBtnDefineCategories.Click += new System.EventHandler(this.tbBtnDefineCategories_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbBtnConstraints
            // 
            this.tbBtnConstraints.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBtnConstraints.Image = ((System.Drawing.Image)(resources.GetObject("tbBtnConstraints.Image")));
            this.tbBtnConstraints.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBtnConstraints.Name = "tbBtnConstraints";
            this.tbBtnConstraints.Size = new System.Drawing.Size(23, 22);
            this.tbBtnConstraints.Text = "toolStripButton1";
            this.tbBtnConstraints.ToolTipText = "Assign constraints";
            this.tbBtnConstraints.Click += new System.EventHandler(this.tbBtnConstraints_Click);
            // 
            // tbbtnAssignStresser
            // 
            this.tbbtnAssignStresser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnAssignStresser.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnAssignStresser.Image")));
            this.tbbtnAssignStresser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnAssignStresser.Name = "tbbtnAssignStresser";
            this.tbbtnAssignStresser.Size = new System.Drawing.Size(23, 22);
            this.tbbtnAssignStresser.ToolTipText = "Assign stressers to conceptual lattice";
            this.tbbtnAssignStresser.Click += new System.EventHandler(this.tbbtnAssignStresser_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tbBtnNavigation
            // 
            this.tbBtnNavigation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBtnNavigation.Image = ((System.Drawing.Image)(resources.GetObject("tbBtnNavigation.Image")));
            this.tbBtnNavigation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBtnNavigation.Name = "tbBtnNavigation";
            this.tbBtnNavigation.Size = new System.Drawing.Size(23, 22);
            this.tbBtnNavigation.Text = "toolStripButton1";
            this.tbBtnNavigation.ToolTipText = "Navigation on conceptual lattice";
            this.tbBtnNavigation.Click += new System.EventHandler(this.tbBtnNavigation_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbtnHelpContext
            // 
            this.tbbtnHelpContext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnHelpContext.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnHelpContext.Image")));
            this.tbbtnHelpContext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnHelpContext.Name = "tbbtnHelpContext";
            this.tbbtnHelpContext.Size = new System.Drawing.Size(23, 22);
            this.tbbtnHelpContext.Text = "toolStripButton1";
            this.tbbtnHelpContext.ToolTipText = "Application help";
            this.tbbtnHelpContext.Click += new System.EventHandler(this.tbbtnHelpContext_Click);
            // 
            // fmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 481);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.sbMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMain;
            this.MaximizeBox = false;
            this.Name = "fmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Concept lattice creator / navigator";
            this.Load += new System.EventHandler(this.fmMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fmMain_FormClosed);
            this.sbMain.ResumeLayout(false);
            this.sbMain.PerformLayout();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.Panel2.PerformLayout();
            this.splitContainerMain.ResumeLayout(false);
            this.tableLayoutLeft.ResumeLayout(false);
            this.cmSaveToDB.ResumeLayout(false);
            this.paHeaderLeft.ResumeLayout(false);
            this.paHeaderLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDataToContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSmerDole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSmer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
