/*
 * Editor form for residual lattices. It loads, edits and saves a lattice's truth values, order
 * pairs, multiplication and residuum tables, and its stressers with their value mappings. The left
 * panel lists the lattice files found in SharedParams.ResidualPath. Loading one parses its XML
 * into m_SelectedLattice, and the form then rebuilds every view from that object: the value list,
 * the order grid, the two operation grids and the stresser grid. Edits stay in the list box and in
 * DataTables bound to the grids until UpdateWholeLattice copies them back, which happens before
 * saving to a file and on OK. The m_State* fields record whether each part is unchanged, inserted
 * or updated; they drive the unsaved-changes prompts and the offer to regenerate orders.
 */
using LANRERIA.ResidualLatticeNS;
using LANRERIA.TruthValues;
using System.Collections.Generic;
using System.Linq;
using LANRERIA.ResidualLatticeNS.Operations;

namespace LANRERIA.ResidualLatticeEditor.Forms
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using LANRERIA;
    using ResidualLatticeNS;
    using TruthValues;
    using System.IO;
    using LANRERIA.CommonClasses;
    using LANRERIA.CommonForms;
    using LANRERIA.CommonForms.Forms;
    using LANRERIA.DataPersistor;
    using ResidualLatticeNS.Operations;

    /// <summary>
    /// Modal dialog that is normally opened through one of the static Show methods. Those methods
    /// prepare the stresser combo and, in the Detail variants, the lattice to edit, before the Load
    /// handler builds the views.
    /// </summary>
    public class EfmResidualEditor : System.Windows.Forms.Form
    {
        #region Auto Generated
        private StatusStrip sbMain;

        private SplitContainer splitContainer1;
        private ListBox lbValues;
        private Panel paHeaderValues;
        /// <summary>
        /// Filled in the Load handler with the names of ResidualOperationTypeEnum. Selecting either
        /// of the first two entries disables both operation grids.
        /// </summary>
        private ComboBox cmbTypeOperation;
        private Label lbllabel1;
        private Panel paTruthValues;
        private Button btnAddTV;
        private Button btnDeleteTV;
        private Label lbllabel2;
        private GroupBox grTNormy;
        private Label lbllabel5;
        private Label label1;
        private GroupBox grZvyhodneni;
        private Button btnCancel;
        private Button btnOk;
        private Button btnDirRefresh;
        private Button btnLoadLattice;
        private Button btnValueDown;
        private Button btnValueUp;
        private Panel paSpravce;
        private Button btnSelfSaveLattice;
        private Button btnSelfLoadLattice;
        private Button btnSelfNewLattice;
        private Splitter splitter1;
        private ToolTip ttptoolTip;
        private Button btnEditTV;
        private Label lblTVInfo;
        private Button btnActualOperations;
        private Panel panel1;
        private Label label4;
        private ListBox lbLattices;
        /// <summary>
        /// Residuum table. UpdateImplikace rebuilds its columns and data on every refresh, so
        /// columns set in the designer do not survive.
        /// </summary>
        private DataGridView dataGridViewI;
        /// <summary>
        /// Multiplication table. UpdateKonjunkce rebuilds it the same way, and
        /// UpdateTOperationsInLattice reads it back into the lattice.
        /// </summary>
        private DataGridView dataGridViewK;
        private Panel pnlpanel2;
        private Button btnClearMapTNorms;
        private Button btnStresserAdd;
        private Button btnStresserDelete;
        /// <summary>
        /// Shows the mappings of the stresser selected in cmbStressers. SetupStresser clears the
        /// designer columns and replaces them with combo columns bound to the truth values.
        /// </summary>
        private DataGridView grvStresser;
        /// <summary>
        /// Binding source over m_taStresser. btnStresserAdd_Click and btnStresserDelete_Click add
        /// and remove rows through it.
        /// </summary>
        private BindingSource bsStresser;
        private TabControl tabControlOrder;
        private TabPage tabValues;
        private TabPage tabOrders;
        private Button btnPreview;
        /// <summary>
        /// Order pairs grid. Its two combo columns store truth value OIDs and display the matching
        /// ValueString.
        /// </summary>
        private DataGridView grOrder;
        /// <summary>
        /// Bound to m_Orders in the Load handler, and rebound to it again in AddNewOrder.
        /// </summary>
        private BindingSource bsOrder;
        private DataGridViewComboBoxColumn colOrderLess;
        private DataGridViewComboBoxColumn colOrderGreather;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private ToolStripStatusLabel sbDirectory;
        private ToolStripStatusLabel sbExtension;
        private ToolStripStatusLabel sbLattice;
        private ToolStripStatusLabel sbCount;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewComboBoxColumn Column2;
        private Panel panel2;
        private Label lblDescription;
        private System.Windows.Forms.TextBox edLatticeName;
        private System.Windows.Forms.TextBox edDescription;
        private Label label2;
        private Button btnRecreateOrd;
        private Button btnCheck;
        private Button btnIdentity;
        private Button btnStresserGlobal;
        private ComboBox cmbStressers;
        private Button btnRemoveStresser;
        private Button btnAddStresser;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResidualLatticeEditor.Forms.EfmResidualEditor));
            this.sbMain = new System.Windows.Forms.StatusStrip();
            this.sbDirectory = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbExtension = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbLattice = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.paTruthValues = new System.Windows.Forms.Panel();
            this.tabControlOrder = new System.Windows.Forms.TabControl();
            this.tabValues = new System.Windows.Forms.TabPage();
            this.btnValueDown = new System.Windows.Forms.Button();
            this.lblTVInfo = new System.Windows.Forms.Label();
            this.btnValueUp = new System.Windows.Forms.Button();
            this.lbValues = new System.Windows.Forms.ListBox();
            this.tabOrders = new System.Windows.Forms.TabPage();
            this.btnRecreateOrd = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.grOrder = new System.Windows.Forms.DataGridView();
            this.colOrderLess = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colOrderGreather = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bsOrder = new System.Windows.Forms.BindingSource(this.components);
            this.btnEditTV = new System.Windows.Forms.Button();
            this.btnAddTV = new System.Windows.Forms.Button();
            this.btnDeleteTV = new System.Windows.Forms.Button();
            this.paHeaderValues = new System.Windows.Forms.Panel();
            this.lbllabel2 = new System.Windows.Forms.Label();
            this.btnSelfSaveLattice = new System.Windows.Forms.Button();
            this.btnSelfLoadLattice = new System.Windows.Forms.Button();
            this.btnSelfNewLattice = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.grZvyhodneni = new System.Windows.Forms.GroupBox();
            this.btnRemoveStresser = new System.Windows.Forms.Button();
            this.btnAddStresser = new System.Windows.Forms.Button();
            this.cmbStressers = new System.Windows.Forms.ComboBox();
            this.btnStresserGlobal = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnIdentity = new System.Windows.Forms.Button();
            this.grvStresser = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnStresserAdd = new System.Windows.Forms.Button();
            this.btnStresserDelete = new System.Windows.Forms.Button();
            this.grTNormy = new System.Windows.Forms.GroupBox();
            this.btnClearMapTNorms = new System.Windows.Forms.Button();
            this.btnActualOperations = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewI = new System.Windows.Forms.DataGridView();
            this.lbllabel5 = new System.Windows.Forms.Label();
            this.cmbTypeOperation = new System.Windows.Forms.ComboBox();
            this.dataGridViewK = new System.Windows.Forms.DataGridView();
            this.lbllabel1 = new System.Windows.Forms.Label();
            this.btnDirRefresh = new System.Windows.Forms.Button();
            this.btnLoadLattice = new System.Windows.Forms.Button();
            this.paSpravce = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.edDescription = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.edLatticeName = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.pnlpanel2 = new System.Windows.Forms.Panel();
            this.lbLattices = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ttptoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.bsStresser = new System.Windows.Forms.BindingSource(this.components);
            this.sbMain.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.paTruthValues.SuspendLayout();
            this.tabControlOrder.SuspendLayout();
            this.tabValues.SuspendLayout();
            this.tabOrders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrder)).BeginInit();
            this.paHeaderValues.SuspendLayout();
            this.grZvyhodneni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grvStresser)).BeginInit();
            this.grTNormy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewK)).BeginInit();
            this.paSpravce.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsStresser)).BeginInit();
            this.SuspendLayout();
            // 
            // sbMain
            // 
            this.sbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbDirectory,
            this.sbExtension,
            this.sbCount,
            this.sbLattice});
            this.sbMain.Location = new System.Drawing.Point(0, 594);
            this.sbMain.Name = "sbMain";
            this.sbMain.ShowItemToolTips = true;
            this.sbMain.Size = new System.Drawing.Size(901, 22);
            this.sbMain.SizingGrip = false;
            this.sbMain.TabIndex = 0;
            // 
            // sbDirectory
            // 
            this.sbDirectory.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.sbDirectory.Name = "sbDirectory";
            this.sbDirectory.Size = new System.Drawing.Size(24, 17);
            this.sbDirectory.Text = "Dir";
            // 
            // sbExtension
            // 
            this.sbExtension.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.sbExtension.Name = "sbExtension";
            this.sbExtension.Size = new System.Drawing.Size(39, 17);
            this.sbExtension.Text = "*.xmr";
            this.sbExtension.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbExtension.ToolTipText = "Default extension of residual scale file";
            // 
            // sbCount
            // 
            this.sbCount.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.sbCount.Name = "sbCount";
            this.sbCount.Size = new System.Drawing.Size(38, 17);
            this.sbCount.Text = "count";
            this.sbCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbCount.ToolTipText = "Number of residual scales files";
            // 
            // sbLattice
            // 
            this.sbLattice.AutoSize = false;
            this.sbLattice.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.sbLattice.Name = "sbLattice";
            this.sbLattice.Size = new System.Drawing.Size(785, 17);
            this.sbLattice.Spring = true;
            this.sbLattice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.DarkGray;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(200, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.paTruthValues);
            this.splitContainer1.Panel1.Controls.Add(this.paHeaderValues);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.BurlyWood;
            this.splitContainer1.Panel2.Controls.Add(this.btnSelfSaveLattice);
            this.splitContainer1.Panel2.Controls.Add(this.btnSelfLoadLattice);
            this.splitContainer1.Panel2.Controls.Add(this.btnSelfNewLattice);
            this.splitContainer1.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer1.Panel2.Controls.Add(this.btnOk);
            this.splitContainer1.Panel2.Controls.Add(this.grZvyhodneni);
            this.splitContainer1.Panel2.Controls.Add(this.grTNormy);
            this.splitContainer1.Size = new System.Drawing.Size(701, 594);
            this.splitContainer1.SplitterDistance = 222;
            this.splitContainer1.TabIndex = 1;
            // 
            // paTruthValues
            // 
            this.paTruthValues.BackColor = System.Drawing.Color.BurlyWood;
            this.paTruthValues.Controls.Add(this.tabControlOrder);
            this.paTruthValues.Controls.Add(this.btnEditTV);
            this.paTruthValues.Controls.Add(this.btnAddTV);
            this.paTruthValues.Controls.Add(this.btnDeleteTV);
            this.paTruthValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paTruthValues.Location = new System.Drawing.Point(0, 21);
            this.paTruthValues.Name = "paTruthValues";
            this.paTruthValues.Size = new System.Drawing.Size(222, 573);
            this.paTruthValues.TabIndex = 3;
            // 
            // tabControlOrder
            // 
            this.tabControlOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlOrder.Controls.Add(this.tabValues);
            this.tabControlOrder.Controls.Add(this.tabOrders);
            this.tabControlOrder.Location = new System.Drawing.Point(6, 1);
            this.tabControlOrder.Multiline = true;
            this.tabControlOrder.Name = "tabControlOrder";
            this.tabControlOrder.Padding = new System.Drawing.Point(3, 3);
            this.tabControlOrder.SelectedIndex = 0;
            this.tabControlOrder.Size = new System.Drawing.Size(215, 439);
            this.tabControlOrder.TabIndex = 13;
            this.tabControlOrder.SelectedIndexChanged += new System.EventHandler(this.tabControlOrder_SelectedIndexChanged);
            // 
            // tabValues
            // 
            this.tabValues.Controls.Add(this.btnValueDown);
            this.tabValues.Controls.Add(this.lblTVInfo);
            this.tabValues.Controls.Add(this.btnValueUp);
            this.tabValues.Controls.Add(this.lbValues);
            this.tabValues.Location = new System.Drawing.Point(4, 22);
            this.tabValues.Name = "tabValues";
            this.tabValues.Size = new System.Drawing.Size(207, 413);
            this.tabValues.TabIndex = 0;
            this.tabValues.Text = "Values";
            this.tabValues.UseVisualStyleBackColor = true;
            // 
            // btnValueDown
            // 
            this.btnValueDown.Image = ((System.Drawing.Image)(resources.GetObject("btnValueDown.Image")));
            this.btnValueDown.Location = new System.Drawing.Point(33, 295);
            this.btnValueDown.Name = "btnValueDown";
            this.btnValueDown.Size = new System.Drawing.Size(22, 22);
            this.btnValueDown.TabIndex = 10;
            this.ttptoolTip.SetToolTip(this.btnValueDown, "Move truth value down");
            this.btnValueDown.UseVisualStyleBackColor = true;
            this.btnValueDown.Click += new System.EventHandler(this.btnValueDown_Click);
            // 
            // lblTVInfo
            // 
            this.lblTVInfo.BackColor = System.Drawing.SystemColors.Info;
            this.lblTVInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTVInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTVInfo.Location = new System.Drawing.Point(0, 212);
            this.lblTVInfo.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblTVInfo.Name = "lblTVInfo";
            this.lblTVInfo.Size = new System.Drawing.Size(207, 74);
            this.lblTVInfo.TabIndex = 12;
            // 
            // btnValueUp
            // 
            this.btnValueUp.Image = ((System.Drawing.Image)(resources.GetObject("btnValueUp.Image")));
            this.btnValueUp.Location = new System.Drawing.Point(5, 295);
            this.btnValueUp.Name = "btnValueUp";
            this.btnValueUp.Size = new System.Drawing.Size(22, 22);
            this.btnValueUp.TabIndex = 9;
            this.ttptoolTip.SetToolTip(this.btnValueUp, "Move truth value up");
            this.btnValueUp.UseVisualStyleBackColor = true;
            this.btnValueUp.Click += new System.EventHandler(this.btnValueUp_Click);
            // 
            // lbValues
            // 
            this.lbValues.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbValues.FormattingEnabled = true;
            this.lbValues.Location = new System.Drawing.Point(0, 0);
            this.lbValues.Margin = new System.Windows.Forms.Padding(5);
            this.lbValues.Name = "lbValues";
            this.lbValues.Size = new System.Drawing.Size(207, 212);
            this.lbValues.TabIndex = 0;
            this.lbValues.DoubleClick += new System.EventHandler(this.lbValues_DoubleClick);
            // 
            // tabOrders
            // 
            this.tabOrders.Controls.Add(this.btnRecreateOrd);
            this.tabOrders.Controls.Add(this.btnPreview);
            this.tabOrders.Controls.Add(this.grOrder);
            this.tabOrders.Location = new System.Drawing.Point(4, 22);
            this.tabOrders.Name = "tabOrders";
            this.tabOrders.Padding = new System.Windows.Forms.Padding(3);
            this.tabOrders.Size = new System.Drawing.Size(207, 413);
            this.tabOrders.TabIndex = 1;
            this.tabOrders.Text = "Order";
            this.tabOrders.UseVisualStyleBackColor = true;
            // 
            // btnRecreateOrd
            // 
            this.btnRecreateOrd.Location = new System.Drawing.Point(6, 382);
            this.btnRecreateOrd.Name = "btnRecreateOrd";
            this.btnRecreateOrd.Size = new System.Drawing.Size(75, 23);
            this.btnRecreateOrd.TabIndex = 2;
            this.btnRecreateOrd.Text = "Recreate";
            this.ttptoolTip.SetToolTip(this.btnRecreateOrd, "Recreate full order from truth values");
            this.btnRecreateOrd.UseVisualStyleBackColor = true;
            this.btnRecreateOrd.Click += new System.EventHandler(this.btnRecreateOrd_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Location = new System.Drawing.Point(126, 382);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 1;
            this.btnPreview.Text = "Show Order";
            this.ttptoolTip.SetToolTip(this.btnPreview, "Show order of truth values");
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // grOrder
            // 
            this.grOrder.AllowUserToAddRows = false;
            this.grOrder.AllowUserToDeleteRows = false;
            this.grOrder.AllowUserToResizeRows = false;
            this.grOrder.AutoGenerateColumns = false;
            this.grOrder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrderLess,
            this.colOrderGreather});
            this.grOrder.DataSource = this.bsOrder;
            this.grOrder.Location = new System.Drawing.Point(2, 5);
            this.grOrder.MultiSelect = false;
            this.grOrder.Name = "grOrder";
            this.grOrder.RowHeadersVisible = false;
            this.grOrder.RowHeadersWidth = 21;
            this.grOrder.ShowCellErrors = false;
            this.grOrder.ShowEditingIcon = false;
            this.grOrder.ShowRowErrors = false;
            this.grOrder.Size = new System.Drawing.Size(203, 371);
            this.grOrder.TabIndex = 0;
            // 
            // colOrderLess
            // 
            this.colOrderLess.HeaderText = "Less";
            this.colOrderLess.Name = "colOrderLess";
            this.colOrderLess.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colOrderLess.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colOrderGreather
            // 
            this.colOrderGreather.HeaderText = "Greather";
            this.colOrderGreather.Name = "colOrderGreather";
            // 
            // btnEditTV
            // 
            this.btnEditTV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditTV.Location = new System.Drawing.Point(141, 508);
            this.btnEditTV.Name = "btnEditTV";
            this.btnEditTV.Size = new System.Drawing.Size(75, 23);
            this.btnEditTV.TabIndex = 11;
            this.btnEditTV.Text = "Edit";
            this.ttptoolTip.SetToolTip(this.btnEditTV, "Edit truth value");
            this.btnEditTV.UseVisualStyleBackColor = true;
            this.btnEditTV.Click += new System.EventHandler(this.btnEditTV_Click);
            // 
            // btnAddTV
            // 
            this.btnAddTV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddTV.Location = new System.Drawing.Point(141, 480);
            this.btnAddTV.Name = "btnAddTV";
            this.btnAddTV.Size = new System.Drawing.Size(75, 23);
            this.btnAddTV.TabIndex = 2;
            this.btnAddTV.Text = "Add";
            this.ttptoolTip.SetToolTip(this.btnAddTV, "Add new item");
            this.btnAddTV.UseVisualStyleBackColor = true;
            this.btnAddTV.Click += new System.EventHandler(this.btnAddTV_Click);
            // 
            // btnDeleteTV
            // 
            this.btnDeleteTV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteTV.Location = new System.Drawing.Point(141, 537);
            this.btnDeleteTV.Name = "btnDeleteTV";
            this.btnDeleteTV.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteTV.TabIndex = 1;
            this.btnDeleteTV.Text = "Delete";
            this.ttptoolTip.SetToolTip(this.btnDeleteTV, "Delete selected item");
            this.btnDeleteTV.UseVisualStyleBackColor = true;
            this.btnDeleteTV.Click += new System.EventHandler(this.btnDeleteTV_Click);
            // 
            // paHeaderValues
            // 
            this.paHeaderValues.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.paHeaderValues.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.paHeaderValues.Controls.Add(this.lbllabel2);
            this.paHeaderValues.Dock = System.Windows.Forms.DockStyle.Top;
            this.paHeaderValues.Location = new System.Drawing.Point(0, 0);
            this.paHeaderValues.Name = "paHeaderValues";
            this.paHeaderValues.Size = new System.Drawing.Size(222, 21);
            this.paHeaderValues.TabIndex = 1;
            // 
            // lbllabel2
            // 
            this.lbllabel2.AutoSize = true;
            this.lbllabel2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lbllabel2.Location = new System.Drawing.Point(2, 3);
            this.lbllabel2.Name = "lbllabel2";
            this.lbllabel2.Size = new System.Drawing.Size(66, 13);
            this.lbllabel2.TabIndex = 0;
            this.lbllabel2.Text = "Truth values";
            // 
            // btnSelfSaveLattice
            // 
            this.btnSelfSaveLattice.Location = new System.Drawing.Point(393, 426);
            this.btnSelfSaveLattice.Name = "btnSelfSaveLattice";
            this.btnSelfSaveLattice.Size = new System.Drawing.Size(75, 23);
            this.btnSelfSaveLattice.TabIndex = 10;
            this.btnSelfSaveLattice.Text = "Save";
            this.ttptoolTip.SetToolTip(this.btnSelfSaveLattice, "Save current residual lattice");
            this.btnSelfSaveLattice.UseVisualStyleBackColor = true;
            this.btnSelfSaveLattice.Click += new System.EventHandler(this.btnSelfSaveLattice_Click);
            // 
            // btnSelfLoadLattice
            // 
            this.btnSelfLoadLattice.Location = new System.Drawing.Point(393, 397);
            this.btnSelfLoadLattice.Name = "btnSelfLoadLattice";
            this.btnSelfLoadLattice.Size = new System.Drawing.Size(75, 23);
            this.btnSelfLoadLattice.TabIndex = 9;
            this.btnSelfLoadLattice.Text = "Load";
            this.ttptoolTip.SetToolTip(this.btnSelfLoadLattice, "Load residual lattice from file");
            this.btnSelfLoadLattice.UseVisualStyleBackColor = true;
            this.btnSelfLoadLattice.Click += new System.EventHandler(this.btnSelfLoadLattice_Click);
            // 
            // btnSelfNewLattice
            // 
            this.btnSelfNewLattice.Location = new System.Drawing.Point(393, 368);
            this.btnSelfNewLattice.Name = "btnSelfNewLattice";
            this.btnSelfNewLattice.Size = new System.Drawing.Size(75, 23);
            this.btnSelfNewLattice.TabIndex = 8;
            this.btnSelfNewLattice.Text = "New";
            this.ttptoolTip.SetToolTip(this.btnSelfNewLattice, "New empty residual lattice");
            this.btnSelfNewLattice.UseVisualStyleBackColor = true;
            this.btnSelfNewLattice.Click += new System.EventHandler(this.btnSelfNewLattice_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(393, 559);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(393, 530);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // grZvyhodneni
            // 
            this.grZvyhodneni.Controls.Add(this.btnRemoveStresser);
            this.grZvyhodneni.Controls.Add(this.btnAddStresser);
            this.grZvyhodneni.Controls.Add(this.cmbStressers);
            this.grZvyhodneni.Controls.Add(this.btnStresserGlobal);
            this.grZvyhodneni.Controls.Add(this.btnCheck);
            this.grZvyhodneni.Controls.Add(this.btnIdentity);
            this.grZvyhodneni.Controls.Add(this.grvStresser);
            this.grZvyhodneni.Controls.Add(this.btnStresserAdd);
            this.grZvyhodneni.Controls.Add(this.btnStresserDelete);
            this.grZvyhodneni.Location = new System.Drawing.Point(8, 368);
            this.grZvyhodneni.Name = "grZvyhodneni";
            this.grZvyhodneni.Size = new System.Drawing.Size(359, 220);
            this.grZvyhodneni.TabIndex = 5;
            this.grZvyhodneni.TabStop = false;
            this.grZvyhodneni.Text = "Truth value stresser";
            // 
            // btnRemoveStresser
            // 
            this.btnRemoveStresser.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveStresser.Image")));
            this.btnRemoveStresser.Location = new System.Drawing.Point(303, 16);
            this.btnRemoveStresser.Name = "btnRemoveStresser";
            this.btnRemoveStresser.Size = new System.Drawing.Size(24, 24);
            this.btnRemoveStresser.TabIndex = 23;
            this.ttptoolTip.SetToolTip(this.btnRemoveStresser, "Delete selected stresser");
            this.btnRemoveStresser.UseVisualStyleBackColor = true;
            this.btnRemoveStresser.Click += new System.EventHandler(this.btnRemoveStresser_Click);
            // 
            // btnAddStresser
            // 
            this.btnAddStresser.Image = ((System.Drawing.Image)(resources.GetObject("btnAddStresser.Image")));
            this.btnAddStresser.Location = new System.Drawing.Point(277, 16);
            this.btnAddStresser.Name = "btnAddStresser";
            this.btnAddStresser.Size = new System.Drawing.Size(24, 24);
            this.btnAddStresser.TabIndex = 22;
            this.ttptoolTip.SetToolTip(this.btnAddStresser, "Add new stresser");
            this.btnAddStresser.UseVisualStyleBackColor = true;
            this.btnAddStresser.Click += new System.EventHandler(this.btnAddStresser_Click);
            // 
            // cmbStressers
            // 
            this.cmbStressers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStressers.FormattingEnabled = true;
            this.cmbStressers.Location = new System.Drawing.Point(10, 18);
            this.cmbStressers.Name = "cmbStressers";
            this.cmbStressers.Size = new System.Drawing.Size(260, 21);
            this.cmbStressers.TabIndex = 21;
            this.ttptoolTip.SetToolTip(this.cmbStressers, "Stresser name");
            this.cmbStressers.SelectedIndexChanged += new System.EventHandler(this.cmbStressers_SelectedIndexChanged);
            // 
            // btnStresserGlobal
            // 
            this.btnStresserGlobal.Location = new System.Drawing.Point(276, 74);
            this.btnStresserGlobal.Name = "btnStresserGlobal";
            this.btnStresserGlobal.Size = new System.Drawing.Size(75, 23);
            this.btnStresserGlobal.TabIndex = 20;
            this.btnStresserGlobal.Text = "Globalization";
            this.ttptoolTip.SetToolTip(this.btnStresserGlobal, "Generate Globalization stresser");
            this.btnStresserGlobal.UseVisualStyleBackColor = true;
            this.btnStresserGlobal.Click += new System.EventHandler(this.btnStresserGlobal_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(276, 103);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(75, 23);
            this.btnCheck.TabIndex = 19;
            this.btnCheck.Text = "Check";
            this.ttptoolTip.SetToolTip(this.btnCheck, "Check for stresser rules");
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnIdentity
            // 
            this.btnIdentity.Location = new System.Drawing.Point(276, 49);
            this.btnIdentity.Name = "btnIdentity";
            this.btnIdentity.Size = new System.Drawing.Size(75, 23);
            this.btnIdentity.TabIndex = 18;
            this.btnIdentity.Text = "Identity";
            this.ttptoolTip.SetToolTip(this.btnIdentity, "Generate identity stresser values");
            this.btnIdentity.UseVisualStyleBackColor = true;
            this.btnIdentity.Click += new System.EventHandler(this.btnIdentity_Click);
            // 
            // grvStresser
            // 
            this.grvStresser.AllowUserToAddRows = false;
            this.grvStresser.AllowUserToDeleteRows = false;
            this.grvStresser.AllowUserToResizeRows = false;
            this.grvStresser.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grvStresser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grvStresser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.grvStresser.Location = new System.Drawing.Point(10, 49);
            this.grvStresser.MultiSelect = false;
            this.grvStresser.Name = "grvStresser";
            this.grvStresser.RowHeadersVisible = false;
            this.grvStresser.RowHeadersWidth = 25;
            this.grvStresser.ShowCellErrors = false;
            this.grvStresser.ShowCellToolTips = false;
            this.grvStresser.ShowRowErrors = false;
            this.grvStresser.Size = new System.Drawing.Size(260, 164);
            this.grvStresser.TabIndex = 15;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "FromDegreeID";
            this.Column1.HeaderText = "Value from";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "ToDegreeID";
            this.Column2.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Column2.HeaderText = "Value to";
            this.Column2.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4"});
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // btnStresserAdd
            // 
            this.btnStresserAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStresserAdd.Location = new System.Drawing.Point(278, 166);
            this.btnStresserAdd.Name = "btnStresserAdd";
            this.btnStresserAdd.Size = new System.Drawing.Size(75, 23);
            this.btnStresserAdd.TabIndex = 13;
            this.btnStresserAdd.Text = "Add";
            this.ttptoolTip.SetToolTip(this.btnStresserAdd, "Add new stresser mapings");
            this.btnStresserAdd.UseVisualStyleBackColor = true;
            this.btnStresserAdd.Click += new System.EventHandler(this.btnStresserAdd_Click);
            // 
            // btnStresserDelete
            // 
            this.btnStresserDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStresserDelete.Location = new System.Drawing.Point(278, 192);
            this.btnStresserDelete.Name = "btnStresserDelete";
            this.btnStresserDelete.Size = new System.Drawing.Size(75, 23);
            this.btnStresserDelete.TabIndex = 12;
            this.btnStresserDelete.Text = "Delete";
            this.ttptoolTip.SetToolTip(this.btnStresserDelete, "Delete selected stresser value");
            this.btnStresserDelete.UseVisualStyleBackColor = true;
            this.btnStresserDelete.Click += new System.EventHandler(this.btnStresserDelete_Click);
            // 
            // grTNormy
            // 
            this.grTNormy.BackColor = System.Drawing.Color.BurlyWood;
            this.grTNormy.Controls.Add(this.btnClearMapTNorms);
            this.grTNormy.Controls.Add(this.btnActualOperations);
            this.grTNormy.Controls.Add(this.label1);
            this.grTNormy.Controls.Add(this.dataGridViewI);
            this.grTNormy.Controls.Add(this.lbllabel5);
            this.grTNormy.Controls.Add(this.cmbTypeOperation);
            this.grTNormy.Controls.Add(this.dataGridViewK);
            this.grTNormy.Controls.Add(this.lbllabel1);
            this.grTNormy.Location = new System.Drawing.Point(3, 6);
            this.grTNormy.Name = "grTNormy";
            this.grTNormy.Size = new System.Drawing.Size(464, 355);
            this.grTNormy.TabIndex = 4;
            this.grTNormy.TabStop = false;
            this.grTNormy.Text = "Definition of used operations";
            // 
            // btnClearMapTNorms
            // 
            this.btnClearMapTNorms.Location = new System.Drawing.Point(383, 12);
            this.btnClearMapTNorms.Name = "btnClearMapTNorms";
            this.btnClearMapTNorms.Size = new System.Drawing.Size(75, 23);
            this.btnClearMapTNorms.TabIndex = 10;
            this.btnClearMapTNorms.Text = "Clear";
            this.ttptoolTip.SetToolTip(this.btnClearMapTNorms, "Initialization operations multiplication and residuum");
            this.btnClearMapTNorms.UseVisualStyleBackColor = true;
            this.btnClearMapTNorms.Click += new System.EventHandler(this.btnDeleteMapT_Click);
            // 
            // btnActualOperations
            // 
            this.btnActualOperations.Location = new System.Drawing.Point(293, 12);
            this.btnActualOperations.Name = "btnActualOperations";
            this.btnActualOperations.Size = new System.Drawing.Size(71, 23);
            this.btnActualOperations.TabIndex = 9;
            this.btnActualOperations.Text = "Refresh";
            this.ttptoolTip.SetToolTip(this.btnActualOperations, "Refresh operaions multiplication and residuum");
            this.btnActualOperations.UseVisualStyleBackColor = true;
            this.btnActualOperations.Click += new System.EventHandler(this.btnActualOperations_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.label1.Location = new System.Drawing.Point(5, 193);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 20);
            this.label1.TabIndex = 8;
            this.label1.Text = "®";
            // 
            // dataGridViewI
            // 
            this.dataGridViewI.AllowUserToAddRows = false;
            this.dataGridViewI.AllowUserToDeleteRows = false;
            this.dataGridViewI.AllowUserToResizeRows = false;
            this.dataGridViewI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewI.Location = new System.Drawing.Point(9, 215);
            this.dataGridViewI.Name = "dataGridViewI";
            this.dataGridViewI.RowHeadersVisible = false;
            this.dataGridViewI.Size = new System.Drawing.Size(447, 133);
            this.dataGridViewI.TabIndex = 6;
            // 
            // lbllabel5
            // 
            this.lbllabel5.AutoSize = true;
            this.lbllabel5.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lbllabel5.Location = new System.Drawing.Point(5, 37);
            this.lbllabel5.Name = "lbllabel5";
            this.lbllabel5.Size = new System.Drawing.Size(22, 20);
            this.lbllabel5.TabIndex = 5;
            this.lbllabel5.Text = "Ä";
            // 
            // cmbTypeOperation
            // 
            this.cmbTypeOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypeOperation.FormattingEnabled = true;
            this.cmbTypeOperation.Location = new System.Drawing.Point(81, 14);
            this.cmbTypeOperation.Name = "cmbTypeOperation";
            this.cmbTypeOperation.Size = new System.Drawing.Size(206, 21);
            this.cmbTypeOperation.TabIndex = 1;
            this.cmbTypeOperation.SelectedIndexChanged += new System.EventHandler(this.cmbTypeOperation_SelectedIndexChanged);
            // 
            // dataGridViewK
            // 
            this.dataGridViewK.AllowUserToAddRows = false;
            this.dataGridViewK.AllowUserToDeleteRows = false;
            this.dataGridViewK.AllowUserToResizeRows = false;
            this.dataGridViewK.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewK.Location = new System.Drawing.Point(9, 58);
            this.dataGridViewK.Name = "dataGridViewK";
            this.dataGridViewK.RowHeadersVisible = false;
            this.dataGridViewK.Size = new System.Drawing.Size(447, 133);
            this.dataGridViewK.TabIndex = 3;
            // 
            // lbllabel1
            // 
            this.lbllabel1.AutoSize = true;
            this.lbllabel1.Location = new System.Drawing.Point(6, 17);
            this.lbllabel1.Name = "lbllabel1";
            this.lbllabel1.Size = new System.Drawing.Size(58, 13);
            this.lbllabel1.TabIndex = 2;
            this.lbllabel1.Text = "Operations";
            // 
            // btnDirRefresh
            // 
            this.btnDirRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDirRefresh.Location = new System.Drawing.Point(37, 343);
            this.btnDirRefresh.Name = "btnDirRefresh";
            this.btnDirRefresh.Size = new System.Drawing.Size(122, 23);
            this.btnDirRefresh.TabIndex = 5;
            this.btnDirRefresh.Text = "Refresh directory";
            this.ttptoolTip.SetToolTip(this.btnDirRefresh, "Directory refresh");
            this.btnDirRefresh.UseVisualStyleBackColor = true;
            this.btnDirRefresh.Click += new System.EventHandler(this.btnDirRefresh_Click);
            // 
            // btnLoadLattice
            // 
            this.btnLoadLattice.Location = new System.Drawing.Point(37, 372);
            this.btnLoadLattice.Name = "btnLoadLattice";
            this.btnLoadLattice.Size = new System.Drawing.Size(122, 23);
            this.btnLoadLattice.TabIndex = 4;
            this.btnLoadLattice.Text = "Load lattice";
            this.ttptoolTip.SetToolTip(this.btnLoadLattice, "Load selected residual lattice");
            this.btnLoadLattice.UseVisualStyleBackColor = true;
            this.btnLoadLattice.Click += new System.EventHandler(this.btnLoadLattice_Click);
            // 
            // paSpravce
            // 
            this.paSpravce.Controls.Add(this.panel2);
            this.paSpravce.Controls.Add(this.pnlpanel2);
            this.paSpravce.Controls.Add(this.btnDirRefresh);
            this.paSpravce.Controls.Add(this.btnLoadLattice);
            this.paSpravce.Controls.Add(this.lbLattices);
            this.paSpravce.Controls.Add(this.panel1);
            this.paSpravce.Dock = System.Windows.Forms.DockStyle.Left;
            this.paSpravce.Location = new System.Drawing.Point(0, 0);
            this.paSpravce.Name = "paSpravce";
            this.paSpravce.Size = new System.Drawing.Size(200, 594);
            this.paSpravce.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.BurlyWood;
            this.panel2.Controls.Add(this.edDescription);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.edLatticeName);
            this.panel2.Controls.Add(this.lblDescription);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 405);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 189);
            this.panel2.TabIndex = 9;
            // 
            // edDescription
            // 
            this.edDescription.Location = new System.Drawing.Point(5, 68);
            this.edDescription.Multiline = true;
            this.edDescription.Name = "edDescription";
            this.edDescription.Size = new System.Drawing.Size(189, 113);
            this.edDescription.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Description";
            // 
            // edLatticeName
            // 
            this.edLatticeName.Location = new System.Drawing.Point(5, 29);
            this.edLatticeName.Name = "edLatticeName";
            this.edLatticeName.Size = new System.Drawing.Size(189, 20);
            this.edLatticeName.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(4, 12);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(108, 13);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Residual lattice name";
            // 
            // pnlpanel2
            // 
            this.pnlpanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlpanel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlpanel2.Location = new System.Drawing.Point(5, 400);
            this.pnlpanel2.Name = "pnlpanel2";
            this.pnlpanel2.Size = new System.Drawing.Size(192, 5);
            this.pnlpanel2.TabIndex = 8;
            // 
            // lbLattices
            // 
            this.lbLattices.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbLattices.FormattingEnabled = true;
            this.lbLattices.Location = new System.Drawing.Point(0, 21);
            this.lbLattices.Name = "lbLattices";
            this.lbLattices.Size = new System.Drawing.Size(200, 316);
            this.lbLattices.TabIndex = 6;
            this.lbLattices.DoubleClick += new System.EventHandler(this.lbLattices_DoubleClick);
            this.lbLattices.SelectedIndexChanged += new System.EventHandler(this.lbLattices_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 21);
            this.panel1.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label4.Location = new System.Drawing.Point(2, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(164, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "List of residual lattices in directory";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.DarkGray;
            this.splitter1.Location = new System.Drawing.Point(200, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 594);
            this.splitter1.TabIndex = 9;
            this.splitter1.TabStop = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "*.xml";
            this.saveFileDialog.Filter = "Soubory xml|*.xml\'Všechny soubory\'*.*";
            // 
            // EfmResidualEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(901, 616);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.paSpravce);
            this.Controls.Add(this.sbMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(-1, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EfmResidualEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Residual lattice editor";
            this.Load += new System.EventHandler(this.EfmResidualEditor_Load);
            this.sbMain.ResumeLayout(false);
            this.sbMain.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.paTruthValues.ResumeLayout(false);
            this.tabControlOrder.ResumeLayout(false);
            this.tabValues.ResumeLayout(false);
            this.tabOrders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOrder)).EndInit();
            this.paHeaderValues.ResumeLayout(false);
            this.paHeaderValues.PerformLayout();
            this.grZvyhodneni.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grvStresser)).EndInit();
            this.grTNormy.ResumeLayout(false);
            this.grTNormy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewK)).EndInit();
            this.paSpravce.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsStresser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Fields

        /// <summary>
        /// Path of the lattice file last loaded or saved. UpdateStatusBar shows it, and starting a
        /// new lattice clears it.
        /// </summary>
        private string m_FileName = string.Empty;
        /// <summary>
        /// Number of entries in the lattice list after the last RefreshLatticesList.
        /// </summary>
        private int m_FilesCount = 0;

        /// <summary>
        /// Edit state of a part of the lattice. Insert and Updated mean unsaved changes: loading
        /// another lattice or starting a new one asks before discarding them.
        /// </summary>
        private enum EditStateEnum
        {
            Empty = 0,
            Insert = 1,
            Browse = 2,
            Updated = 3
        }

        /// <summary>
        /// Each Show method sets m_Stav to All.
        /// </summary>
        private enum frmStateEnum
        {
            One = 0,
            All = 1
        }

        /// <summary>
        /// State of the lattice as a whole. It is checked before a new lattice is created or
        /// another one is loaded from the list.
        /// </summary>
        private EditStateEnum m_StateLattice = EditStateEnum.Empty;
        /// <summary>
        /// State of the truth value list. Updated makes UpdateOrderTable offer to regenerate the
        /// orders from the values.
        /// </summary>
        private EditStateEnum m_StateValues = EditStateEnum.Empty;
        private EditStateEnum m_StateKonjunkce = EditStateEnum.Empty;
        private EditStateEnum m_StateImplikace = EditStateEnum.Empty;
        private EditStateEnum m_StateRess = EditStateEnum.Empty;


        /// <summary>
        /// The lattice being edited, or null when none is loaded. UpdateButtonState disables most
        /// editing buttons while it is null.
        /// </summary>
        private ResidualLatticeNS.ResidualLattice m_SelectedLattice = null;
        /// <summary>
        /// The AssignedTruthValues of m_SelectedLattice. The list box, all combo columns, the
        /// operation grids and the stresser grid take their values from it.
        /// </summary>
        private LANRERIA.TruthValues.TruthValuesGroup m_SelectedTVGroup = null;

        /// <summary>
        /// The Show methods set this to true.
        /// </summary>
        private bool m_SelectMode = false;
        private bool m_ControllerChanged = false;

        /// <summary>
        /// DeleteLatticeFromController asks it whether the selected lattice exists, and the reject
        /// handler removes lattices from its Lattices list.
        /// </summary>
        private LANRERIA.ResidualLatticeNS.ResidualLatticeController m_LatticeController = null;

        /// <summary>
        /// True until the Load handler finishes. While it is true,
        /// cmbTypeOperation_SelectedIndexChanged does not write the operation type into the lattice
        /// as the combo is bound and set during loading.
        /// </summary>
        private bool m_Load = true;
        /// <summary>
        /// Working copy of the selected stresser's mappings. Its two int columns hold the "from"
        /// and "to" truth value OIDs, and UpdateMappingsInLattice reads them back into the
        /// stresser.
        /// </summary>
        private DataTable m_taStresser = null;

        /// <summary>
        /// Stresser picked in cmbStressers and the target of UpdateMappingsInLattice. It is null
        /// when nothing is picked, and then the stresser grid is unbound.
        /// </summary>
        private Stresser m_SelectedStresser = null;
        /// <summary>
        /// Stresser list taken from the lattice. cmbStressers is bound to it, and new stressers are
        /// added to it.
        /// </summary>
        List<Stresser> m_ListStresser = null;
        frmStateEnum m_Stav = frmStateEnum.All;
        /// <summary>
        /// Order pairs shown in grOrder, with int columns colLess and colGreat. The Load handler
        /// creates it, so the order methods must not run before Load.
        /// </summary>
        private DataTable m_Orders = null;


        #endregion

        #region Constructors
        /// <summary>
        /// The stresser table must exist before any Show method binds the combo, because binding
        /// can fire cmbStressers_SelectedIndexChanged, which reaches SetupStresser and
        /// m_taStresser.
        /// </summary>
        public EfmResidualEditor()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_taStresser = new DataTable();
            m_taStresser.Columns.Add("Col01", typeof(int));
            m_taStresser.Columns.Add("Col02", typeof(int));

            // Display and value members are set before any data source is bound, so every later
            // binding shows stresser names and selects by SID.
            cmbStressers.DisplayMember = "Name";
            cmbStressers.ValueMember = "SID";
        }
        #endregion

        #region dialog function

        /// <summary>
        /// Opens the editor in select mode, with the stresser combo bound to the given lattice's
        /// stressers. It does not set m_SelectedLattice or assign the ref parameter, so the form
        /// starts with no lattice and the caller's reference is left as passed.
        /// </summary>
        public static DialogResult ShowResidualEditor(Form owner, ref ResidualLatticeNS.ResidualLattice lattice)
        {
            using (EfmResidualEditor editor = new EfmResidualEditor())
            {
                editor.m_SelectMode = true;
                editor.m_Stav = frmStateEnum.All;
                editor.cmbTypeOperation.SelectedIndex = -1;
                editor.m_ListStresser = (lattice == null) ? null : lattice.Stressers;
                editor.cmbStressers.DataSource = editor.m_ListStresser;
                editor.cmbStressers.SelectedIndex = -1;

                // The using block disposes the form once the modal call returns, so everything the
                // caller needs has to be read before that.
                return editor.ShowDialog(owner);
            }

        }

        /// <summary>
        /// Edits the given lattice object directly: m_SelectedLattice refers to the caller's
        /// instance. On OK the ref parameter receives whatever m_SelectedLattice holds at closing,
        /// which is a different object if the user loaded a file or created a new lattice in the
        /// meantime.
        /// </summary>
        public static DialogResult ShowResidualEditorDetail(Form owner, ref ResidualLatticeNS.ResidualLattice lattice)
        {
            using (EfmResidualEditor editor = new EfmResidualEditor())
            {
                editor.m_Stav = frmStateEnum.All;

                editor.m_SelectedLattice = lattice;
                editor.m_ListStresser = (lattice == null) ? null : lattice.Stressers;
                editor.m_SelectMode = true;
                editor.cmbStressers.DataSource = editor.m_ListStresser;
                editor.cmbStressers.SelectedIndex = -1;

                var res = editor.ShowDialog(owner);
                // Only OK writes back. Close maps to Cancel through CancelButton and leaves the
                // caller's reference untouched.
                if (res == DialogResult.OK)
                    lattice = editor.m_SelectedLattice;
                return res;
            }
        }

        /// <summary>
        /// Same as ShowResidualEditorDetail, except the stresser group box is hidden so stressers
        /// cannot be edited.
        /// </summary>
        public static DialogResult ShowResidualEditorDetailNoStresser(Form owner, ref ResidualLatticeNS.ResidualLattice lattice)
        {
            using (EfmResidualEditor editor = new EfmResidualEditor())
            {
                editor.m_Stav = frmStateEnum.All;

                editor.m_SelectedLattice = lattice;
                editor.m_ListStresser = (lattice == null) ? null : lattice.Stressers;
                editor.m_SelectMode = true;
                editor.cmbStressers.DataSource = editor.m_ListStresser;
                editor.cmbStressers.SelectedIndex = -1;
                editor.grZvyhodneni.Visible = false;

                var res = editor.ShowDialog(owner);
                if (res == DialogResult.OK)
                    lattice = editor.m_SelectedLattice;
                return res;
            }
        }

        #endregion

        #region private functions

        /// <summary>
        /// Rebuilds every status bar label from the shared residual path and extension, the current
        /// file name and the number of list entries.
        /// </summary>
        private void UpdateStatusBar()
        {
            sbDirectory.Text = string.Format("Dir: {0}", LANRERIA.CommonClasses.SharedParams.ResidualPath);
            sbDirectory.ToolTipText = string.Format("Default directory of residual lattices files:\n{0}", LANRERIA.CommonClasses.SharedParams.ResidualPath);
            sbExtension.Text = string.Format("*{0}", LANRERIA.CommonClasses.SharedParams.ResidualExt);
            sbLattice.Text = m_FileName;
            sbLattice.ToolTipText = string.Format("Current file of residual lattice:\n{0}", m_FileName);
            sbCount.Text = string.Format("Count({0})", lbLattices.Items.Count);
        }

        /// <summary>
        /// Lists the files in SharedParams.ResidualPath whose names match "*" plus ResidualExt,
        /// wrapping each in a LatticeFiles entry. If the directory does not exist, the list keeps
        /// its previous items and only the count and status bar are refreshed.
        /// </summary>
        private void RefreshLatticesList()
        {
            if (Directory.Exists(LANRERIA.CommonClasses.SharedParams.ResidualPath))
            {
                string[] files = Directory.GetFiles(LANRERIA.CommonClasses.SharedParams.ResidualPath, "*" + LANRERIA.CommonClasses.SharedParams.ResidualExt);

                // BeginUpdate suppresses redrawing while items are re-added, and the finally block
                // ensures EndUpdate runs even if adding throws.
                lbLattices.BeginUpdate();
                try
                {
                    lbLattices.Items.Clear();
                    LatticeFiles latticeFile = null;
                    foreach (string file in files)
                    {
                        latticeFile = new LatticeFiles();
                        latticeFile.FullPath = file;
                        lbLattices.Items.Add(latticeFile);
                    }
                }
                finally
                {
                    lbLattices.EndUpdate();
                }
                lbLattices.Refresh();
                // The first file is selected automatically, but nothing is loaded until the user
                // confirms through LoadLatticeFromFileList.
                if (lbLattices.Items.Count > 0)
                    lbLattices.SelectedIndex = 0;
            }
            m_FilesCount = lbLattices.Items.Count;
            UpdateStatusBar();
        }

        /// <summary>
        /// Builds the initial views. The operation combo and the order table are set up first, then
        /// the file list, truth values, stressers and grids are derived from m_SelectedLattice,
        /// which is null unless a Detail method set it. The finally block clears m_Load even if a
        /// step throws.
        /// </summary>
        private void EfmResidualEditor_Load(object sender, EventArgs e)
        {
            try
            {
                tabControlOrder.SelectedIndex = 0;
                // Binding can fire cmbTypeOperation_SelectedIndexChanged. Because m_Load is still
                // true, that handler only enables or disables the grids and leaves the lattice
                // alone.
                cmbTypeOperation.DataSource = Enum.GetNames(typeof(ResidualOperationTypeEnum));

                // Cleared here; RefreshLatticesList fills them again through UpdateStatusBar.
                sbCount.Text = sbDirectory.Text = sbExtension.Text = sbLattice.Text = "";

                // m_Orders has to exist before UpdateOrderTableFromSource and every other order
                // method runs.
                m_Orders = new DataTable();
                m_Orders.Columns.Add("colLess", typeof(int));
                m_Orders.Columns.Add("colGreat", typeof(int));
                grOrder.DataSource = this.bsOrder;
                bsOrder.DataSource = m_Orders;
                colOrderLess.DataPropertyName = "colLess";
                colOrderGreather.DataPropertyName = "colGreat";

                RefreshLatticesList();
                m_StateLattice = EditStateEnum.Browse;
                // With no lattice the null-conditional yields null, and the next check turns the
                // value state to Empty.
                m_SelectedTVGroup = m_SelectedLattice?.AssignedTruthValues;
                m_StateValues = EditStateEnum.Browse;
                if (m_SelectedTVGroup == null)
                {
                    m_SelectedTVGroup = null;
                    m_StateValues = EditStateEnum.Empty;
                }
                m_ListStresser = m_SelectedLattice != null ? m_SelectedLattice.Stressers : null;
                // Selecting the first stresser goes through cmbStressers_SelectedIndexChanged,
                // which sets m_SelectedStresser. SetupStresser below then fills the grid from that
                // stresser.
                if (m_ListStresser != null && m_ListStresser.Count > 0)
                {
                    cmbStressers.DataSource = m_ListStresser;
                    cmbStressers.ValueMember = "SID";
                    cmbStressers.DisplayMember = "Name";
                    cmbStressers.SelectedIndex = 0;
                }
                else
                    cmbStressers.SelectedIndex = -1;
                SetupStresser();
                // Both operation grids are built before the lattice's type is written into the
                // combo, so the grid enabling in that combo's handler applies to the finished
                // grids.
                UpdateKonjunkce();
                UpdateImplikace();

                UpdateTruthValues();

                UpdateOrderTableFromSource();

                // Runs while m_Load is still true, so the combo shows the lattice's type without
                // the handler writing it back.
                if (m_SelectedLattice != null)
                    cmbTypeOperation.Text = ((ResidualOperationTypeEnum)m_SelectedLattice.OperationType).ToString();

                UpdateButtonState();
            }
            finally
            {
                m_Load = false;
            }
        }

        /// <summary>
        /// Refills the list box from the group in its stored order. A missing or empty group just
        /// clears the list. UpdateTVInfo is called last so the displayed count matches the refilled
        /// list.
        /// </summary>
        private void UpdateTruthValues()
        {
            if (m_SelectedTVGroup != null)
            {
                if (m_SelectedTVGroup.ValuesCount > 0)
                {
                    lbValues.BeginUpdate();
                    try
                    {
                        lbValues.Items.Clear();
                        foreach (TruthValue tv in m_SelectedTVGroup.TruthValues)
                            lbValues.Items.Add(tv);
                    }
                    finally
                    {
                        lbValues.EndUpdate();
                    }
                    lbValues.Refresh();
                }
                else
                    lbValues.Items.Clear();
            }
            else
                lbValues.Items.Clear();
            UpdateTVInfo();
        }

        /// <summary>
        /// The count comes from the list box rather than the group, so values added or deleted in
        /// the list are counted before they reach the lattice.
        /// </summary>
        private void UpdateTVInfo()
        {
            if ((m_SelectedLattice == null) || (m_SelectedTVGroup == null))
                lblTVInfo.Text = string.Empty;
            else
                lblTVInfo.Text = string.Format("Truth values type: {0}\nValues count: {1}", m_SelectedTVGroup.Typ.ToString(), lbValues.Items.Count);
        }

        private void btnAddNewLattice_Click(object sender, EventArgs e)
        {
            CreateNewLattice();
        }

        /// <summary>
        /// Asks EfmNewLattice for a lattice. On Cancel, or if no lattice comes back, the current
        /// lattice stays. Otherwise the new lattice replaces it: its operations are generated,
        /// stresser state is reset, and every view is rebuilt. The part states become Browse when
        /// the lattice already has values and Empty when it has none, while m_StateLattice becomes
        /// Insert.
        /// </summary>
        private void CreateNewLattice()
        {

            ResidualLattice lattice = null;
            DialogResult res = EfmNewLattice.GetNewLattice(this, out lattice);
            if (res == DialogResult.OK)
            {
                if (lattice != null)
                {
                    // Operations are generated before the grids are built, so NaplnOperationTable
                    // has multiplications and residua to copy into the cells.
                    lattice.GenerateOperations();
                    m_SelectedLattice = lattice;
                    m_StateLattice = EditStateEnum.Insert;
                    m_SelectedTVGroup = m_SelectedLattice.AssignedTruthValues;
                    m_taStresser.Clear();
                    m_taStresser.AcceptChanges();
                    // The combo is left unbound here. btnAddStresser_Click binds it to
                    // m_ListStresser again when a stresser is added.
                    cmbStressers.DataSource = null;
                    // With no selected stresser, SetupStresser takes its empty branch and unbinds
                    // the stresser grid.
                    m_SelectedStresser = null;
                    m_ListStresser = m_SelectedLattice.Stressers;

                    UpdateKonjunkce();
                    UpdateImplikace();
                    SetupStresser();

                    if (m_SelectedTVGroup.ValuesCount > 0)
                    {
                        m_StateValues = EditStateEnum.Browse;
                        m_StateImplikace = EditStateEnum.Browse;
                        m_StateKonjunkce = EditStateEnum.Browse;
                        m_StateRess = EditStateEnum.Browse;
                    }
                    else
                    {
                        m_StateValues = EditStateEnum.Empty;
                        m_StateImplikace = EditStateEnum.Empty;
                        m_StateKonjunkce = EditStateEnum.Empty;
                        m_StateRess = EditStateEnum.Empty;
                    }
                    UpdateTruthValues();
                    UpdateOrderTableFromSource();
                    UpdateButtonState();
                }
            }
        }

        /// <summary>
        /// Syncs enabled states with the current data and also reloads the name and description
        /// boxes from the lattice. Text typed into those boxes is therefore replaced by the
        /// lattice's values unless UpdateWholeLattice has already copied it in.
        /// </summary>
        private void UpdateButtonState()
        {
            edDescription.Enabled = m_SelectedLattice != null;
            edLatticeName.Enabled = m_SelectedLattice != null;
            if (m_SelectedLattice != null)
            {
                edDescription.Text = m_SelectedLattice.Comment;
                edLatticeName.Text = m_SelectedLattice.Name;
            }
            else
            {
                edDescription.Clear();
                edLatticeName.Clear();
            }

            btnLoadLattice.Enabled = lbLattices.Items.Count > 0;


            btnValueUp.Enabled = (m_SelectedTVGroup != null) && (m_SelectedTVGroup.ValuesCount > 0);
            btnValueDown.Enabled = (m_SelectedTVGroup != null) && (m_SelectedTVGroup.ValuesCount > 0);
            btnAddTV.Enabled = m_SelectedTVGroup != null;
            btnEditTV.Enabled = m_SelectedTVGroup != null;
            btnDeleteTV.Enabled = m_SelectedTVGroup != null;

            btnPreview.Enabled = (m_SelectedTVGroup != null) && (m_SelectedTVGroup.ValuesCount > 0);

            btnSelfSaveLattice.Enabled = m_SelectedLattice != null;

            btnStresserAdd.Enabled = m_SelectedLattice != null;
            btnStresserDelete.Enabled = m_SelectedLattice != null;


            // Refresh regenerates the tables and is offered only for generated operation types.
            // Clear is offered only for User, where the cells are edited by hand.
            btnActualOperations.Enabled = (m_SelectedLattice != null) && (m_SelectedLattice.OperationType != ResidualOperationTypeEnum.User);
            btnClearMapTNorms.Enabled = (m_SelectedLattice != null) && (m_SelectedLattice.OperationType == ResidualOperationTypeEnum.User);

            // Identity, Globalization, Check and Remove all act on a stresser, so they are
            // disabled while the lattice has none.
            if ((m_ListStresser == null) || (m_ListStresser.Count == 0))
            {
                btnRemoveStresser.Enabled = false;
                btnIdentity.Enabled = false;
                btnStresserGlobal.Enabled = false;
                btnCheck.Enabled = false;
            }
            else
            {
                btnRemoveStresser.Enabled = true;
                btnIdentity.Enabled = true;
                btnStresserGlobal.Enabled = true;
                btnCheck.Enabled = true;
            }


            // These later assignments override the ones made for btnStresserAdd and
            // btnStresserDelete above. Delete needs mapping rows; Add needs values and a stresser
            // list.
            btnStresserDelete.Enabled = m_taStresser.Rows.Count > 0;
            btnStresserAdd.Enabled = ((m_SelectedTVGroup != null) && (m_SelectedTVGroup.ValuesCount > 0) && (m_ListStresser != null));
            btnAddStresser.Enabled = (m_SelectedLattice != null) && (m_SelectedTVGroup != null) && (m_SelectedTVGroup.ValuesCount > 0);
        }

        private void btnValueUp_Click(object sender, EventArgs e)
        {
            MoveValue(true);
        }

        /// <summary>
        /// Moves the selected value one place up or down, in the list box only;
        /// UpdateTruthValuesInLattice copies the new order to the group later. For items [a, b, c]
        /// with c selected, moving up gives [a, c, b] with index 1 selected. At the top or bottom
        /// the list stays as it is, but the values are still marked Updated.
        /// </summary>
        private void MoveValue(bool up)
        {
            if (lbValues.Items.Count <= 0 || lbValues.SelectedIndex < 0)
                return;
            int i = lbValues.SelectedIndex;
            object item = lbValues.Items[i];
            if (up)
            {
                if (lbValues.SelectedIndex > 0)
                {
                    lbValues.Items.RemoveAt(i);
                    lbValues.Items.Insert(--i, item);
                }
            }
            else
            {
                if ((lbValues.SelectedIndex >= 0) && (lbValues.SelectedIndex < (lbValues.Items.Count - 1)))
                {
                    lbValues.Items.RemoveAt(i);
                    lbValues.Items.Insert(++i, item);
                }
            }
            // Removing the item clears the selection, so it is set again to the item's new
            // position.
            lbValues.SelectedIndex = i;
            // Marking the values Updated makes the next visit to the Order tab offer to regenerate
            // the orders.
            m_StateValues = EditStateEnum.Updated;
        }

        private void btnValueDown_Click(object sender, EventArgs e)
        {
            MoveValue(false);
        }

        private void btnDeleteLattice_Click(object sender, EventArgs e)
        {
            DeleteLatticeFromController();
        }

        /// <summary>
        /// Needs a selected lattice that the controller knows and a selected list entry. After
        /// confirmation it removes only the list entry. If other entries remain, the first one is
        /// selected; if it was the last, the lattice and its values are dropped from the editor.
        /// </summary>
        private void DeleteLatticeFromController()
        {
            if ((m_SelectedLattice != null) && (m_LatticeController.Exists(m_SelectedLattice)) && (lbLattices.SelectedItems.Count > 0))
            {
                if (DialogResult.Yes == MessageBox.Show(this, "Chcete odstranit vybraný reziduovaný svaz", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (lbLattices.Items.Count > 1)
                    {
                        lbLattices.Items.Remove(lbLattices.SelectedItem);
                        lbLattices.SelectedIndex = 0;
                        lbLattices.Refresh();

                    }
                    else
                    {
                        lbLattices.Items.Remove(lbLattices.SelectedItem);

                        m_SelectedLattice = null;
                        m_SelectedTVGroup = null;
                        UpdateTVInfo();
                        UpdateTruthValues();
                    }
                }
            }
        }

        /// <summary>
        /// One Delete button serves both tabs: on the Values tab it removes a truth value, on the
        /// Order tab the current order row.
        /// </summary>
        private void btnDeleteTV_Click(object sender, EventArgs e)
        {
            if (tabControlOrder.SelectedIndex == 0)
                DeleteTruthValue();
            else
                DeleteRowOrder();
            this.UpdateDefaultButton();
        }

        /// <summary>
        /// Removes the current order row from the binding source and then rewrites the lattice's
        /// orders from what remains in m_Orders.
        /// </summary>
        private void DeleteRowOrder()
        {
            if (grOrder.Rows.Count > 0)
                if (DialogResult.Yes == MessageBox.Show(this, "Do you want remove selected item of order", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    DataGridViewRow currentRow = grOrder.CurrentRow;
                    if (currentRow != null)
                    {
                        bsOrder.Remove(currentRow.DataBoundItem);
                        bsOrder.EndEdit();
                        bsOrder.ResetBindings(false);

                        UpdateOrdersInLattice();

                        // Marking the values Updated makes the next visit to the Order tab offer
                        // to regenerate the orders.
                        m_StateValues = EditStateEnum.Updated;
                    }

                }
        }

        /// <summary>
        /// Deleting a value with a lattice loaded clears the orders and all stressers before
        /// removing it, then regenerates the operations and rebuilds the operation grids from them.
        /// Without a lattice only the list entry goes.
        /// </summary>
        private void DeleteTruthValue()
        {
            // Needs a non-empty list with a selection.
            if ((lbValues.Items.Count > 0) && (lbValues.SelectedIndex >= 0))
            {
                if (DialogResult.Yes == MessageBox.Show(this, "Do you want remove selected truth value", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // The second confirmation appears only when a lattice is loaded, because only
                    // then are orders, stressers and operations affected.
                    if (m_SelectedLattice != null)
                        if (DialogResult.No == MessageBox.Show(this, "Delete of item can make changes in lattice operations, orders and stressers\nOperations, orders and stressers will be deleted.\nDo you want continue in operation", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            return;

                        else
                        {

                            (bsOrder.DataSource as DataTable).Clear();
                            bsOrder.CurrencyManager.Refresh();
                            bsOrder.ResetBindings(false);
                            m_SelectedLattice.Orders.Clear();

                            cmbStressers.SelectedIndex = -1;
                            m_SelectedLattice.Stressers.Clear();
                            cmbStressers.DataSource = m_SelectedStresser;
                            cmbStressers.Refresh();

                            // The group is synced from the list first, so earlier reordering in
                            // the list survives the removal and regeneration.
                            UpdateTruthValuesInLattice();
                            m_SelectedLattice.RemoveTruthValue(lbValues.SelectedItem as TruthValue);
                            // Operations are regenerated from the reduced value list and the
                            // grids are rebuilt from them.
                            m_SelectedLattice.GenerateOperations();
                            UpdateKonjunkce();
                            UpdateImplikace();

                            grvStresser.Refresh();

                        }
                    // The list entry is removed in both cases, with or without a lattice.
                    lbValues.Items.Remove(lbValues.SelectedItem);

                    m_StateValues = EditStateEnum.Updated;
                    m_StateLattice = EditStateEnum.Updated;
                    m_StateImplikace = EditStateEnum.Updated;
                    m_StateKonjunkce = EditStateEnum.Updated;

                    UpdateButtonState();
                    UpdateTVInfo();
                    // The first remaining value is selected so that Edit and the Up/Down buttons
                    // have a target.
                    if (lbValues.Items.Count > 0)
                        lbValues.SelectedIndex = 0;
                    lbValues.Refresh();
                }
            }
        }

        /// <summary>
        /// Makes the list box the source of truth: the group's values are replaced by the list
        /// items in list order. The items are collected before the group is cleared. Without a
        /// group nothing is written. GenerateOperations, CreateOrderForTV, the preview and saving
        /// all depend on this being called first.
        /// </summary>
        private void UpdateTruthValuesInLattice()
        {
            List<TruthValue> values = new List<TruthValue>();
            foreach (var item in lbValues.Items)
                values.Add((TruthValue)item);
            if (m_SelectedTVGroup != null)
            {
                m_SelectedTVGroup.TruthValues.Clear();
                foreach (TruthValue tv in values)
                    m_SelectedTVGroup.TruthValues.Add(tv);
            }
        }

        private void btnEditTV_Click(object sender, EventArgs e)
        {
            EditAddTruthValues(false);
        }

        /// <summary>
        /// On the Order tab the Add button adds an order pair instead of a value.
        /// </summary>
        private void btnAddTV_Click(object sender, EventArgs e)
        {
            if (tabControlOrder.SelectedIndex == 0)
                EditAddTruthValues(true);
            else
                AddNewOrder();
            UpdateButtonState();
        }

        /// <summary>
        /// Appends an empty order row. UpdateOrdersInLattice ignores the row until both of its
        /// combos have a value.
        /// </summary>
        private void AddNewOrder()
        {
            if (m_SelectedLattice == null)
                return;

            if (DialogResult.Yes == MessageBox.Show(this, "Do you want add new item of order", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // Rebinding to m_Orders first makes AddNew create a row in that table.
                bsOrder.DataSource = m_Orders;
                bsOrder.AddNew();
                bsOrder.ResetBindings(false);

                m_StateValues = EditStateEnum.Updated;
                m_StateLattice = EditStateEnum.Updated;

            }
        }

        /// <summary>
        /// Shared by Add and Edit. Edit returns early when no list item is selected. The duplicate
        /// check compares ToString of the values and only runs when adding.
        /// </summary>
        private void EditAddTruthValues(bool add)
        {
            // The group's value type is passed to EfmTVEditor so it edits a value of the right
            // kind.
            TypeTruthValueEnum typ = m_SelectedTVGroup.Typ;
            if (add || lbValues.SelectedItem != null)
            {
                // A null hod means a new value is being added; when editing, it is the current
                // value of the selected item.
                object hod = add ? null : (lbValues.SelectedItem as TruthValue).Value;
                object výsledek;
                DialogResult res = global::ResidualLatticeEditor.Forms.EfmTVEditor.GetTruthValue(this, out výsledek, hod, typ);
                if (res == DialogResult.Cancel)
                    return;

                if (hod == null && výsledek != null)
                    foreach (TruthValue item in m_SelectedTVGroup.TruthValues)
                        if (item.Value.ToString() == výsledek.ToString())
                        {
                            MessageBox.Show(this, String.Format("Created/changed truth value ({0}) already exists", výsledek), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                TruthValue changedTruthValue = null;
                // Nothing happens when the dialog returns a value equal to the original. That
                // includes an add that returns null, since Equals(null, null) is true.
                if (!object.Equals(hod, výsledek))
                {
                    m_StateValues = add ? EditStateEnum.Insert : EditStateEnum.Updated;
                    int index = 0;
                    if (!add)
                    {
                        (lbValues.SelectedItem as TruthValue).Value = výsledek;
                        index = lbValues.SelectedIndex;
                        object hodnota = lbValues.SelectedItem;
                        changedTruthValue = hodnota as TruthValue;

                        lbValues.Items.Remove(hodnota);
                        lbValues.Items.Insert(index, hodnota);
                        lbValues.SelectedIndex = index;
                    }
                    else
                    {
                        // A new value is created by the group and added both to the list and to
                        // the group, so the two stay in step without a sync.
                        TruthValue hodnota = m_SelectedTVGroup.CreateNewTruthValue();
                        hodnota.Value = výsledek;
                        index = lbValues.Items.Add(hodnota);
                        m_SelectedTVGroup.TruthValues.Add(hodnota);
                        changedTruthValue = hodnota;
                        lbValues.SelectedIndex = index;
                    }
                    UpdateTVInfo();
                    m_StateLattice = EditStateEnum.Updated;
                    m_StateValues = EditStateEnum.Updated;

                    // A new value gets no row or column in the operation grids until they are
                    // rebuilt, for example by Refresh or Clear.
                    grOrder.Refresh();
                    dataGridViewI.Refresh();
                    dataGridViewK.Refresh();
                    grvStresser.Refresh();

                    UpdateTablesHeader(changedTruthValue);
                    UpdateButtonState();
                }
            }
        }

        /// <summary>
        /// Keeps column headers and row labels in step after a value is renamed, matching on
        /// TruthValueOID so the OIDs stored in the cells stay valid. Grids without a DataTable
        /// source have no columns either, so nothing is done then.
        /// </summary>
        private void UpdateTablesHeader(TruthValue changedValue)
        {
            if (changedValue == null || dataGridViewI.DataSource == null || dataGridViewK.DataSource == null)
                return;

            foreach (DataGridViewColumn column in dataGridViewI.Columns)
                if (Convert.ToInt32(column.Tag) == changedValue.TruthValueOID)
                    column.HeaderText = "(" + changedValue.Value.ToString() + ")";

            foreach (DataGridViewColumn column in dataGridViewK.Columns)
                if (Convert.ToInt32(column.Tag) == changedValue.TruthValueOID)
                    column.HeaderText = "(" + changedValue.Value.ToString() + ")";

            foreach (DataRow row in (dataGridViewI.DataSource as DataTable).Rows)
                if (Convert.ToInt32(row[1]) == changedValue.TruthValueOID)
                    row[0] = "(" + changedValue.Value.ToString() + ")";

            foreach (DataRow row in (dataGridViewK.DataSource as DataTable).Rows)
                if (Convert.ToInt32(row[1]) == changedValue.TruthValueOID)
                    row[0] = "(" + changedValue.Value.ToString() + ")";

        }

        private void btnActualOperations_Click(object sender, EventArgs e)
        {
            UpdateOperationGrids();
        }

        /// <summary>
        /// After confirmation, copies the list into the group, lets the lattice generate its
        /// operations again, and rebuilds both grids from them. Values typed into the grid cells
        /// are lost.
        /// </summary>
        private void UpdateOperationGrids()
        {
            if (DialogResult.Yes == MessageBox.Show(this, "Do you want initialize tables of operations", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                UpdateTruthValuesInLattice();
                m_SelectedLattice.GenerateOperations();


                UpdateKonjunkce();
                UpdateImplikace();
            }
        }

        /// <summary>
        /// Rebuilds the multiplication grid from the current truth values: one read-only frozen
        /// label column, a hidden ColID column holding each row's OID, then one combo column per
        /// value whose Tag is that value's OID. Does nothing beyond unbinding the grid and clearing
        /// the columns when there is no group or it is empty.
        /// </summary>
        private void UpdateKonjunkce()
        {
            // The grid is unbound before its columns are cleared, so no bound columns remain.
            dataGridViewK.DataSource = null;
            dataGridViewK.Columns.Clear();

            TruthValuesGroup group = m_SelectedTVGroup;
            DataGridViewComboBoxColumn colKomb = null;
            DataGridViewColumn column = null;
            if ((group == null) || (group.ValuesCount == 0))
                return;

            column = new DataGridViewTextBoxColumn();
            column.Name = "Col01";
            column.HeaderText = "";
            column.ReadOnly = true;
            column.Frozen = true;
            column.DataPropertyName = "Col01";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            column.DividerWidth = 3;
            column.CellTemplate.Style.BackColor = SystemColors.ButtonFace;
            dataGridViewK.Columns.Add(column);
            dataGridViewK.RowHeadersVisible = false;

            // The backing table has Col01 (row label), ColID (row value OID) and one int column
            // "Col_<OID>" per value. For values with OIDs 3 and 7 the columns are Col01, ColID,
            // Col_3 and Col_7, and the rows are labelled with the two values. No grid column is
            // defined for ColID, so binding generates one, which is hidden after the DataSource is
            // set.
            DataTable ta = new DataTable();
            ta.Columns.Add(new DataColumn("Col01"));
            ta.Columns.Add(new DataColumn("ColID", typeof(int)));
            DataRow row = null;

            dataGridViewK.AllowUserToAddRows = false;
            dataGridViewK.AllowUserToDeleteRows = false;
            DataColumn c = null;

            foreach (TruthValue tv in group.TruthValues)
            {
                colKomb = new DataGridViewComboBoxColumn();
                colKomb.DisplayMember = "ValueString";
                // Each cell stores a truth value OID and displays that value's ValueString.
                colKomb.DataSource = group.TruthValues;
                colKomb.ValueMember = "TruthValueOID";
                colKomb.HeaderText = "(" + tv.Value.ToString() + ")";
                colKomb.Name = string.Format("Col_{0}", tv.TruthValueOID.ToString());
                colKomb.DataPropertyName = string.Format("Col_{0}", tv.TruthValueOID.ToString());
                colKomb.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                colKomb.FlatStyle = FlatStyle.Flat;
                colKomb.MaxDropDownItems = 11;
                c = new DataColumn(string.Format("Col_{0}", tv.TruthValueOID.ToString()), typeof(int));
                ta.Columns.Add(c);
                // The column Tag carries the value's OID. NaplnOperationTable, UpdateTablesHeader
                // and UpdateTOperationsInLattice find columns through it.
                colKomb.Tag = tv.TruthValueOID;
                dataGridViewK.Columns.Add(colKomb);
            }
            foreach (TruthValue tv in group.TruthValues)
            {
                row = ta.NewRow();
                row[0] = "(" + tv.Value.ToString() + ")";
                row[1] = tv.TruthValueOID;
                ta.Rows.Add(row);
            }
            // The grid columns already exist at this point; NaplnOperationTable looks them up by
            // Tag, so it must run after they are added.
            NaplnOperationTable(ta, true);
            dataGridViewK.DataSource = ta;
            dataGridViewK.Columns["ColID"].Visible = false;
            dataGridViewK.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

        }

        /// <summary>
        /// Mirror of UpdateKonjunkce for the residuum grid. The cells are filled from the lattice's
        /// Ress instead of its Multiplications.
        /// </summary>
        private void UpdateImplikace()
        {
            dataGridViewI.DataSource = null;
            dataGridViewI.Columns.Clear();
            TruthValuesGroup group = m_SelectedTVGroup;
            DataGridViewComboBoxColumn colKomb = null;
            DataGridViewColumn column = null;
            if ((group == null) || (group.ValuesCount == 0))
                return;

            column = new DataGridViewTextBoxColumn();
            column.Name = "Col01";
            column.HeaderText = "";
            column.ReadOnly = true;
            column.Frozen = true;
            column.DataPropertyName = "Col01";
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            column.DividerWidth = 3;
            column.CellTemplate.Style.BackColor = SystemColors.ButtonFace;
            dataGridViewI.Columns.Add(column);
            dataGridViewI.RowHeadersVisible = false;

            DataTable ta = new DataTable();
            ta.Columns.Add(new DataColumn("Col01"));
            ta.Columns.Add(new DataColumn("ColID", typeof(int)));
            DataRow row = null;

            dataGridViewI.AllowUserToAddRows = false;
            dataGridViewI.AllowUserToDeleteRows = false;
            DataColumn c = null;

            foreach (TruthValue tv in group.TruthValues)
            {
                colKomb = new DataGridViewComboBoxColumn();
                colKomb.DisplayMember = "ValueString";
                colKomb.DataSource = group.TruthValues;
                colKomb.ValueMember = "TruthValueOID";
                colKomb.HeaderText = "(" + tv.Value.ToString() + ")";
                colKomb.Name = string.Format("Col_{0}", tv.TruthValueOID.ToString());
                colKomb.DataPropertyName = string.Format("Col_{0}", tv.TruthValueOID.ToString());
                colKomb.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                colKomb.FlatStyle = FlatStyle.Flat;
                colKomb.MaxDropDownItems = 11;
                c = new DataColumn(string.Format("Col_{0}", tv.TruthValueOID.ToString()), typeof(int));
                ta.Columns.Add(c);
                colKomb.Tag = tv.TruthValueOID;
                dataGridViewI.Columns.Add(colKomb);
            }

            foreach (TruthValue tv in group.TruthValues)
            {
                row = ta.NewRow();
                row[0] = "(" + tv.Value.ToString() + ")";
                row[1] = tv.TruthValueOID;
                ta.Rows.Add(row);
            }
            NaplnOperationTable(ta, false);
            dataGridViewI.DataSource = ta;
            dataGridViewI.Columns["ColID"].Visible = false;
            dataGridViewI.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }


        /// <summary>
        /// Returns the OID of the list item whose Value is hodnota, or -1 if there is none. The ==
        /// compares object references, so a match needs the same instance, not merely an equal
        /// value.
        /// </summary>
        private long GetIDofValue(object hodnota)
        {
            foreach (var item in lbValues.Items)
            {
                TruthValue value = (TruthValue)item;
                if (value.Value == hodnota)
                    return value.TruthValueOID;
            }
            return -1;
        }

        /// <summary>
        /// Copies the lattice's operation results into the grid table. Each entry's SecondDegreeId
        /// selects the grid column whose Tag equals it, its FirstDegreeId selects the row whose
        /// ColID equals it, and ResultDegreeId is written into that cell. For example, a
        /// multiplication with first 3, second 7 and result 3 sets Col_7 of the row whose ColID is
        /// 3 to 3. Entries with no matching column or row are skipped, and a failed write leaves
        /// the cell empty.
        /// </summary>
        private void NaplnOperationTable(DataTable dta, bool konjunkce)
        {
            if (konjunkce)
            {
                String colName = String.Empty;
                foreach (global::LANRERIA.ResidualLatticeNS.Operations.Multipl multiplication in m_SelectedLattice.Multiplications)
                {
                    colName = String.Empty;
                    foreach (System.Windows.Forms.DataGridViewColumn column in this.dataGridViewK.Columns)
                        if (column.Tag != null && column.Tag.Equals(multiplication.SecondDegreeId))
                        {
                            colName = column.DataPropertyName;
                            break;
                        }

                    System.Data.DataRow rowToUpdate = null;
                    foreach (System.Data.DataRow row in dta.Rows)
                        if (row["ColID"].Equals(multiplication.FirstDegreeId))
                        {
                            rowToUpdate = row;
                            break;
                        }

                    if ((colName != String.Empty) && (rowToUpdate != null))
                    {
                        rowToUpdate.BeginEdit();

                        try { rowToUpdate[colName] = multiplication.ResultDegreeId; }
                        catch { }
                        finally { rowToUpdate.EndEdit(); }
                    }
                    // Accepting changes leaves the rows Unchanged, so the filled table starts with
                    // no pending edits when it is bound.
                    dta.AcceptChanges();
                }
            }
            else
            {
                String colName = String.Empty;
                foreach (global::LANRERIA.ResidualLatticeNS.Operations.Res res in m_SelectedLattice.Ress)
                {
                    colName = String.Empty;
                    foreach (System.Windows.Forms.DataGridViewColumn column in this.dataGridViewI.Columns)
                        if (column.Tag != null && column.Tag.Equals(res.SecondDegreeId))
                        {
                            colName = column.DataPropertyName;
                            break;
                        }

                    System.Data.DataRow rowToUpdate = null;
                    foreach (System.Data.DataRow row in dta.Rows)
                        if (row["ColID"].Equals(res.FirstDegreeId))
                        {
                            rowToUpdate = row;
                            break;
                        }

                    if ((colName != String.Empty) && (rowToUpdate != null))
                    {
                        rowToUpdate.BeginEdit();

                        try { rowToUpdate[colName] = res.ResultDegreeId; }
                        catch { }
                        finally { rowToUpdate.EndEdit(); }
                    }
                    dta.AcceptChanges();
                }

            }
        }
        #endregion

        private void lbValues_DoubleClick(object sender, EventArgs e)
        {
            if (lbValues.SelectedIndex >= 0)
                EditAddTruthValues(false);
        }

        private void lbLattices_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Parses the file into m_SelectedLattice and rebuilds every view from it. If the file is
        /// missing, only the button states are refreshed. If parsing fails, an error is shown and
        /// the previous lattice stays.
        /// </summary>
        private void LoadLatticeFromFile(string filename)
        {
            if (File.Exists(filename))
            {
                try
                {
                    using (StreamReader reader = new StreamReader(filename))
                    {
                        string xml = reader.ReadToEnd();
                        m_SelectedLattice = ResidualLattice.CreateFromXML(xml);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Error on loading residual lattice.\nProbably incorect file structure\n" + filename + "\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // A freshly loaded lattice counts as unchanged, so a later load or new lattice
                // does not ask about saving it.
                m_StateLattice = EditStateEnum.Browse;
                m_SelectedTVGroup = m_SelectedLattice.AssignedTruthValues;
                m_StateValues = EditStateEnum.Browse;
                if (m_SelectedTVGroup == null)
                {
                    m_SelectedTVGroup = null;
                    m_StateValues = EditStateEnum.Empty;
                }
                m_ListStresser = m_SelectedLattice.Stressers;
                if (m_ListStresser != null && m_ListStresser.Count > 0)
                {
                    cmbStressers.DataSource = m_ListStresser;
                    cmbStressers.ValueMember = "SID";
                    cmbStressers.DisplayMember = "Name";
                    cmbStressers.SelectedIndex = 0;
                }
                else
                    cmbStressers.SelectedIndex = -1;

                UpdateKonjunkce();
                UpdateImplikace();

                UpdateTruthValues();

                // Since the values were just set to Browse, UpdateOrderTable skips its regenerate
                // prompt and reloads the grid from the lattice's orders.
                UpdateOrderTable();

                // m_Load is false by now, so the combo handler also writes this type back into the
                // lattice, where it is the same value.
                cmbTypeOperation.Text = ((ResidualOperationTypeEnum)m_SelectedLattice.OperationType).ToString();
                m_FileName = filename;
                UpdateStatusBar();
            }
            UpdateButtonState();
        }

        /// <summary>
        /// Loads the selected list entry after confirmation. If the current lattice is in Insert or
        /// Updated state, OK discards it and Cancel keeps it. If the list is empty or nothing is
        /// selected, the lattice reference, state and file name are cleared but the views are not
        /// rebuilt.
        /// </summary>
        private void LoadLatticeFromFileList()
        {
            if (lbLattices.Items.Count > 0)
                if (lbLattices.SelectedIndex >= 0)
                    if (lbLattices.SelectedItem != null)
                    {
                        DialogResult res = MessageBox.Show(this, "Do you want load selected residual lattice", "Residual lattice editor", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (res == DialogResult.Yes)
                        {
                            tabControlOrder.SelectedIndex = 0;
                            if (m_StateLattice == EditStateEnum.Insert || m_StateLattice == EditStateEnum.Updated)
                            {
                                res = MessageBox.Show(this, "Actual residual lattice is not saved\nIf you want save it please Cancel else OK", "Residual lattice editor", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                if (res == DialogResult.Cancel)
                                    return;
                            }

                            // List entries are LatticeFiles objects created by
                            // RefreshLatticesList, so FullPath gives the path of the file.
                            LoadLatticeFromFile((lbLattices.SelectedItem as LatticeFiles).FullPath);
                        }
                    }
                    else
                    {
                        m_SelectedLattice = null;
                        m_StateLattice = EditStateEnum.Empty;
                        m_FileName = string.Empty;
                    }
                else
                {
                    m_SelectedLattice = null;
                    m_StateLattice = EditStateEnum.Empty;
                    m_FileName = string.Empty;
                }
            else
            {
                m_SelectedLattice = null;
                m_StateLattice = EditStateEnum.Empty;
                m_FileName = string.Empty;
            }

        }

        /// <summary>
        /// Discards list edits that have not been copied to the group, by rebuilding the list from
        /// the lattice's assigned values.
        /// </summary>
        private void btnTVRejectChanges_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(this, "Chcete zrušit všechny provedene změny v seznamu pravdivostních hodnot", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                m_SelectedTVGroup = m_SelectedLattice.AssignedTruthValues;
                UpdateTruthValues();
                UpdateTVInfo();
            }

        }


        /// <summary>
        /// Clear button, available only for the User operation type. It asks the lattice to clear
        /// its user-defined operations, regenerates the operations from the current values, marks
        /// the operation tables and the lattice Updated, and rebuilds both grids.
        /// </summary>
        private void btnDeleteMapT_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(this, "Do you want inicialize tables of operations", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                m_SelectedLattice.ClearOperationsUserT();
                UpdateTruthValuesInLattice();
                m_SelectedLattice.GenerateOperations();
                m_StateImplikace = EditStateEnum.Updated;
                m_StateKonjunkce = EditStateEnum.Updated;
                m_StateLattice = EditStateEnum.Updated;

                dataGridViewI.DataSource = null;
                dataGridViewI.Columns.Clear();
                dataGridViewK.DataSource = null;
                dataGridViewK.Columns.Clear();

                UpdateTruthValuesInLattice();
                m_SelectedLattice.GenerateOperations();
                UpdateKonjunkce();
                UpdateImplikace();
                UpdateButtonState();
            }
        }

        /// <summary>
        /// Copies every edited part onto the lattice held in the list. The editor then works on a
        /// clone of that lattice, so further edits reach the stored one only through another
        /// accept.
        /// </summary>
        private void btnLatticeControllerAccept_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(this, "Changes not saved. Do you want save the changes", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                LANRERIA.ResidualLatticeNS.ResidualLattice lattice = lbLattices.SelectedItem as LANRERIA.ResidualLatticeNS.ResidualLattice;
                if (lattice != null)
                {
                    UpdateWholeLattice();

                    lattice.AssignedTruthValues = m_SelectedLattice.AssignedTruthValues;
                    lattice.Multiplications = m_SelectedLattice.Multiplications;
                    lattice.Ress = m_SelectedLattice.Ress;
                    lattice.Stressers = m_SelectedLattice.Stressers;
                    lattice.OperationType = m_SelectedLattice.OperationType;
                    lattice.Name = m_SelectedLattice.Name;
                    lattice.Comment = m_SelectedLattice.Comment;
                    lattice.Orders = m_SelectedLattice.Orders;

                    m_StateImplikace = EditStateEnum.Browse;
                    m_StateKonjunkce = EditStateEnum.Browse;
                    m_StateRess = EditStateEnum.Browse;
                    m_StateValues = EditStateEnum.Browse;
                    m_StateLattice = EditStateEnum.Browse;

                    m_SelectedLattice = (ResidualLattice)lattice.Clone();
                    m_SelectedTVGroup = m_SelectedLattice.AssignedTruthValues;
                    m_ControllerChanged = true;
                    UpdateButtonState();
                }
                else
                    System.Windows.Forms.MessageBox.Show("Nelze úpravy uložit do správce konceptuálních svazů");
            }
        }

        /// <summary>
        /// Undoes the edits. A lattice in Insert state is removed from the controller and the list,
        /// but only while other entries remain. Otherwise the editor reloads a clone of the stored
        /// lattice, rebuilds the views, and offers to regenerate the operation tables.
        /// </summary>
        private void btnLatticeContollerReject_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(this, "Chcete zrušit provedené změny v konceptuálním svazu", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                LANRERIA.ResidualLatticeNS.ResidualLattice lattice = lbLattices.SelectedItem as LANRERIA.ResidualLatticeNS.ResidualLattice;
                if (lattice != null)
                {
                    if (m_StateLattice == EditStateEnum.Insert)
                    {
                        if (lbLattices.Items.Count > 1)
                        {
                            m_LatticeController.Lattices.Remove(lattice);
                            lbLattices.Items.Remove(lattice);
                            m_ControllerChanged = true;

                            m_StateImplikace = EditStateEnum.Browse;
                            m_StateKonjunkce = EditStateEnum.Browse;
                            m_StateRess = EditStateEnum.Browse;
                            m_StateValues = EditStateEnum.Browse;
                            m_StateLattice = EditStateEnum.Browse;
                            lbLattices.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        m_SelectedLattice = (ResidualLattice)lattice.Clone();
                        m_SelectedTVGroup = m_SelectedLattice.AssignedTruthValues;
                        m_ControllerChanged = true;

                        m_StateImplikace = EditStateEnum.Browse;
                        m_StateKonjunkce = EditStateEnum.Browse;
                        m_StateRess = EditStateEnum.Browse;
                        m_StateValues = EditStateEnum.Browse;
                        m_StateLattice = EditStateEnum.Browse;

                        UpdateTruthValues();
                        UpdateTVInfo();
                        UpdateButtonState();

                        UpdateOperationGrids();
                    }
                }
            }
        }

        /// <summary>
        /// Once loading is done, writes the chosen type into the lattice. In every case it enables
        /// the operation grids only for entries after the first two.
        /// </summary>
        private void cmbTypeOperation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_SelectedLattice != null && !m_Load)
            {
                // The combo holds enum names, so parsing its text gives the same member that was
                // listed.
                m_SelectedLattice.OperationType = (ResidualOperationTypeEnum)Enum.Parse(typeof(ResidualOperationTypeEnum), cmbTypeOperation.Text);
                UpdateButtonState();
            }
            if (cmbTypeOperation.SelectedIndex == 0
                || cmbTypeOperation.SelectedIndex == 1)
            {
                this.dataGridViewI.Enabled = false;
                this.dataGridViewK.Enabled = false;
            }
            else
            {
                this.dataGridViewI.Enabled = true;
                this.dataGridViewK.Enabled = true;
            }
        }

        /// <summary>
        /// Only marks the selected stresser's type as Stresser_U; without a selected stresser
        /// nothing is added.
        /// </summary>
        private void btnStresserAdd_Click(object sender, EventArgs e)
        {
            // AddNew appends an empty row to the table behind bsStresser; both of its cells stay
            // empty until chosen in the grid.
            if (m_SelectedLattice == null || m_SelectedStresser == null)
                return;
            if (DialogResult.Yes == MessageBox.Show(this, "Do you want add new stresser map", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                bsStresser.AddNew();
                m_SelectedStresser.Which = StresserTypeEnum.Stresser_U;
                bsStresser.ResetBindings(false);
            }
        }

        /// <summary>
        /// Removes the current mapping row and marks the selected stresser as user-defined, because
        /// its mappings no longer match a generated stresser.
        /// </summary>
        private void btnStresserDelete_Click(object sender, EventArgs e)
        {
            if (grvStresser.Rows.Count > 0)
                if (DialogResult.Yes == MessageBox.Show(this, "Do you want delete stresser map"
                    , this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    DataGridViewRow currentRow = grvStresser.CurrentRow;
                    if (currentRow != null)
                    {
                        bsStresser.Remove(currentRow.DataBoundItem);
                        m_SelectedStresser.Which = StresserTypeEnum.Stresser_U;
                        bsStresser.ResetBindings(false);
                    }
                }
        }

        /// <summary>
        /// Loads the selected stresser's mappings into m_taStresser and rebuilds the grid's two
        /// combo columns, bound to the current truth values by OID. With no stresser the table is
        /// emptied and the grid is unbound.
        /// </summary>
        private void SetupStresser()
        {
            if (m_SelectedStresser != null)
            {
                DataRow row = null;
                m_taStresser.Clear();
                foreach (Maping m in m_SelectedStresser.Mappings)
                {
                    row = m_taStresser.NewRow();
                    row[0] = m.FromDegreeId;
                    row[1] = m.ToDegreeId;
                    m_taStresser.Rows.Add(row);
                }
                // Accepting changes leaves the copied rows Unchanged, so a row removed later is
                // only marked Deleted and UpdateMappingsInLattice skips it.
                m_taStresser.AcceptChanges();

                TruthValuesGroup group = m_SelectedTVGroup;
                // The grid is unbound and its columns replaced before it is bound again. The new
                // columns' DataPropertyName values match the table columns, so no extra columns
                // are generated.
                grvStresser.DataSource = null;
                grvStresser.Columns.Clear();
                this.bsStresser.DataSource = m_taStresser;
                DataGridViewComboBoxColumn comboBoxColumn = new DataGridViewComboBoxColumn();
                comboBoxColumn.DisplayMember = "ValueString";
                comboBoxColumn.DataSource = (group != null) ? group.TruthValues : null;
                comboBoxColumn.ValueMember = "TruthValueOID";
                comboBoxColumn.HeaderText = "Value from";
                comboBoxColumn.Name = "Col01";
                comboBoxColumn.DataPropertyName = "Col01";
                comboBoxColumn.FlatStyle = FlatStyle.Flat;
                comboBoxColumn.MaxDropDownItems = 11;
                comboBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                grvStresser.Columns.Add(comboBoxColumn);

                comboBoxColumn = new DataGridViewComboBoxColumn();
                comboBoxColumn.DisplayMember = "ValueString";
                comboBoxColumn.DataSource = (group != null) ? group.TruthValues : null;
                comboBoxColumn.ValueMember = "TruthValueOID";
                comboBoxColumn.HeaderText = "Value to";
                comboBoxColumn.Name = "Col02";
                comboBoxColumn.DataPropertyName = "Col02";
                comboBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                comboBoxColumn.FlatStyle = FlatStyle.Flat;
                comboBoxColumn.MaxDropDownItems = 11;
                grvStresser.Columns.Add(comboBoxColumn);
                grvStresser.DataSource = this.bsStresser;
                this.bsStresser.ResetBindings(false);
            }
            else
            {
                m_taStresser.Clear();
                bsStresser.ResetBindings(false);
                grvStresser.DataSource = null;
            }
        }

        #region Orders
        /// <summary>
        /// The Order tab has no Edit action, so Edit is disabled there. Switching to that tab
        /// refreshes the order table, which can prompt to regenerate the orders.
        /// </summary>
        private void tabControlOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlOrder.SelectedIndex == 1)
            {
                btnEditTV.Enabled = false;
                btnRecreateOrd.Enabled = m_SelectedLattice != null && lbValues.Items.Count > 0;
                UpdateOrderTable();
            }
            else
            {
                btnEditTV.Enabled = m_SelectedLattice != null;
            }
        }

        /// <summary>
        /// If the values changed and some remain, asks whether to regenerate the orders from them.
        /// Yes syncs the values, has the lattice create orders for them and marks the lattice
        /// Updated. Either answer sets the values back to Browse, so the question is not asked
        /// again until the values change. The grid is then always reloaded from the lattice's
        /// orders.
        /// </summary>
        private void UpdateOrderTable()
        {
            if (m_SelectedLattice == null)
                return;

            if (m_StateValues == EditStateEnum.Updated)
            {
                if (m_SelectedTVGroup != null && lbValues.Items.Count > 0)
                    if (DialogResult.Yes == MessageBox.Show(this, "Do you want update order of truth values", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        UpdateTruthValuesInLattice();

                        m_Orders.Clear();

                        m_SelectedLattice.CreateOrderForTV();
                        m_StateValues = EditStateEnum.Browse;
                        m_StateLattice = EditStateEnum.Updated;
                    }
                    else
                        m_StateValues = EditStateEnum.Browse;
            }
            UpdateOrderTableFromSource();

        }

        /// <summary>
        /// Binds both order columns to the current values by OID and refills m_Orders from the
        /// lattice's Orders. It is skipped when there is no lattice or no value group.
        /// </summary>
        private void UpdateOrderTableFromSource()
        {
            if (m_SelectedLattice == null || m_SelectedTVGroup == null)
                return;

            colOrderGreather.DataSource = m_SelectedTVGroup.TruthValues;
            colOrderGreather.DisplayMember = "ValueString";
            colOrderGreather.ValueMember = "TruthValueOID";

            colOrderLess.DataSource = m_SelectedTVGroup.TruthValues;
            colOrderLess.DisplayMember = "ValueString";
            colOrderLess.ValueMember = "TruthValueOID";

            m_Orders.Clear();

            DataRow row = null;
            foreach (global::LANRERIA.ResidualLatticeNS.Order order in m_SelectedLattice.Orders)
            {
                row = m_Orders.NewRow();
                row[0] = order.LessDegreeID;
                row[1] = order.GreaterDegreeID;
                m_Orders.Rows.Add(row);
            }

            bsOrder.ResetBindings(false);
        }

        /// <summary>
        /// The lattice is updated with the current values and orders first, so the preview shows
        /// what the grid and list contain.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            UpdateTruthValuesInLattice();
            UpdateOrdersInLattice();
            global::ResidualLatticeEditor.Forms.EfmOrders.VisualizeOrder(this, m_SelectedLattice);
        }

        /// <summary>
        /// Replaces the lattice's orders with the grid rows. A row with an empty cell, such as a
        /// newly added one, is skipped.
        /// </summary>
        private void UpdateOrdersInLattice()
        {
            if (m_Orders.Rows.Count > 0)
            {
                m_SelectedLattice.Orders.Clear();
                Order order = null;
                foreach (System.Data.DataRow row in m_Orders.Rows)
                    if (row[0] != DBNull.Value && row[1] != DBNull.Value)
                    {
                        order = new Order();
                        // The casts work because both columns of m_Orders are declared as int.
                        order.LessDegreeID = (int)row[0];
                        order.GreaterDegreeID = (int)row[1];
                        m_SelectedLattice.Orders.Add(order);
                    }
            }
            else
                m_SelectedLattice.Orders.Clear();

        }
        #endregion

        #region SelfLattice controls

        /// <summary>
        /// The file list is refreshed after saving, so a file saved into the lattice directory
        /// appears in it.
        /// </summary>
        private void btnSelfSaveLattice_Click(object sender, EventArgs e)
        {
            SaveLatticeToFile();
            RefreshLatticesList();
            UpdateButtonState();
        }

        /// <summary>
        /// After confirmation, suggests the lattice name as the file name and offers the lattice
        /// extension first in the filters. On OK it copies all edits into the lattice and writes it
        /// as XML through PersistorManager. Exceptions from the write are not caught here; the
        /// finally block only restores the cursor.
        /// </summary>
        private void SaveLatticeToFile()
        {
            if (DialogResult.Yes == MessageBox.Show(this, "Do you want save residual lattice to file", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                saveFileDialog.Title = "Save residual lattice to file";
                m_SelectedLattice.Name = edLatticeName.Text;
                if (m_SelectedLattice.Name != string.Empty && (m_SelectedLattice.Name != null))
                    saveFileDialog.FileName = string.Format("{0}", m_SelectedLattice.Name);
                else
                    saveFileDialog.FileName = string.Empty;


                saveFileDialog.DefaultExt = "*" + LANRERIA.CommonClasses.SharedParams.ResidualExt;
                saveFileDialog.InitialDirectory = LANRERIA.CommonClasses.SharedParams.ResidualPath;
                // The open dialog gets the same filter, so both dialogs offer the same file types.
                saveFileDialog.Filter = openFileDialog.Filter = string.Format("Residual lattice file(*{0})|*{0}|XML file (*.xml)|*.xml|All files (*.*)|*.*", LANRERIA.CommonClasses.SharedParams.ResidualExt);
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    UpdateWholeLattice();



                    // Repaints the form after the save dialog closes, before the wait cursor is
                    // shown for the write.
                    this.Refresh();
                    Application.DoEvents();
                    Cursor storeCursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        PersistorManager.SaveObjectToXML(m_SelectedLattice, saveFileDialog.FileName, null);
                        MessageBox.Show("Residual lattice was sucessfully saved to file\n" + saveFileDialog.FileName);
                        m_FileName = saveFileDialog.FileName;
                        UpdateStatusBar();
                    }
                    finally
                    {
                        Cursor.Current = storeCursor;
                    }
                }
            }
        }

        /// <summary>
        /// Copies every editor view into m_SelectedLattice: name, description, values, orders, both
        /// operation tables and the selected stresser's mappings. Values go first because order
        /// generation and the operation tables refer to them. If the order grid is empty, a default
        /// order is created and loaded first, so the lattice is not left without orders.
        /// </summary>
        private void UpdateWholeLattice()
        {
            m_SelectedLattice.Name = edLatticeName.Text;
            m_SelectedLattice.Comment = edDescription.Text;
            UpdateTruthValuesInLattice();

            if (m_Orders.Rows.Count <= 0 && m_SelectedLattice.AssignedTruthValues.TruthValues.Count > 0)
            {
                m_SelectedLattice.CreateOrderForTV();
                UpdateOrderTableFromSource();
            }

            UpdateOrdersInLattice();
            UpdateTOperationsInLattice();
            UpdateMappingsInLattice();
        }

        /// <summary>
        /// Rebuilds both operation lists from the grid tables. Columns from index 2 hold the
        /// results. Each cell becomes an entry whose first operand is the row's ColID, whose second
        /// is the Tag of the grid column with the same name, and whose result is the cell, or the
        /// first value column's OID when the cell is empty. With values 3 and 7, an empty cell in
        /// row 7 under Col_3 yields the result 3.
        /// </summary>
        private void UpdateTOperationsInLattice()
        {
            DataTable dtKonj = (DataTable)dataGridViewK.DataSource;
            m_SelectedLattice.Multiplications.Clear();
            if (dtKonj != null)
            {
                // The operation type is read from the combo only when the multiplication grid has
                // data.
                m_SelectedLattice.OperationType = (ResidualOperationTypeEnum)Enum.Parse(typeof(ResidualOperationTypeEnum), cmbTypeOperation.Text);
                Multipl note = null;
                foreach (DataRow row in dtKonj.Rows)
                    for (int i = 2; i < dtKonj.Columns.Count; i++)
                    {
                        note = new Multipl();
                        note.FirstDegreeId = (int)row[1];
                        note.SecondDegreeId = (int)dataGridViewK.Columns[dtKonj.Columns[i].ColumnName].Tag;
                        note.ResultDegreeId = (int)((row[i] == DBNull.Value) ? dataGridViewK.Columns[dtKonj.Columns[2].ColumnName].Tag : row[i]);
                        m_SelectedLattice.Multiplications.Add(note);
                    }
            }
            DataTable dtImpl = (DataTable)dataGridViewI.DataSource;
            // Residua are cleared even when the grid has no table, so a lattice without values
            // ends up with an empty list.
            m_SelectedLattice.Ress.Clear();
            if (dtImpl != null)
            {
                Res note = null;
                foreach (DataRow row in dtImpl.Rows)
                    for (int i = 2; i < dtImpl.Columns.Count; i++)
                    {
                        note = new Res();
                        note.FirstDegreeId = (int)row[1];
                        note.SecondDegreeId = (int)dataGridViewI.Columns[dtImpl.Columns[i].ColumnName].Tag;
                        note.ResultDegreeId = (int)((row[i] == DBNull.Value) ? dataGridViewI.Columns[dtImpl.Columns[2].ColumnName].Tag : row[i]);
                        m_SelectedLattice.Ress.Add(note);
                    }
            }
        }

        /// <summary>
        /// Only the stresser selected in the combo is written back. Its mappings are replaced by
        /// the rows of m_taStresser, whose two int columns hold from and to OIDs. Deleted rows and
        /// rows with an empty cell are skipped.
        /// </summary>
        private void UpdateMappingsInLattice()
        {
            if (m_SelectedStresser != null)
            {
                m_SelectedStresser.Mappings.Clear();
                Maping m = null;
                foreach (DataRow row in m_taStresser.Rows)
                {
                    // The RowState check must come before the cell reads, because reading the
                    // values of a deleted DataRow throws.
                    if (row.RowState == DataRowState.Deleted || row[0] == DBNull.Value || row[1] == DBNull.Value)
                        continue;
                    m = new Maping();
                    m.FromDegreeId = (int)row[0];
                    m.ToDegreeId = (int)row[1];
                    m_SelectedStresser.Mappings.Add(m);
                }
            }
        }

        private void btnSelfLoadLattice_Click(object sender, EventArgs e)
        {
            openFileDialog.DefaultExt = "*" + LANRERIA.CommonClasses.SharedParams.ResidualExt;
            openFileDialog.InitialDirectory = LANRERIA.CommonClasses.SharedParams.ResidualPath;
            openFileDialog.Filter = string.Format("Residual lattice file(*{0})|*{0}|XML file (*.xml)|*.xml|All files (*.*)|*.*", LANRERIA.CommonClasses.SharedParams.ResidualExt);
            openFileDialog.FileName = "";
            openFileDialog.Title = "Select residual lattice file";
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                LoadLatticeFromFile(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// If the current lattice has unsaved changes, OK discards them and Cancel stops. The
        /// Values tab is selected and a new lattice is requested; the file name is cleared so the
        /// status bar shows no file.
        /// </summary>
        private void btnSelfNewLattice_Click(object sender, EventArgs e)
        {
            if ((m_StateLattice == EditStateEnum.Insert) || (m_StateLattice == EditStateEnum.Updated))
            {
                DialogResult res = MessageBox.Show(this, "Actual residual lattice is not saved\nIf you want save it please Cancel else OK", "Residual lattice editor", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Cancel)
                    return;
            }
            tabControlOrder.SelectedIndex = 0;
            CreateNewLattice();
            m_FileName = string.Empty;
            m_StateLattice = EditStateEnum.Insert;
            UpdateStatusBar();
        }
        #endregion
        #region GUI OnClick Events

        /// <summary>
        /// Copies the editor's state into the lattice before closing with OK. The Detail Show
        /// methods then hand m_SelectedLattice back to the caller.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (m_SelectedLattice != null)
                UpdateWholeLattice();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        private void btnLoadLattice_Click(object sender, EventArgs e)
        {
            LoadLatticeFromFileList();
        }

        private void btnDirRefresh_Click(object sender, EventArgs e)
        {
            RefreshLatticesList();
            UpdateButtonState();
        }

        /// <summary>
        /// Marking the values Updated makes UpdateOrderTable ask whether to regenerate the orders
        /// even if no value was changed.
        /// </summary>
        private void btnRecreateOrd_Click(object sender, EventArgs e)
        {
            m_StateValues = EditStateEnum.Updated;
            UpdateOrderTable();
        }

        private void lbLattices_DoubleClick(object sender, EventArgs e)
        {
            LoadLatticeFromFileList();
        }

        private void btnIdentity_Click(object sender, EventArgs e)
        {
            GenerateStresser(true);
        }

        /// <summary>
        /// Replaces the selected stresser's mappings with a default set from the lattice: identity
        /// when identity is true, globalization otherwise. It asks first only if mappings exist.
        /// The new table becomes m_taStresser, UpdateMappingsInLattice stores it in the stresser,
        /// and SetupStresser then rebuilds the grid from the stored mappings. SetupStresser must
        /// come last, because it reloads the table from those mappings.
        /// </summary>
        private void GenerateStresser(bool identity)
        {
            if ((m_SelectedLattice != null) && (m_SelectedLattice.AssignedTruthValues.ValuesCount == 0))
            {
                MessageBox.Show("There is not defined truth values");
                return;
            }
            DialogResult res = DialogResult.Yes;
            if ((this.bsStresser.DataSource as DataTable).Rows.Count > 0)
                res = MessageBox.Show(this, string.Format("Do you want generate {0} stresser.\nThe current stresser mappings will be deleted", ((!identity) ? "Globalization" : "Identity")), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                // UpdateMappingsInLattice reads the returned table's first two columns as int
                // "from" and "to" OIDs.
                DataTable ta = m_SelectedLattice.GetDefaultStresser(identity);
                if (ta != null)
                    m_taStresser = ta;
                else
                    (this.bsStresser.DataSource as DataTable).Clear();
                UpdateMappingsInLattice();
                m_SelectedStresser.Which = (!identity) ? StresserTypeEnum.Stresser_G : StresserTypeEnum.Stresser_I;
                this.bsStresser.ResetBindings(false);
                grvStresser.Refresh();
                SetupStresser();
            }
        }

        private void btnStresserGlobal_Click(object sender, EventArgs e)
        {
            GenerateStresser(false);
        }

        /// <summary>
        /// Grid edits are stored in the stresser before the lattice checks its mappings. Problems
        /// are listed in EfmErrorDlg.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(this, "Do you want check stresser mappings for errors", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                UpdateMappingsInLattice();
                List<string> errors = m_SelectedLattice.CheckStresserMappings();
                if (errors != null && errors.Count > 0)
                {

                    EfmErrorDlg.ShowErrors(this, "Errors in stresser mappings", errors.ToArray());
                }
                else
                    MessageBox.Show("All stresser mappings are ok.");
            }
        }

        /// <summary>
        /// The grid rows are stored in the previous stresser before it is replaced, so switching
        /// stressers keeps edits. Clearing the selection does not store them.
        /// </summary>
        private void cmbStressers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbStressers.SelectedIndex != -1)
            {
                UpdateMappingsInLattice();
                m_SelectedStresser = cmbStressers.SelectedItem as Stresser;
            }
            else
                m_SelectedStresser = null;
            UpdateTableByStresser();
        }

        private void UpdateTableByStresser()
        {
            SetupStresser();
        }

        /// <summary>
        /// Creates a stresser through the lattice. An empty name becomes "Stresser_" followed by
        /// its SID; for SID 4, that is "Stresser_4". The combo is unbound and bound again so it
        /// lists the new stresser, which is then selected by its SID. The selection change saves
        /// the previous stresser's rows and loads the new one.
        /// </summary>
        private void btnAddStresser_Click(object sender, EventArgs e)
        {
            if (m_ListStresser == null)
                return;
            DialogResult result = MessageBox.Show(this, "Do you want add new stresser", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                string name = string.Empty;
                DialogResult res = EfmEditTextBox.MsgBoxAskForText(this, "Stresser name", "New stresser", ref name);
                if (res == DialogResult.OK)
                {
                    Stresser str = m_SelectedLattice.GetNewStresser();
                    str.Name = name == string.Empty ? string.Format("Stresser_{0}", str.SID) : name;
                    m_ListStresser.Add(str);
                    cmbStressers.DataSource = null;
                    cmbStressers.DataSource = m_ListStresser;
                    cmbStressers.DisplayMember = "Name";
                    cmbStressers.ValueMember = "SID";
                    cmbStressers.SelectedValue = str.SID;
                    UpdateButtonState();

                }
            }
        }

        /// <summary>
        /// Removes the selected stresser from the lattice; if the lattice does not find it, an
        /// error is shown. On success the combo and the mapping table are reset.
        /// </summary>
        private void btnRemoveStresser_Click(object sender, EventArgs e)
        {
            if (cmbStressers.SelectedIndex == -1)
                return;
            if (m_SelectedStresser == null)
                return;
            DialogResult res = MessageBox.Show(this, "Do you want remove selected stresser", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                if (!m_SelectedLattice.RemoveStresser(m_SelectedStresser))
                {
                    MessageBox.Show(this, "Stresser not found", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    cmbStressers.DataSource = null;
                    bsStresser.DataSource = null;
                    this.m_taStresser.Clear();
                    this.m_taStresser.AcceptChanges();
                    bsStresser.DataSource = this.m_taStresser;
                    // Clearing the selected stresser first means that when the rebinding below
                    // fires cmbStressers_SelectedIndexChanged, no grid rows are written into the
                    // removed stresser.
                    m_SelectedStresser = null;
                    cmbStressers.DataSource = m_ListStresser;
                    cmbStressers.DisplayMember = "Name";
                    cmbStressers.ValueMember = "SID";
                    // The first remaining stresser is selected, or none if the list is now empty.
                    if (m_ListStresser.Count > 0)
                        cmbStressers.SelectedIndex = 0;
                    else
                        cmbStressers.SelectedIndex = -1;
                }
                UpdateButtonState();
            }
        }
        #endregion
    }
}
