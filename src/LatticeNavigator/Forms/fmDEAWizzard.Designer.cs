namespace LatticeNavigator.Forms
{
    partial class fmDEAWizzard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmDEAWizzard));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ttptoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnUncheckAll = new System.Windows.Forms.Button();
            this.btnCheckAll = new System.Windows.Forms.Button();
            this.btnFileDefineColumns = new System.Windows.Forms.Button();
            this.btnFileShowData = new System.Windows.Forms.Button();
            this.btnFileColumns = new System.Windows.Forms.Button();
            this.btnFileTestQuery = new System.Windows.Forms.Button();
            this.btnFileGetTables = new System.Windows.Forms.Button();
            this.btnFileOpen = new System.Windows.Forms.Button();
            this.bsSloupce = new System.Windows.Forms.BindingSource(this.components);
            this.daeWizzard = new LatticeNavigator.UserControls.Wizard();
            this.wpaFirst = new LatticeNavigator.UserControls.WizardPage();
            this.grpgroupBox1 = new System.Windows.Forms.GroupBox();
            this.rbMSSQL = new System.Windows.Forms.RadioButton();
            this.rbAcces = new System.Windows.Forms.RadioButton();
            this.rbExcel = new System.Windows.Forms.RadioButton();
            this.rbCSV = new System.Windows.Forms.RadioButton();
            this.wpFinish = new LatticeNavigator.UserControls.WizardPage();
            this.pnlpanel1 = new System.Windows.Forms.Panel();
            this.lbllabel8 = new System.Windows.Forms.Label();
            this.wpData = new LatticeNavigator.UserControls.WizardPage();
            this.lblImported = new System.Windows.Forms.Label();
            this.grTransformData = new System.Windows.Forms.DataGridView();
            this.wpMappings = new LatticeNavigator.UserControls.WizardPage();
            this.lbllabel9 = new System.Windows.Forms.Label();
            this.btnShow100Modified = new System.Windows.Forms.Button();
            this.btnShow100Orginal = new System.Windows.Forms.Button();
            this.btnDeleteCalculated = new System.Windows.Forms.Button();
            this.btnAddCalculated = new System.Windows.Forms.Button();
            this.lbllabel6 = new System.Windows.Forms.Label();
            this.lbllabel7 = new System.Windows.Forms.Label();
            this.pgrpropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.grSloupce = new System.Windows.Forms.DataGridView();
            this.select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Alias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wpSQLParams = new LatticeNavigator.UserControls.WizardPage();
            this.grpgroupBox4 = new System.Windows.Forms.GroupBox();
            this.grpgroupBox5 = new System.Windows.Forms.GroupBox();
            this.btnSQLData = new System.Windows.Forms.Button();
            this.btnSQLShowColumns = new System.Windows.Forms.Button();
            this.btnSQLTestQuery = new System.Windows.Forms.Button();
            this.btnSQLGetTables = new System.Windows.Forms.Button();
            this.rbSQLQuerySrc = new System.Windows.Forms.RadioButton();
            this.rbSQLTableSrc = new System.Windows.Forms.RadioButton();
            this.cmbSQLTables = new System.Windows.Forms.ComboBox();
            this.edSQLQuery = new System.Windows.Forms.TextBox();
            this.cmbSQLDatabase = new System.Windows.Forms.ComboBox();
            this.lbllabel4 = new System.Windows.Forms.Label();
            this.btnSQLGetDB = new System.Windows.Forms.Button();
            this.grpgroupBox3 = new System.Windows.Forms.GroupBox();
            this.rbSQL2005 = new System.Windows.Forms.RadioButton();
            this.rbSQL2000 = new System.Windows.Forms.RadioButton();
            this.grpgroupBox2 = new System.Windows.Forms.GroupBox();
            this.edSQLPassword = new System.Windows.Forms.TextBox();
            this.rbSQLLoginSPPI = new System.Windows.Forms.RadioButton();
            this.rbSQLLoginMixed = new System.Windows.Forms.RadioButton();
            this.lbllabel2 = new System.Windows.Forms.Label();
            this.edSQLUserName = new System.Windows.Forms.TextBox();
            this.lbllabel1 = new System.Windows.Forms.Label();
            this.btnSQLTestConnection = new System.Windows.Forms.Button();
            this.edSQLServer = new System.Windows.Forms.TextBox();
            this.lbllabel3 = new System.Windows.Forms.Label();
            this.wpFileData = new LatticeNavigator.UserControls.WizardPage();
            this.grBoxCSV = new System.Windows.Forms.GroupBox();
            this.chkExcelMixed = new System.Windows.Forms.CheckBox();
            this.laFileColumns = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.edMaxScan = new System.Windows.Forms.NumericUpDown();
            this.cbDateFormat = new System.Windows.Forms.ComboBox();
            this.ckHeader = new System.Windows.Forms.CheckBox();
            this.cbFormat = new System.Windows.Forms.ComboBox();
            this.edDecimalSeparator = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.edOddelovac = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbSada = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbQuery = new System.Windows.Forms.RadioButton();
            this.rbTable = new System.Windows.Forms.RadioButton();
            this.cmbTables = new System.Windows.Forms.ComboBox();
            this.edQuery = new System.Windows.Forms.TextBox();
            this.lbllabel5 = new System.Windows.Forms.Label();
            this.edFileName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.bsSloupce)).BeginInit();
            this.daeWizzard.SuspendLayout();
            this.wpaFirst.SuspendLayout();
            this.grpgroupBox1.SuspendLayout();
            this.wpFinish.SuspendLayout();
            this.pnlpanel1.SuspendLayout();
            this.wpData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grTransformData)).BeginInit();
            this.wpMappings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grSloupce)).BeginInit();
            this.wpSQLParams.SuspendLayout();
            this.grpgroupBox4.SuspendLayout();
            this.grpgroupBox5.SuspendLayout();
            this.grpgroupBox3.SuspendLayout();
            this.grpgroupBox2.SuspendLayout();
            this.wpFileData.SuspendLayout();
            this.grBoxCSV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edMaxScan)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.Title = "Open data file";
            // 
            // btnUncheckAll
            // 
            this.btnUncheckAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUncheckAll.BackgroundImage")));
            this.btnUncheckAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnUncheckAll.Location = new System.Drawing.Point(309, 65);
            this.btnUncheckAll.Name = "btnUncheckAll";
            this.btnUncheckAll.Size = new System.Drawing.Size(22, 22);
            this.btnUncheckAll.TabIndex = 38;
            this.ttptoolTip.SetToolTip(this.btnUncheckAll, "Uncheck all columns");
            this.btnUncheckAll.UseVisualStyleBackColor = true;
            this.btnUncheckAll.Click += new System.EventHandler(this.btnUncheckAll_Click);
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCheckAll.BackgroundImage")));
            this.btnCheckAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCheckAll.ImageKey = "(none)";
            this.btnCheckAll.Location = new System.Drawing.Point(285, 65);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(22, 22);
            this.btnCheckAll.TabIndex = 37;
            this.ttptoolTip.SetToolTip(this.btnCheckAll, "Check all columns");
            this.btnCheckAll.UseVisualStyleBackColor = true;
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            // 
            // btnFileDefineColumns
            // 
            this.btnFileDefineColumns.Location = new System.Drawing.Point(364, 101);
            this.btnFileDefineColumns.Name = "btnFileDefineColumns";
            this.btnFileDefineColumns.Size = new System.Drawing.Size(150, 23);
            this.btnFileDefineColumns.TabIndex = 13;
            this.btnFileDefineColumns.Text = "Define columns";
            this.ttptoolTip.SetToolTip(this.btnFileDefineColumns, "Definition of CSV datasource columns");
            this.btnFileDefineColumns.UseVisualStyleBackColor = true;
            this.btnFileDefineColumns.Click += new System.EventHandler(this.btnFileDefineColumns_Click);
            // 
            // btnFileShowData
            // 
            this.btnFileShowData.Location = new System.Drawing.Point(398, 33);
            this.btnFileShowData.Name = "btnFileShowData";
            this.btnFileShowData.Size = new System.Drawing.Size(94, 23);
            this.btnFileShowData.TabIndex = 13;
            this.btnFileShowData.Text = "Show table data";
            this.ttptoolTip.SetToolTip(this.btnFileShowData, "Show first 100 row of source table");
            this.btnFileShowData.UseVisualStyleBackColor = true;
            this.btnFileShowData.Click += new System.EventHandler(this.btnFileShowData_Click);
            // 
            // btnFileColumns
            // 
            this.btnFileColumns.Location = new System.Drawing.Point(498, 33);
            this.btnFileColumns.Name = "btnFileColumns";
            this.btnFileColumns.Size = new System.Drawing.Size(92, 23);
            this.btnFileColumns.TabIndex = 12;
            this.btnFileColumns.Text = "Show columns";
            this.ttptoolTip.SetToolTip(this.btnFileColumns, "Show columns from selected source (table or query)");
            this.btnFileColumns.UseVisualStyleBackColor = true;
            this.btnFileColumns.Click += new System.EventHandler(this.btnFileColumns_Click);
            // 
            // btnFileTestQuery
            // 
            this.btnFileTestQuery.Location = new System.Drawing.Point(9, 166);
            this.btnFileTestQuery.Name = "btnFileTestQuery";
            this.btnFileTestQuery.Size = new System.Drawing.Size(75, 23);
            this.btnFileTestQuery.TabIndex = 10;
            this.btnFileTestQuery.Text = "Test Query";
            this.ttptoolTip.SetToolTip(this.btnFileTestQuery, "Test query and show first 100 rows of query");
            this.btnFileTestQuery.UseVisualStyleBackColor = true;
            this.btnFileTestQuery.Click += new System.EventHandler(this.btnFileTestQuery_Click);
            // 
            // btnFileGetTables
            // 
            this.btnFileGetTables.Location = new System.Drawing.Point(251, 33);
            this.btnFileGetTables.Name = "btnFileGetTables";
            this.btnFileGetTables.Size = new System.Drawing.Size(75, 23);
            this.btnFileGetTables.TabIndex = 9;
            this.btnFileGetTables.Text = "Get Tables";
            this.ttptoolTip.SetToolTip(this.btnFileGetTables, "Get tables supported by datasource");
            this.btnFileGetTables.UseVisualStyleBackColor = true;
            this.btnFileGetTables.Click += new System.EventHandler(this.btnFileGetTables_Click);
            // 
            // btnFileOpen
            // 
            this.btnFileOpen.Location = new System.Drawing.Point(537, 69);
            this.btnFileOpen.Name = "btnFileOpen";
            this.btnFileOpen.Size = new System.Drawing.Size(75, 23);
            this.btnFileOpen.TabIndex = 0;
            this.btnFileOpen.Text = "Select";
            this.ttptoolTip.SetToolTip(this.btnFileOpen, "Select data source file");
            this.btnFileOpen.UseVisualStyleBackColor = true;
            this.btnFileOpen.Click += new System.EventHandler(this.btnFileOpen_Click);
            // 
            // daeWizzard
            // 
            this.daeWizzard.Controls.Add(this.wpaFirst);
            this.daeWizzard.Controls.Add(this.wpFinish);
            this.daeWizzard.Controls.Add(this.wpData);
            this.daeWizzard.Controls.Add(this.wpMappings);
            this.daeWizzard.Controls.Add(this.wpSQLParams);
            this.daeWizzard.Controls.Add(this.wpFileData);
            this.daeWizzard.HeaderImage = ((System.Drawing.Image)(resources.GetObject("daeWizzard.HeaderImage")));
            this.daeWizzard.Location = new System.Drawing.Point(0, 0);
            this.daeWizzard.Name = "daeWizzard";
            this.daeWizzard.Pages.AddRange(new LatticeNavigator.UserControls.WizardPage[] {
            this.wpaFirst,
            this.wpFileData,
            this.wpSQLParams,
            this.wpMappings,
            this.wpData,
            this.wpFinish});
            this.daeWizzard.ProgressStep = 1;
            this.daeWizzard.ProgressVisible = true;
            this.daeWizzard.Size = new System.Drawing.Size(624, 477);
            this.daeWizzard.TabIndex = 0;
            this.daeWizzard.WelcomeImage = ((System.Drawing.Image)(resources.GetObject("daeWizzard.WelcomeImage")));
            this.daeWizzard.Finish += new System.EventHandler(this.daeWizzard_Finish);
            this.daeWizzard.AfterSwitchPages += new LatticeNavigator.UserControls.Wizard.AfterSwitchPagesEventHandler(this.daeWizzard_AfterSwitchPages);
            this.daeWizzard.BeforeSwitchPages += new LatticeNavigator.UserControls.Wizard.BeforeSwitchPagesEventHandler(this.daeWizzard_BeforeSwitchPages);
            this.daeWizzard.Cancel += new System.ComponentModel.CancelEventHandler(this.daeWizzard_Cancel);
            // 
            // wpaFirst
            // 
            this.wpaFirst.Controls.Add(this.grpgroupBox1);
            this.wpaFirst.Description = "Select the proper format from which do you want need get a data";
            this.wpaFirst.Location = new System.Drawing.Point(0, 0);
            this.wpaFirst.Name = "wpaFirst";
            this.wpaFirst.Size = new System.Drawing.Size(624, 429);
            this.wpaFirst.TabIndex = 10;
            this.wpaFirst.Title = "Choice of data source";
            // 
            // grpgroupBox1
            // 
            this.grpgroupBox1.Controls.Add(this.rbMSSQL);
            this.grpgroupBox1.Controls.Add(this.rbAcces);
            this.grpgroupBox1.Controls.Add(this.rbExcel);
            this.grpgroupBox1.Controls.Add(this.rbCSV);
            this.grpgroupBox1.Location = new System.Drawing.Point(100, 111);
            this.grpgroupBox1.Name = "grpgroupBox1";
            this.grpgroupBox1.Size = new System.Drawing.Size(422, 264);
            this.grpgroupBox1.TabIndex = 0;
            this.grpgroupBox1.TabStop = false;
            this.grpgroupBox1.Text = "Data source";
            // 
            // rbMSSQL
            // 
            this.rbMSSQL.AutoSize = true;
            this.rbMSSQL.Location = new System.Drawing.Point(96, 148);
            this.rbMSSQL.Name = "rbMSSQL";
            this.rbMSSQL.Size = new System.Drawing.Size(179, 17);
            this.rbMSSQL.TabIndex = 3;
            this.rbMSSQL.Text = "MS SQL Server 97, 2000 / 2005";
            this.rbMSSQL.UseVisualStyleBackColor = true;
            // 
            // rbAcces
            // 
            this.rbAcces.AutoSize = true;
            this.rbAcces.Location = new System.Drawing.Point(96, 125);
            this.rbAcces.Name = "rbAcces";
            this.rbAcces.Size = new System.Drawing.Size(131, 17);
            this.rbAcces.TabIndex = 2;
            this.rbAcces.Text = "MS Access file (*.mdb)";
            this.rbAcces.UseVisualStyleBackColor = true;
            // 
            // rbExcel
            // 
            this.rbExcel.AutoSize = true;
            this.rbExcel.Location = new System.Drawing.Point(96, 102);
            this.rbExcel.Name = "rbExcel";
            this.rbExcel.Size = new System.Drawing.Size(114, 17);
            this.rbExcel.TabIndex = 1;
            this.rbExcel.Text = "MS Excel file (*.xls)";
            this.rbExcel.UseVisualStyleBackColor = true;
            // 
            // rbCSV
            // 
            this.rbCSV.AutoSize = true;
            this.rbCSV.Checked = true;
            this.rbCSV.Location = new System.Drawing.Point(96, 79);
            this.rbCSV.Name = "rbCSV";
            this.rbCSV.Size = new System.Drawing.Size(241, 17);
            this.rbCSV.TabIndex = 0;
            this.rbCSV.TabStop = true;
            this.rbCSV.Text = "Text file (*.csv, *.txt) Comma separated values";
            this.rbCSV.UseVisualStyleBackColor = true;
            // 
            // wpFinish
            // 
            this.wpFinish.BackColor = System.Drawing.SystemColors.Control;
            this.wpFinish.Controls.Add(this.pnlpanel1);
            this.wpFinish.ForeColor = System.Drawing.Color.Black;
            this.wpFinish.Location = new System.Drawing.Point(0, 0);
            this.wpFinish.Name = "wpFinish";
            this.wpFinish.Size = new System.Drawing.Size(624, 429);
            this.wpFinish.Style = LatticeNavigator.UserControls.WizardPageStyle.Finish;
            this.wpFinish.TabIndex = 15;
            this.wpFinish.Title = "Finish";
            // 
            // pnlpanel1
            // 
            this.pnlpanel1.BackColor = System.Drawing.Color.Azure;
            this.pnlpanel1.Controls.Add(this.lbllabel8);
            this.pnlpanel1.Location = new System.Drawing.Point(176, 54);
            this.pnlpanel1.Name = "pnlpanel1";
            this.pnlpanel1.Size = new System.Drawing.Size(436, 360);
            this.pnlpanel1.TabIndex = 0;
            // 
            // lbllabel8
            // 
            this.lbllabel8.AutoSize = true;
            this.lbllabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbllabel8.Location = new System.Drawing.Point(18, 30);
            this.lbllabel8.Name = "lbllabel8";
            this.lbllabel8.Size = new System.Drawing.Size(324, 18);
            this.lbllabel8.TabIndex = 0;
            this.lbllabel8.Text = "Create of data connection is sucessfully finished";
            // 
            // wpData
            // 
            this.wpData.Controls.Add(this.lblImported);
            this.wpData.Controls.Add(this.grTransformData);
            this.wpData.Location = new System.Drawing.Point(0, 0);
            this.wpData.Name = "wpData";
            this.wpData.Size = new System.Drawing.Size(428, 208);
            this.wpData.TabIndex = 14;
            this.wpData.Title = "Data after transformation";
            // 
            // lblImported
            // 
            this.lblImported.AutoSize = true;
            this.lblImported.Location = new System.Drawing.Point(14, 411);
            this.lblImported.Name = "lblImported";
            this.lblImported.Size = new System.Drawing.Size(76, 13);
            this.lblImported.TabIndex = 1;
            this.lblImported.Text = "Imported rows:";
            // 
            // grTransformData
            // 
            this.grTransformData.AllowUserToAddRows = false;
            this.grTransformData.AllowUserToDeleteRows = false;
            this.grTransformData.AllowUserToOrderColumns = true;
            this.grTransformData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.NullValue = "(null)";
            this.grTransformData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grTransformData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grTransformData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.NullValue = "(null)";
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grTransformData.DefaultCellStyle = dataGridViewCellStyle3;
            this.grTransformData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grTransformData.Location = new System.Drawing.Point(13, 75);
            this.grTransformData.MultiSelect = false;
            this.grTransformData.Name = "grTransformData";
            this.grTransformData.ReadOnly = true;
            this.grTransformData.RowHeadersWidth = 21;
            this.grTransformData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grTransformData.RowTemplate.DefaultCellStyle.NullValue = "(null)";
            this.grTransformData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grTransformData.ShowCellErrors = false;
            this.grTransformData.ShowCellToolTips = false;
            this.grTransformData.ShowEditingIcon = false;
            this.grTransformData.ShowRowErrors = false;
            this.grTransformData.Size = new System.Drawing.Size(597, 329);
            this.grTransformData.TabIndex = 0;
            // 
            // wpMappings
            // 
            this.wpMappings.Controls.Add(this.lbllabel9);
            this.wpMappings.Controls.Add(this.btnUncheckAll);
            this.wpMappings.Controls.Add(this.btnCheckAll);
            this.wpMappings.Controls.Add(this.btnShow100Modified);
            this.wpMappings.Controls.Add(this.btnShow100Orginal);
            this.wpMappings.Controls.Add(this.btnDeleteCalculated);
            this.wpMappings.Controls.Add(this.btnAddCalculated);
            this.wpMappings.Controls.Add(this.lbllabel6);
            this.wpMappings.Controls.Add(this.lbllabel7);
            this.wpMappings.Controls.Add(this.pgrpropertyGrid);
            this.wpMappings.Controls.Add(this.grSloupce);
            this.wpMappings.Location = new System.Drawing.Point(0, 0);
            this.wpMappings.Name = "wpMappings";
            this.wpMappings.Size = new System.Drawing.Size(428, 208);
            this.wpMappings.TabIndex = 13;
            this.wpMappings.Title = "Columns mapping";
            // 
            // lbllabel9
            // 
            this.lbllabel9.AutoSize = true;
            this.lbllabel9.Location = new System.Drawing.Point(341, 406);
            this.lbllabel9.Name = "lbllabel9";
            this.lbllabel9.Size = new System.Drawing.Size(99, 13);
            this.lbllabel9.TabIndex = 39;
            this.lbllabel9.Text = "Calculated columns";
            // 
            // btnShow100Modified
            // 
            this.btnShow100Modified.Location = new System.Drawing.Point(183, 401);
            this.btnShow100Modified.Name = "btnShow100Modified";
            this.btnShow100Modified.Size = new System.Drawing.Size(149, 23);
            this.btnShow100Modified.TabIndex = 36;
            this.btnShow100Modified.Text = "Show 100 transformed rows";
            this.btnShow100Modified.UseVisualStyleBackColor = true;
            this.btnShow100Modified.Click += new System.EventHandler(this.btnShow100Modified_Click);
            // 
            // btnShow100Orginal
            // 
            this.btnShow100Orginal.Location = new System.Drawing.Point(12, 401);
            this.btnShow100Orginal.Name = "btnShow100Orginal";
            this.btnShow100Orginal.Size = new System.Drawing.Size(134, 23);
            this.btnShow100Orginal.TabIndex = 35;
            this.btnShow100Orginal.Text = "Show 100 orginal rows";
            this.btnShow100Orginal.UseVisualStyleBackColor = true;
            this.btnShow100Orginal.Click += new System.EventHandler(this.btnShow100Orginal_Click);
            // 
            // btnDeleteCalculated
            // 
            this.btnDeleteCalculated.Location = new System.Drawing.Point(527, 401);
            this.btnDeleteCalculated.Name = "btnDeleteCalculated";
            this.btnDeleteCalculated.Size = new System.Drawing.Size(85, 23);
            this.btnDeleteCalculated.TabIndex = 34;
            this.btnDeleteCalculated.Text = "Delete column";
            this.btnDeleteCalculated.UseVisualStyleBackColor = true;
            this.btnDeleteCalculated.Click += new System.EventHandler(this.btnDeleteCalculated_Click);
            // 
            // btnAddCalculated
            // 
            this.btnAddCalculated.Location = new System.Drawing.Point(446, 401);
            this.btnAddCalculated.Name = "btnAddCalculated";
            this.btnAddCalculated.Size = new System.Drawing.Size(75, 23);
            this.btnAddCalculated.TabIndex = 33;
            this.btnAddCalculated.Text = "Add column";
            this.btnAddCalculated.UseVisualStyleBackColor = true;
            this.btnAddCalculated.Click += new System.EventHandler(this.btnAddCalculated_Click);
            // 
            // lbllabel6
            // 
            this.lbllabel6.AutoSize = true;
            this.lbllabel6.Location = new System.Drawing.Point(335, 70);
            this.lbllabel6.Name = "lbllabel6";
            this.lbllabel6.Size = new System.Drawing.Size(96, 13);
            this.lbllabel6.TabIndex = 32;
            this.lbllabel6.Text = "Columns properties";
            // 
            // lbllabel7
            // 
            this.lbllabel7.AutoSize = true;
            this.lbllabel7.Location = new System.Drawing.Point(12, 70);
            this.lbllabel7.Name = "lbllabel7";
            this.lbllabel7.Size = new System.Drawing.Size(47, 13);
            this.lbllabel7.TabIndex = 31;
            this.lbllabel7.Text = "Columns";
            // 
            // pgrpropertyGrid
            // 
            this.pgrpropertyGrid.Location = new System.Drawing.Point(338, 88);
            this.pgrpropertyGrid.Name = "pgrpropertyGrid";
            this.pgrpropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.pgrpropertyGrid.Size = new System.Drawing.Size(274, 307);
            this.pgrpropertyGrid.TabIndex = 30;
            this.pgrpropertyGrid.ToolbarVisible = false;
            // 
            // grSloupce
            // 
            this.grSloupce.AllowUserToAddRows = false;
            this.grSloupce.AllowUserToDeleteRows = false;
            this.grSloupce.AllowUserToResizeRows = false;
            this.grSloupce.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grSloupce.AutoGenerateColumns = false;
            this.grSloupce.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grSloupce.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.select,
            this.ColumnName,
            this.Alias});
            this.grSloupce.DataSource = this.bsSloupce;
            this.grSloupce.Location = new System.Drawing.Point(12, 88);
            this.grSloupce.Name = "grSloupce";
            this.grSloupce.RowHeadersVisible = false;
            this.grSloupce.ShowCellErrors = false;
            this.grSloupce.ShowCellToolTips = false;
            this.grSloupce.ShowEditingIcon = false;
            this.grSloupce.ShowRowErrors = false;
            this.grSloupce.Size = new System.Drawing.Size(124, 86);
            this.grSloupce.TabIndex = 29;
            this.grSloupce.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grSloupce_CellPainting);
            this.grSloupce.SelectionChanged += new System.EventHandler(this.grSloupce_SelectionChanged);
            // 
            // select
            // 
            this.select.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.select.DataPropertyName = "SelectForImport";
            this.select.HeaderText = "Select";
            this.select.Name = "select";
            this.select.Width = 43;
            // 
            // ColumnName
            // 
            this.ColumnName.DataPropertyName = "SourceColumnName";
            this.ColumnName.HeaderText = "Source column name";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            this.ColumnName.Width = 150;
            // 
            // Alias
            // 
            this.Alias.DataPropertyName = "Alias";
            this.Alias.HeaderText = "Alias";
            this.Alias.Name = "Alias";
            // 
            // wpSQLParams
            // 
            this.wpSQLParams.Controls.Add(this.grpgroupBox4);
            this.wpSQLParams.Controls.Add(this.grpgroupBox3);
            this.wpSQLParams.Location = new System.Drawing.Point(0, 0);
            this.wpSQLParams.Name = "wpSQLParams";
            this.wpSQLParams.Size = new System.Drawing.Size(428, 208);
            this.wpSQLParams.TabIndex = 12;
            this.wpSQLParams.Title = "Properties of SQL Server Data Source";
            // 
            // grpgroupBox4
            // 
            this.grpgroupBox4.Controls.Add(this.grpgroupBox5);
            this.grpgroupBox4.Controls.Add(this.cmbSQLDatabase);
            this.grpgroupBox4.Controls.Add(this.lbllabel4);
            this.grpgroupBox4.Controls.Add(this.btnSQLGetDB);
            this.grpgroupBox4.Location = new System.Drawing.Point(12, 193);
            this.grpgroupBox4.Name = "grpgroupBox4";
            this.grpgroupBox4.Size = new System.Drawing.Size(600, 233);
            this.grpgroupBox4.TabIndex = 11;
            this.grpgroupBox4.TabStop = false;
            this.grpgroupBox4.Text = "Data source";
            // 
            // grpgroupBox5
            // 
            this.grpgroupBox5.Controls.Add(this.btnSQLData);
            this.grpgroupBox5.Controls.Add(this.btnSQLShowColumns);
            this.grpgroupBox5.Controls.Add(this.btnSQLTestQuery);
            this.grpgroupBox5.Controls.Add(this.btnSQLGetTables);
            this.grpgroupBox5.Controls.Add(this.rbSQLQuerySrc);
            this.grpgroupBox5.Controls.Add(this.rbSQLTableSrc);
            this.grpgroupBox5.Controls.Add(this.cmbSQLTables);
            this.grpgroupBox5.Controls.Add(this.edSQLQuery);
            this.grpgroupBox5.Location = new System.Drawing.Point(9, 40);
            this.grpgroupBox5.Name = "grpgroupBox5";
            this.grpgroupBox5.Size = new System.Drawing.Size(582, 189);
            this.grpgroupBox5.TabIndex = 11;
            this.grpgroupBox5.TabStop = false;
            this.grpgroupBox5.Text = "Source";
            // 
            // btnSQLData
            // 
            this.btnSQLData.Location = new System.Drawing.Point(372, 35);
            this.btnSQLData.Name = "btnSQLData";
            this.btnSQLData.Size = new System.Drawing.Size(104, 23);
            this.btnSQLData.TabIndex = 12;
            this.btnSQLData.Text = "Show table data";
            this.btnSQLData.UseVisualStyleBackColor = true;
            this.btnSQLData.Click += new System.EventHandler(this.btnSQLData_Click);
            // 
            // btnSQLShowColumns
            // 
            this.btnSQLShowColumns.Location = new System.Drawing.Point(482, 35);
            this.btnSQLShowColumns.Name = "btnSQLShowColumns";
            this.btnSQLShowColumns.Size = new System.Drawing.Size(94, 23);
            this.btnSQLShowColumns.TabIndex = 11;
            this.btnSQLShowColumns.Text = "Show columns";
            this.btnSQLShowColumns.UseVisualStyleBackColor = true;
            this.btnSQLShowColumns.Click += new System.EventHandler(this.btnSQLShowColumns_Click);
            // 
            // btnSQLTestQuery
            // 
            this.btnSQLTestQuery.Location = new System.Drawing.Point(9, 160);
            this.btnSQLTestQuery.Name = "btnSQLTestQuery";
            this.btnSQLTestQuery.Size = new System.Drawing.Size(75, 23);
            this.btnSQLTestQuery.TabIndex = 10;
            this.btnSQLTestQuery.Text = "Test Query";
            this.btnSQLTestQuery.UseVisualStyleBackColor = true;
            this.btnSQLTestQuery.Click += new System.EventHandler(this.btnSQLTestQuery_Click);
            // 
            // btnSQLGetTables
            // 
            this.btnSQLGetTables.Location = new System.Drawing.Point(255, 35);
            this.btnSQLGetTables.Name = "btnSQLGetTables";
            this.btnSQLGetTables.Size = new System.Drawing.Size(68, 23);
            this.btnSQLGetTables.TabIndex = 9;
            this.btnSQLGetTables.Text = "Get Tables";
            this.btnSQLGetTables.UseVisualStyleBackColor = true;
            this.btnSQLGetTables.Click += new System.EventHandler(this.btnSQLGetTables_Click);
            // 
            // rbSQLQuerySrc
            // 
            this.rbSQLQuerySrc.AutoSize = true;
            this.rbSQLQuerySrc.Location = new System.Drawing.Point(8, 62);
            this.rbSQLQuerySrc.Name = "rbSQLQuerySrc";
            this.rbSQLQuerySrc.Size = new System.Drawing.Size(53, 17);
            this.rbSQLQuerySrc.TabIndex = 8;
            this.rbSQLQuerySrc.Text = "Query";
            this.rbSQLQuerySrc.UseVisualStyleBackColor = true;
            this.rbSQLQuerySrc.CheckedChanged += new System.EventHandler(this.rbSQLTableSrc_CheckedChanged);
            // 
            // rbSQLTableSrc
            // 
            this.rbSQLTableSrc.AutoSize = true;
            this.rbSQLTableSrc.Checked = true;
            this.rbSQLTableSrc.Location = new System.Drawing.Point(8, 15);
            this.rbSQLTableSrc.Name = "rbSQLTableSrc";
            this.rbSQLTableSrc.Size = new System.Drawing.Size(52, 17);
            this.rbSQLTableSrc.TabIndex = 7;
            this.rbSQLTableSrc.TabStop = true;
            this.rbSQLTableSrc.Text = "Table";
            this.rbSQLTableSrc.UseVisualStyleBackColor = true;
            this.rbSQLTableSrc.CheckedChanged += new System.EventHandler(this.rbSQLTableSrc_CheckedChanged);
            // 
            // cmbSQLTables
            // 
            this.cmbSQLTables.FormattingEnabled = true;
            this.cmbSQLTables.Location = new System.Drawing.Point(9, 35);
            this.cmbSQLTables.Name = "cmbSQLTables";
            this.cmbSQLTables.Size = new System.Drawing.Size(236, 21);
            this.cmbSQLTables.TabIndex = 6;
            // 
            // edSQLQuery
            // 
            this.edSQLQuery.Location = new System.Drawing.Point(9, 85);
            this.edSQLQuery.Multiline = true;
            this.edSQLQuery.Name = "edSQLQuery";
            this.edSQLQuery.Size = new System.Drawing.Size(567, 71);
            this.edSQLQuery.TabIndex = 5;
            // 
            // cmbSQLDatabase
            // 
            this.cmbSQLDatabase.FormattingEnabled = true;
            this.cmbSQLDatabase.Location = new System.Drawing.Point(93, 13);
            this.cmbSQLDatabase.Name = "cmbSQLDatabase";
            this.cmbSQLDatabase.Size = new System.Drawing.Size(242, 21);
            this.cmbSQLDatabase.TabIndex = 4;
            // 
            // lbllabel4
            // 
            this.lbllabel4.AutoSize = true;
            this.lbllabel4.Location = new System.Drawing.Point(9, 16);
            this.lbllabel4.Name = "lbllabel4";
            this.lbllabel4.Size = new System.Drawing.Size(82, 13);
            this.lbllabel4.TabIndex = 3;
            this.lbllabel4.Text = "Database name";
            // 
            // btnSQLGetDB
            // 
            this.btnSQLGetDB.Location = new System.Drawing.Point(494, 16);
            this.btnSQLGetDB.Name = "btnSQLGetDB";
            this.btnSQLGetDB.Size = new System.Drawing.Size(94, 23);
            this.btnSQLGetDB.TabIndex = 2;
            this.btnSQLGetDB.Text = "Get Databases";
            this.btnSQLGetDB.UseVisualStyleBackColor = true;
            this.btnSQLGetDB.Click += new System.EventHandler(this.btnSQLGetDB_Click);
            // 
            // grpgroupBox3
            // 
            this.grpgroupBox3.Controls.Add(this.rbSQL2005);
            this.grpgroupBox3.Controls.Add(this.rbSQL2000);
            this.grpgroupBox3.Controls.Add(this.grpgroupBox2);
            this.grpgroupBox3.Controls.Add(this.btnSQLTestConnection);
            this.grpgroupBox3.Controls.Add(this.edSQLServer);
            this.grpgroupBox3.Controls.Add(this.lbllabel3);
            this.grpgroupBox3.Location = new System.Drawing.Point(12, 72);
            this.grpgroupBox3.Name = "grpgroupBox3";
            this.grpgroupBox3.Size = new System.Drawing.Size(600, 115);
            this.grpgroupBox3.TabIndex = 10;
            this.grpgroupBox3.TabStop = false;
            this.grpgroupBox3.Text = "Server";
            // 
            // rbSQL2005
            // 
            this.rbSQL2005.AutoSize = true;
            this.rbSQL2005.Location = new System.Drawing.Point(93, 35);
            this.rbSQL2005.Name = "rbSQL2005";
            this.rbSQL2005.Size = new System.Drawing.Size(49, 17);
            this.rbSQL2005.TabIndex = 11;
            this.rbSQL2005.Text = "2005";
            this.rbSQL2005.UseVisualStyleBackColor = true;
            // 
            // rbSQL2000
            // 
            this.rbSQL2000.AutoSize = true;
            this.rbSQL2000.Checked = true;
            this.rbSQL2000.Location = new System.Drawing.Point(12, 35);
            this.rbSQL2000.Name = "rbSQL2000";
            this.rbSQL2000.Size = new System.Drawing.Size(67, 17);
            this.rbSQL2000.TabIndex = 10;
            this.rbSQL2000.TabStop = true;
            this.rbSQL2000.Text = "97, 2000";
            this.rbSQL2000.UseVisualStyleBackColor = true;
            // 
            // grpgroupBox2
            // 
            this.grpgroupBox2.Controls.Add(this.edSQLPassword);
            this.grpgroupBox2.Controls.Add(this.rbSQLLoginSPPI);
            this.grpgroupBox2.Controls.Add(this.rbSQLLoginMixed);
            this.grpgroupBox2.Controls.Add(this.lbllabel2);
            this.grpgroupBox2.Controls.Add(this.edSQLUserName);
            this.grpgroupBox2.Controls.Add(this.lbllabel1);
            this.grpgroupBox2.Location = new System.Drawing.Point(181, 14);
            this.grpgroupBox2.Name = "grpgroupBox2";
            this.grpgroupBox2.Size = new System.Drawing.Size(278, 93);
            this.grpgroupBox2.TabIndex = 8;
            this.grpgroupBox2.TabStop = false;
            this.grpgroupBox2.Text = "Login";
            // 
            // edSQLPassword
            // 
            this.edSQLPassword.Location = new System.Drawing.Point(160, 61);
            this.edSQLPassword.Name = "edSQLPassword";
            this.edSQLPassword.PasswordChar = '*';
            this.edSQLPassword.Size = new System.Drawing.Size(104, 20);
            this.edSQLPassword.TabIndex = 4;
            // 
            // rbSQLLoginSPPI
            // 
            this.rbSQLLoginSPPI.AutoSize = true;
            this.rbSQLLoginSPPI.Checked = true;
            this.rbSQLLoginSPPI.Location = new System.Drawing.Point(17, 21);
            this.rbSQLLoginSPPI.Name = "rbSQLLoginSPPI";
            this.rbSQLLoginSPPI.Size = new System.Drawing.Size(59, 17);
            this.rbSQLLoginSPPI.TabIndex = 0;
            this.rbSQLLoginSPPI.TabStop = true;
            this.rbSQLLoginSPPI.Text = "System";
            this.rbSQLLoginSPPI.UseVisualStyleBackColor = true;
            this.rbSQLLoginSPPI.CheckedChanged += new System.EventHandler(this.rbSQLLoginSPPI_CheckedChanged);
            // 
            // rbSQLLoginMixed
            // 
            this.rbSQLLoginMixed.AutoSize = true;
            this.rbSQLLoginMixed.Location = new System.Drawing.Point(160, 21);
            this.rbSQLLoginMixed.Name = "rbSQLLoginMixed";
            this.rbSQLLoginMixed.Size = new System.Drawing.Size(104, 17);
            this.rbSQLLoginMixed.TabIndex = 1;
            this.rbSQLLoginMixed.Text = "Name/Password";
            this.rbSQLLoginMixed.UseVisualStyleBackColor = true;
            this.rbSQLLoginMixed.CheckedChanged += new System.EventHandler(this.rbSQLLoginSPPI_CheckedChanged);
            // 
            // lbllabel2
            // 
            this.lbllabel2.AutoSize = true;
            this.lbllabel2.Location = new System.Drawing.Point(157, 45);
            this.lbllabel2.Name = "lbllabel2";
            this.lbllabel2.Size = new System.Drawing.Size(53, 13);
            this.lbllabel2.TabIndex = 5;
            this.lbllabel2.Text = "Password";
            // 
            // edSQLUserName
            // 
            this.edSQLUserName.Location = new System.Drawing.Point(17, 61);
            this.edSQLUserName.Name = "edSQLUserName";
            this.edSQLUserName.Size = new System.Drawing.Size(137, 20);
            this.edSQLUserName.TabIndex = 2;
            // 
            // lbllabel1
            // 
            this.lbllabel1.AutoSize = true;
            this.lbllabel1.Location = new System.Drawing.Point(14, 45);
            this.lbllabel1.Name = "lbllabel1";
            this.lbllabel1.Size = new System.Drawing.Size(58, 13);
            this.lbllabel1.TabIndex = 3;
            this.lbllabel1.Text = "User name";
            // 
            // btnSQLTestConnection
            // 
            this.btnSQLTestConnection.Location = new System.Drawing.Point(494, 72);
            this.btnSQLTestConnection.Name = "btnSQLTestConnection";
            this.btnSQLTestConnection.Size = new System.Drawing.Size(94, 23);
            this.btnSQLTestConnection.TabIndex = 9;
            this.btnSQLTestConnection.Text = "Test connection";
            this.btnSQLTestConnection.UseVisualStyleBackColor = true;
            this.btnSQLTestConnection.Click += new System.EventHandler(this.btnSQLTestConnection_Click);
            // 
            // edSQLServer
            // 
            this.edSQLServer.Location = new System.Drawing.Point(9, 75);
            this.edSQLServer.Name = "edSQLServer";
            this.edSQLServer.Size = new System.Drawing.Size(163, 20);
            this.edSQLServer.TabIndex = 6;
            // 
            // lbllabel3
            // 
            this.lbllabel3.AutoSize = true;
            this.lbllabel3.Location = new System.Drawing.Point(9, 58);
            this.lbllabel3.Name = "lbllabel3";
            this.lbllabel3.Size = new System.Drawing.Size(106, 13);
            this.lbllabel3.TabIndex = 7;
            this.lbllabel3.Text = "SQL Server name/IP";
            // 
            // wpFileData
            // 
            this.wpFileData.Controls.Add(this.grBoxCSV);
            this.wpFileData.Controls.Add(this.groupBox1);
            this.wpFileData.Controls.Add(this.lbllabel5);
            this.wpFileData.Controls.Add(this.edFileName);
            this.wpFileData.Controls.Add(this.btnFileOpen);
            this.wpFileData.Description = "Select the proper data source file";
            this.wpFileData.Location = new System.Drawing.Point(0, 0);
            this.wpFileData.Name = "wpFileData";
            this.wpFileData.Size = new System.Drawing.Size(428, 208);
            this.wpFileData.TabIndex = 11;
            this.wpFileData.Title = "Properties of data source file";
            // 
            // grBoxCSV
            // 
            this.grBoxCSV.Controls.Add(this.chkExcelMixed);
            this.grBoxCSV.Controls.Add(this.laFileColumns);
            this.grBoxCSV.Controls.Add(this.btnFileDefineColumns);
            this.grBoxCSV.Controls.Add(this.label1);
            this.grBoxCSV.Controls.Add(this.edMaxScan);
            this.grBoxCSV.Controls.Add(this.cbDateFormat);
            this.grBoxCSV.Controls.Add(this.ckHeader);
            this.grBoxCSV.Controls.Add(this.cbFormat);
            this.grBoxCSV.Controls.Add(this.edDecimalSeparator);
            this.grBoxCSV.Controls.Add(this.label2);
            this.grBoxCSV.Controls.Add(this.label3);
            this.grBoxCSV.Controls.Add(this.label4);
            this.grBoxCSV.Controls.Add(this.edOddelovac);
            this.grBoxCSV.Controls.Add(this.label5);
            this.grBoxCSV.Controls.Add(this.label6);
            this.grBoxCSV.Controls.Add(this.cbSada);
            this.grBoxCSV.Location = new System.Drawing.Point(12, 95);
            this.grBoxCSV.Name = "grBoxCSV";
            this.grBoxCSV.Size = new System.Drawing.Size(600, 133);
            this.grBoxCSV.TabIndex = 16;
            this.grBoxCSV.TabStop = false;
            this.grBoxCSV.Text = "Special properties for data reading";
            // 
            // chkExcelMixed
            // 
            this.chkExcelMixed.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkExcelMixed.Location = new System.Drawing.Point(16, 35);
            this.chkExcelMixed.Name = "chkExcelMixed";
            this.chkExcelMixed.Size = new System.Drawing.Size(229, 18);
            this.chkExcelMixed.TabIndex = 15;
            this.chkExcelMixed.Text = "Intermixed values in columns";
            this.chkExcelMixed.UseVisualStyleBackColor = true;
            // 
            // laFileColumns
            // 
            this.laFileColumns.Location = new System.Drawing.Point(541, 105);
            this.laFileColumns.Name = "laFileColumns";
            this.laFileColumns.Size = new System.Drawing.Size(51, 14);
            this.laFileColumns.TabIndex = 14;
            this.laFileColumns.Text = "(0)";
            this.laFileColumns.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Auto detection of column type";
            // 
            // edMaxScan
            // 
            this.edMaxScan.Location = new System.Drawing.Point(195, 56);
            this.edMaxScan.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.edMaxScan.Name = "edMaxScan";
            this.edMaxScan.Size = new System.Drawing.Size(50, 20);
            this.edMaxScan.TabIndex = 11;
            this.edMaxScan.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // cbDateFormat
            // 
            this.cbDateFormat.DisplayMember = "0";
            this.cbDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateFormat.FormattingEnabled = true;
            this.cbDateFormat.Items.AddRange(new object[] {
            "dd.mm.yy",
            "dd.mm.yyyy",
            "yy.mm.dd",
            "yyyy.mm.dd",
            "mm-dd-yy",
            "mm-dd-yyyy",
            "mm/dd/yy",
            "mm/dd/yyyy"});
            this.cbDateFormat.Location = new System.Drawing.Point(125, 104);
            this.cbDateFormat.Name = "cbDateFormat";
            this.cbDateFormat.Size = new System.Drawing.Size(119, 21);
            this.cbDateFormat.TabIndex = 8;
            // 
            // ckHeader
            // 
            this.ckHeader.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckHeader.Checked = true;
            this.ckHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckHeader.Location = new System.Drawing.Point(16, 14);
            this.ckHeader.Name = "ckHeader";
            this.ckHeader.Size = new System.Drawing.Size(229, 24);
            this.ckHeader.TabIndex = 0;
            this.ckHeader.Text = "First row are names of columns";
            this.ckHeader.UseVisualStyleBackColor = true;
            // 
            // cbFormat
            // 
            this.cbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormat.FormattingEnabled = true;
            this.cbFormat.Items.AddRange(new object[] {
            "CSVDelimited",
            "TabDelimited",
            "Delimited",
            "FixedLength"});
            this.cbFormat.Location = new System.Drawing.Point(125, 79);
            this.cbFormat.Name = "cbFormat";
            this.cbFormat.Size = new System.Drawing.Size(120, 21);
            this.cbFormat.TabIndex = 1;
            this.cbFormat.SelectionChangeCommitted += new System.EventHandler(this.cbFormat_SelectionChangeCommitted);
            // 
            // edDecimalSeparator
            // 
            this.edDecimalSeparator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.edDecimalSeparator.Location = new System.Drawing.Point(574, 61);
            this.edDecimalSeparator.MaxLength = 1;
            this.edDecimalSeparator.Name = "edDecimalSeparator";
            this.edDecimalSeparator.Size = new System.Drawing.Size(16, 20);
            this.edDecimalSeparator.TabIndex = 10;
            this.edDecimalSeparator.Text = ".";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "File format";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(361, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Decimal separator";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(361, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Columns separator";
            // 
            // edOddelovac
            // 
            this.edOddelovac.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.edOddelovac.Location = new System.Drawing.Point(574, 14);
            this.edOddelovac.MaxLength = 1;
            this.edOddelovac.Name = "edOddelovac";
            this.edOddelovac.Size = new System.Drawing.Size(16, 20);
            this.edOddelovac.TabIndex = 4;
            this.edOddelovac.Text = ";";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Date format";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(361, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Charset";
            // 
            // cbSada
            // 
            this.cbSada.DisplayMember = "0";
            this.cbSada.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSada.FormattingEnabled = true;
            this.cbSada.Items.AddRange(new object[] {
            "ANSI",
            "OEM"});
            this.cbSada.Location = new System.Drawing.Point(510, 37);
            this.cbSada.Name = "cbSada";
            this.cbSada.Size = new System.Drawing.Size(80, 21);
            this.cbSada.TabIndex = 6;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnFileShowData);
            this.groupBox1.Controls.Add(this.btnFileColumns);
            this.groupBox1.Controls.Add(this.btnFileTestQuery);
            this.groupBox1.Controls.Add(this.btnFileGetTables);
            this.groupBox1.Controls.Add(this.rbQuery);
            this.groupBox1.Controls.Add(this.rbTable);
            this.groupBox1.Controls.Add(this.cmbTables);
            this.groupBox1.Controls.Add(this.edQuery);
            this.groupBox1.Location = new System.Drawing.Point(12, 232);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 192);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Source";
            // 
            // rbQuery
            // 
            this.rbQuery.AutoSize = true;
            this.rbQuery.Location = new System.Drawing.Point(8, 62);
            this.rbQuery.Name = "rbQuery";
            this.rbQuery.Size = new System.Drawing.Size(53, 17);
            this.rbQuery.TabIndex = 8;
            this.rbQuery.Text = "Query";
            this.rbQuery.UseVisualStyleBackColor = true;
            this.rbQuery.CheckedChanged += new System.EventHandler(this.rbTable_CheckedChanged);
            // 
            // rbTable
            // 
            this.rbTable.AutoSize = true;
            this.rbTable.Checked = true;
            this.rbTable.Location = new System.Drawing.Point(8, 15);
            this.rbTable.Name = "rbTable";
            this.rbTable.Size = new System.Drawing.Size(52, 17);
            this.rbTable.TabIndex = 7;
            this.rbTable.TabStop = true;
            this.rbTable.Text = "Table";
            this.rbTable.UseVisualStyleBackColor = true;
            this.rbTable.CheckedChanged += new System.EventHandler(this.rbTable_CheckedChanged);
            // 
            // cmbTables
            // 
            this.cmbTables.FormattingEnabled = true;
            this.cmbTables.Location = new System.Drawing.Point(9, 35);
            this.cmbTables.Name = "cmbTables";
            this.cmbTables.Size = new System.Drawing.Size(236, 21);
            this.cmbTables.TabIndex = 6;
            // 
            // edQuery
            // 
            this.edQuery.Location = new System.Drawing.Point(9, 82);
            this.edQuery.Multiline = true;
            this.edQuery.Name = "edQuery";
            this.edQuery.Size = new System.Drawing.Size(581, 82);
            this.edQuery.TabIndex = 5;
            // 
            // lbllabel5
            // 
            this.lbllabel5.AutoSize = true;
            this.lbllabel5.Location = new System.Drawing.Point(9, 74);
            this.lbllabel5.Name = "lbllabel5";
            this.lbllabel5.Size = new System.Drawing.Size(75, 13);
            this.lbllabel5.TabIndex = 2;
            this.lbllabel5.Text = "Data file name";
            // 
            // edFileName
            // 
            this.edFileName.BackColor = System.Drawing.SystemColors.Window;
            this.edFileName.Location = new System.Drawing.Point(87, 70);
            this.edFileName.Name = "edFileName";
            this.edFileName.ReadOnly = true;
            this.edFileName.Size = new System.Drawing.Size(446, 20);
            this.edFileName.TabIndex = 1;
            // 
            // fmDEAWizzard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 477);
            this.ControlBox = false;
            this.Controls.Add(this.daeWizzard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "fmDEAWizzard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wizzard of data pump";
            this.Shown += new System.EventHandler(this.fmDEAWizzard_Shown);
            this.Load += new System.EventHandler(this.fmDEAWizzard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bsSloupce)).EndInit();
            this.daeWizzard.ResumeLayout(false);
            this.wpaFirst.ResumeLayout(false);
            this.grpgroupBox1.ResumeLayout(false);
            this.grpgroupBox1.PerformLayout();
            this.wpFinish.ResumeLayout(false);
            this.pnlpanel1.ResumeLayout(false);
            this.pnlpanel1.PerformLayout();
            this.wpData.ResumeLayout(false);
            this.wpData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grTransformData)).EndInit();
            this.wpMappings.ResumeLayout(false);
            this.wpMappings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grSloupce)).EndInit();
            this.wpSQLParams.ResumeLayout(false);
            this.grpgroupBox4.ResumeLayout(false);
            this.grpgroupBox4.PerformLayout();
            this.grpgroupBox5.ResumeLayout(false);
            this.grpgroupBox5.PerformLayout();
            this.grpgroupBox3.ResumeLayout(false);
            this.grpgroupBox3.PerformLayout();
            this.grpgroupBox2.ResumeLayout(false);
            this.grpgroupBox2.PerformLayout();
            this.wpFileData.ResumeLayout(false);
            this.wpFileData.PerformLayout();
            this.grBoxCSV.ResumeLayout(false);
            this.grBoxCSV.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edMaxScan)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private UserControls.Wizard daeWizzard;
        private UserControls.WizardPage wpaFirst;
        private UserControls.WizardPage wpFileData;
        private UserControls.WizardPage wpSQLParams;
        private UserControls.WizardPage wpMappings;
        private UserControls.WizardPage wpData;

        private System.Windows.Forms.GroupBox grpgroupBox1;
        private System.Windows.Forms.RadioButton rbCSV;
        private System.Windows.Forms.RadioButton rbSQLLoginMixed;
        private System.Windows.Forms.RadioButton rbSQLLoginSPPI;
        private System.Windows.Forms.Label lbllabel2;
        private System.Windows.Forms.TextBox edSQLPassword;
        private System.Windows.Forms.Label lbllabel1;
        private System.Windows.Forms.TextBox edSQLUserName;
        private System.Windows.Forms.GroupBox grpgroupBox2;
        private System.Windows.Forms.Label lbllabel3;
        private System.Windows.Forms.TextBox edSQLServer;
        private System.Windows.Forms.GroupBox grpgroupBox3;
        private System.Windows.Forms.Button btnSQLTestConnection;
        private System.Windows.Forms.GroupBox grpgroupBox4;
        private System.Windows.Forms.Label lbllabel4;
        private System.Windows.Forms.Button btnSQLGetDB;
        private System.Windows.Forms.TextBox edSQLQuery;
        private System.Windows.Forms.ComboBox cmbSQLDatabase;
        private System.Windows.Forms.Button btnSQLGetTables;
        private System.Windows.Forms.RadioButton rbSQLQuerySrc;
        private System.Windows.Forms.RadioButton rbSQLTableSrc;
        private System.Windows.Forms.ComboBox cmbSQLTables;
        private System.Windows.Forms.GroupBox grpgroupBox5;
        private System.Windows.Forms.Button btnSQLTestQuery;
        private System.Windows.Forms.RadioButton rbMSSQL;
        private System.Windows.Forms.RadioButton rbAcces;
        private System.Windows.Forms.RadioButton rbExcel;
        private System.Windows.Forms.Label lbllabel5;
        private System.Windows.Forms.TextBox edFileName;
        private System.Windows.Forms.Button btnFileOpen;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnFileTestQuery;
        private System.Windows.Forms.Button btnFileGetTables;
        private System.Windows.Forms.RadioButton rbQuery;
        private System.Windows.Forms.RadioButton rbTable;
        private System.Windows.Forms.ComboBox cmbTables;
        private System.Windows.Forms.TextBox edQuery;
        private System.Windows.Forms.Button btnSQLShowColumns;
        private System.Windows.Forms.Button btnFileColumns;
        private System.Windows.Forms.GroupBox grBoxCSV;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown edMaxScan;
        private System.Windows.Forms.ComboBox cbDateFormat;
        private System.Windows.Forms.CheckBox ckHeader;
        private System.Windows.Forms.ComboBox cbFormat;
        private System.Windows.Forms.TextBox edDecimalSeparator;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox edOddelovac;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbSada;
        private System.Windows.Forms.Label laFileColumns;
        private System.Windows.Forms.Button btnFileDefineColumns;
        private System.Windows.Forms.Label lbllabel6;
        private System.Windows.Forms.Label lbllabel7;
        private System.Windows.Forms.PropertyGrid pgrpropertyGrid;
        private System.Windows.Forms.DataGridView grSloupce;
        private System.Windows.Forms.Button btnDeleteCalculated;
        private System.Windows.Forms.Button btnAddCalculated;
        private System.Windows.Forms.Button btnShow100Orginal;
        private System.Windows.Forms.Button btnShow100Modified;
        private System.Windows.Forms.DataGridViewCheckBoxColumn select;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Alias;
        private System.Windows.Forms.DataGridView grTransformData;
        private UserControls.WizardPage wpFinish;
        private System.Windows.Forms.CheckBox chkExcelMixed;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button btnFileShowData;
        private System.Windows.Forms.ToolTip ttptoolTip;
        private System.Windows.Forms.BindingSource bsSloupce;
        private System.Windows.Forms.Panel pnlpanel1;
        private System.Windows.Forms.Label lbllabel8;
        private System.Windows.Forms.Button btnSQLData;
        private System.Windows.Forms.RadioButton rbSQL2005;
        private System.Windows.Forms.RadioButton rbSQL2000;
        private System.Windows.Forms.Label lbllabel9;
        private System.Windows.Forms.Button btnUncheckAll;
        private System.Windows.Forms.Button btnCheckAll;
        private System.Windows.Forms.Label lblImported;
    }
}
