/*
 * Runs a modal multi-page wizard that builds a bivalent or fuzzy Scale for a value type and
 * returns it from one of three static factory methods, or null when the dialog is closed before
 * Finish. The first page collects the name, value type, scale type, limits H1 to H4 and the
 * attribute kinds chosen by chkFuzzy1 to chkFuzzy3. Next validates that page with
 * CheckScaleValues, stores the limits with UpdateMinMaxValues and generates values through
 * FillUserValues or CreateIntervalsFuzzy. The following pages let the user edit lstScaleValues,
 * replace m_lbAtributes with the output of GenerujAtributy, and regenerate relations in
 * FillRelations for display in tvRelations. Finish turns the list box values, m_lbAtributes and
 * their ScRelation objects into scale objects in GenerateScale, with m_Stav and the m_Gen lists
 * carrying state between pages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LANRERIA.MVAController.Scale;
using LANRERIA.TruthValues;
using ScaleClass = LANRERIA.MVAController.Scale.Scale;

namespace LANRERIA.ScaleEditor
{
    /// <summary>
    /// Callers do not create this form directly. They use the static CreateMultiValuesAtribute and
    /// CreateScaleForMVAWizzard methods, which configure a new instance, show it modally and return
    /// m_Scale only when ShowDialog reports OK. m_Scale is set only when GenerateScale runs on
    /// Finish.
    /// </summary>
    public class EfmMVAWizard : System.Windows.Forms.Form
    {
        #region Windows Forms Designer

        private System.Windows.Forms.Panel paDown;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel paMain;
        private System.Windows.Forms.Panel paStep1;
        private System.Windows.Forms.RadioButton rbMVABivalent;
        private System.Windows.Forms.Panel paStepValues;
        private System.Windows.Forms.Panel paStepAtributes;
        private System.Windows.Forms.GroupBox grpgroupBox1;
        private System.Windows.Forms.RadioButton rbFuzzy;
        private System.Windows.Forms.PictureBox picFuzzy1;
        private System.Windows.Forms.PictureBox picFuzzy2;
        private System.Windows.Forms.PictureBox picFuzzy3;
        private System.Windows.Forms.ComboBox cmbDataTypScale;
        private System.Windows.Forms.Label lbllabel2;
        private System.Windows.Forms.TextBox edNazevScale;
        private System.Windows.Forms.Label lbllabel1;
        private System.Windows.Forms.Label lblFuzzy;
        private System.Windows.Forms.GroupBox grpgroupBox2;
        private System.Windows.Forms.TextBox edNazevAtributu;
        private System.Windows.Forms.Label lbllabel5;
        private System.Windows.Forms.Button btnDeleteAtribut;
        private System.Windows.Forms.Button btnAddAtribut;
        private System.Windows.Forms.GroupBox grpgroupBox3;
        private System.Windows.Forms.ListBox lstScaleValues;
        private System.Windows.Forms.Button btnAddValue;
        private System.Windows.Forms.Button btnDeleteValue;
        private System.Windows.Forms.RadioButton rbInterval;
        private System.Windows.Forms.RadioButton rbValue;
        private System.Windows.Forms.Panel paHeader;
        private System.Windows.Forms.Panel pnlpanel1;
        private System.Windows.Forms.Label lblNameScale;
        private System.Windows.Forms.Label lbllabel6;
        private System.Windows.Forms.PictureBox picCreatedScale;
        private System.Windows.Forms.Panel paRelations;
        private System.Windows.Forms.Label lblHodnotaDo;
        private System.Windows.Forms.Label lblHodnotaOd;
        private System.Windows.Forms.TextBox edDo;
        private System.Windows.Forms.TextBox edOd;
        private System.Windows.Forms.CheckBox chkBoolValue;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.ListBox lbAtributy;
        private System.Windows.Forms.TreeView tvRelations;
        private System.Windows.Forms.ListBox lbRelationAtributes;
        private System.Windows.Forms.Button btnRelationAdd;
        private System.Windows.Forms.Button btnRelationDel;
        private System.Windows.Forms.Label lbllabel7;
        private System.Windows.Forms.Label lbllabel4;
        private System.Windows.Forms.GroupBox grpgroupBox4;
        private System.Windows.Forms.GroupBox gbFuzzy;
        private System.Windows.Forms.Label lblTruthValues;
        private System.Windows.Forms.ComboBox cmbFuzzyValues;
        private System.Windows.Forms.Label lbllabel11;
        private System.Windows.Forms.Label lbllabel10;
        private System.Windows.Forms.Label lbllabel9;
        private System.Windows.Forms.Label lbllabel8;
        private System.Windows.Forms.TextBox edH2;
        private System.Windows.Forms.TextBox edH1;
        private System.Windows.Forms.TextBox edH3;
        private System.Windows.Forms.TextBox edH4;
        private System.Windows.Forms.ComboBox cmbRelationTV;
        private System.Windows.Forms.Label lblRelationTV;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox edMaxValue;
        private System.Windows.Forms.TextBox edMinValue;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkFuzzy3;
        private System.Windows.Forms.CheckBox chkFuzzy2;
        private System.Windows.Forms.CheckBox chkFuzzy1;
        private System.Windows.Forms.Button btnFillValues;
        private System.Windows.Forms.Label lblValues;
        private System.Windows.Forms.ComboBox cmbValues;
        private System.Windows.Forms.PictureBox picCreatedScale3;
        private System.Windows.Forms.PictureBox picCreatedScale2;
        private System.Windows.Forms.Panel paStep2;
        private System.Windows.Forms.Label lblScaleType;
        private System.Windows.Forms.ComboBox cmbScaleType;
        private System.Windows.Forms.CheckBox chkH1Boolean;
        private System.Windows.Forms.Button btnAddSelect;
        private System.Windows.Forms.TextBox edAtr3;
        private System.Windows.Forms.TextBox edAtr2;
        private System.Windows.Forms.TextBox edAtr1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblNazvyAtribut;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox edFuzzyCount;

        #endregion

        public LANRERIA.TruthValues.TruthValuesController m_TVController = null;
        /// <summary>
        /// Value type name. A non-empty value disables the value type combo in InitAfterStart, and
        /// GenerateScale overwrites it with the item selected in that combo.
        /// </summary>
        private string m_Typ = "";
        /// <summary>
        /// Current wizard page. GotoNextState and btnPrev_Click switch on it, and each
        /// Setup...State method sets it to the page it shows, so the page and this field change
        /// together.
        /// </summary>
        private fmStateEnum m_Stav = fmStateEnum.Start;
        /// <summary>
        /// Truth values for a fuzzy scale. Its TruthValues count fixes how many intervals
        /// CreateIntervalsFuzzy generates, and FillRelations indexes into it by position. A fuzzy
        /// scale cannot pass CheckScaleValues while this is null.
        /// </summary>
        private TruthValuesGroup m_TVGroup = null;
        /// <summary>
        /// Editor or assign mode. InitAfterStart enables the other bivalent/fuzzy radio button only
        /// in editor mode. The field defaults to scaleEditorEnum, the first enum member, which is
        /// the mode the short factory overload gets.
        /// </summary>
        private fmActivateEnum m_ScaleActivate;
        /// <summary>
        /// Runtime combo laid over a relation node in tvRelations to change that relation's truth
        /// value. It is separate from the designer combo cmbRelationTV, which supplies truth values
        /// for new relations.
        /// </summary>
        private ComboBox m_CmbRelationTV = null;
        /// <summary>
        /// Limits used as the open ends of generated intervals; null makes CreateIntervalsFuzzy
        /// fall back to the type's MinValue or MaxValue. The factories set them, InitAfterStart
        /// shows them in edMinValue and edMaxValue, and UpdateMinMaxValues rewrites them from those
        /// boxes.
        /// </summary>
        private object m_MinValue = null;
        private object m_MaxValue = null;
        /// <summary>
        /// Distinct input values supplied by the caller. When null, the controls that copy them
        /// into the values list are hidden. For a bivalent Nominal scale, each one becomes a value
        /// with its own attribute.
        /// </summary>
        private ArrayList m_ValuesList = null;
        /// <summary>
        /// True while a factory configures the form, so TypeMVAChanged and ZmenaTextuTypuMVA ignore
        /// the control changes that InitAfterStart makes.
        /// </summary>
        private bool m_Init = false;
        /// <summary>
        /// Field name used only to build the default scale name in InitAfterStart.
        /// </summary>
        private string m_FieldName = "";
        Scale m_Scale = null;
        /// <summary>
        /// Images for the three attribute kinds. They are swapped into picFuzzy1 to picFuzzy3 and
        /// into the header pictures, depending on whether the scale is bivalent or fuzzy.
        /// </summary>
        private Image imgFuzzy1 = null;
        private Image imgFuzzy2 = null;
        private Image imgFuzzy3 = null;
        private Image imgBivalent1 = null;
        private Image imgBivalent2 = null;
        private Image imgBivalent3 = null;
        /// <summary>
        /// Next ID for a new ScAtribute. It is incremented on every creation and never reset, so
        /// IDs keep growing when the attribute page is regenerated after going back and forward.
        /// </summary>
        private int m_AtrID = 1;

        /// <summary>
        /// Whether the scale starts as fuzzy. It is read through ?? false, so null behaves as
        /// bivalent.
        /// </summary>
        private bool? m_Fuzzy;
        /// <summary>
        /// Overlay text box for renaming an attribute in place in lbAtributy. It is created in
        /// EfmMVAWizard_Load and positioned by CreateEditBox.
        /// </summary>
        private TextBox m_EditBox;
        List<ScAtribute> m_GenAtributes;
        /// <summary>
        /// m_lbAtributes is the attribute list bound to lbAtributy and the only source of
        /// attributes in GenerateScale. m_GenAtributes is only cleared by GenerujAtributy.
        /// </summary>
        List<ScAtribute> m_lbAtributes;
        /// <summary>
        /// Holds the values FillUserValues creates for a non-Nominal bivalent scale, so
        /// btnDeleteValue can drop a deleted value from it too.
        /// </summary>
        List<ScValue> m_GenValues;
        /// <summary>
        /// Values generated for each attribute kind: ASC goes with chkFuzzy2, DESC with chkFuzzy1
        /// and the three AVG lists with chkFuzzy3. FillRelations walks each list in order and takes
        /// truth values by position, so the order in which the generators add values determines
        /// which truth value each gets.
        /// </summary>
        List<ScValue> m_GenAsc;
        List<ScValue> m_GenDesc;
        List<ScValue> m_GenAVGUp;
        List<ScValue> m_GenAVGMiddle;
        List<ScValue> m_GenAVGDown;

        /// <summary>
        /// Re-entrancy guard for LBEditBox_LostFocus, because hiding the edit box and focusing the
        /// list box raise LostFocus again while the first call is still running.
        /// </summary>
        private bool m_exit = false;

        /// <summary>
        /// Creates the controls and empty lists, then fills the scale type combo with every
        /// EnumScaleType value and preselects User. Setting DataSource and SelectedIndex raises
        /// cmbScaleType_SelectedIndexChanged; for User on a bivalent scale, that handler leaves the
        /// three kind check boxes enabled.
        /// </summary>
        public EfmMVAWizard()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_GenAtributes = new List<ScAtribute>();
            m_lbAtributes = new List<ScAtribute>();
            m_GenValues= new List<ScValue>();
            m_GenAsc = new List<ScValue>();
            m_GenDesc = new List<ScValue>();
            m_GenAVGUp = new List<ScValue>();
            m_GenAVGMiddle = new List<ScValue>();
            m_GenAVGDown = new List<ScValue>();
            
            cmbScaleType.DataSource = Enum.GetValues(typeof(EnumScaleType));
            int i = cmbScaleType.FindString(EnumScaleType.User.ToString());
            cmbScaleType.SelectedIndex = i;

            // The six images are loaded from resources once, here. EfmMVAWizard_Load and the setup
            // methods only assign them to picture boxes.
            imgBivalent1 = LANRERIA.ScaleEditor.Properties.Resources.BivalentAtrib1;
            imgBivalent2 = LANRERIA.ScaleEditor.Properties.Resources.BivalentAtrib2;
            imgBivalent3 = LANRERIA.ScaleEditor.Properties.Resources.BivalentAtrib3;

            imgFuzzy1 = LANRERIA.ScaleEditor.Properties.Resources.FuzzyAtrib1;
            imgFuzzy2 = LANRERIA.ScaleEditor.Properties.Resources.FuzzyAtrib2;
            imgFuzzy3 = LANRERIA.ScaleEditor.Properties.Resources.FuzzyAtrib3;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is released only on an explicit dispose; the base class is
            // disposed in both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.paDown = new System.Windows.Forms.Panel();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.paMain = new System.Windows.Forms.Panel();
            this.paStep1 = new System.Windows.Forms.Panel();
            this.grpgroupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblScaleType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbScaleType = new System.Windows.Forms.ComboBox();
            this.edMaxValue = new System.Windows.Forms.TextBox();
            this.edMinValue = new System.Windows.Forms.TextBox();
            this.gbFuzzy = new System.Windows.Forms.GroupBox();
            this.edFuzzyCount = new System.Windows.Forms.TextBox();
            this.cmbFuzzyValues = new System.Windows.Forms.ComboBox();
            this.lblTruthValues = new System.Windows.Forms.Label();
            this.lblFuzzy = new System.Windows.Forms.Label();
            this.grpgroupBox4 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblNazvyAtribut = new System.Windows.Forms.Label();
            this.edAtr3 = new System.Windows.Forms.TextBox();
            this.edAtr2 = new System.Windows.Forms.TextBox();
            this.edAtr1 = new System.Windows.Forms.TextBox();
            this.edH1 = new System.Windows.Forms.TextBox();
            this.chkH1Boolean = new System.Windows.Forms.CheckBox();
            this.chkFuzzy3 = new System.Windows.Forms.CheckBox();
            this.chkFuzzy2 = new System.Windows.Forms.CheckBox();
            this.chkFuzzy1 = new System.Windows.Forms.CheckBox();
            this.edH4 = new System.Windows.Forms.TextBox();
            this.edH3 = new System.Windows.Forms.TextBox();
            this.lbllabel11 = new System.Windows.Forms.Label();
            this.edH2 = new System.Windows.Forms.TextBox();
            this.lbllabel10 = new System.Windows.Forms.Label();
            this.picFuzzy1 = new System.Windows.Forms.PictureBox();
            this.lbllabel9 = new System.Windows.Forms.Label();
            this.picFuzzy2 = new System.Windows.Forms.PictureBox();
            this.lbllabel8 = new System.Windows.Forms.Label();
            this.picFuzzy3 = new System.Windows.Forms.PictureBox();
            this.cmbDataTypScale = new System.Windows.Forms.ComboBox();
            this.lbllabel2 = new System.Windows.Forms.Label();
            this.rbMVABivalent = new System.Windows.Forms.RadioButton();
            this.edNazevScale = new System.Windows.Forms.TextBox();
            this.lbllabel1 = new System.Windows.Forms.Label();
            this.rbFuzzy = new System.Windows.Forms.RadioButton();
            this.paStep2 = new System.Windows.Forms.Panel();
            this.paStepAtributes = new System.Windows.Forms.Panel();
            this.grpgroupBox2 = new System.Windows.Forms.GroupBox();
            this.lbAtributy = new System.Windows.Forms.ListBox();
            this.edNazevAtributu = new System.Windows.Forms.TextBox();
            this.lbllabel5 = new System.Windows.Forms.Label();
            this.btnDeleteAtribut = new System.Windows.Forms.Button();
            this.btnAddAtribut = new System.Windows.Forms.Button();
            this.paStepValues = new System.Windows.Forms.Panel();
            this.grpgroupBox3 = new System.Windows.Forms.GroupBox();
            this.btnAddSelect = new System.Windows.Forms.Button();
            this.btnFillValues = new System.Windows.Forms.Button();
            this.lblValues = new System.Windows.Forms.Label();
            this.cmbValues = new System.Windows.Forms.ComboBox();
            this.lblHodnotaDo = new System.Windows.Forms.Label();
            this.lblHodnotaOd = new System.Windows.Forms.Label();
            this.edDo = new System.Windows.Forms.TextBox();
            this.edOd = new System.Windows.Forms.TextBox();
            this.rbInterval = new System.Windows.Forms.RadioButton();
            this.rbValue = new System.Windows.Forms.RadioButton();
            this.btnAddValue = new System.Windows.Forms.Button();
            this.btnDeleteValue = new System.Windows.Forms.Button();
            this.lstScaleValues = new System.Windows.Forms.ListBox();
            this.chkBoolValue = new System.Windows.Forms.CheckBox();
            this.pnlpanel1 = new System.Windows.Forms.Panel();
            this.paHeader = new System.Windows.Forms.Panel();
            this.picCreatedScale3 = new System.Windows.Forms.PictureBox();
            this.picCreatedScale2 = new System.Windows.Forms.PictureBox();
            this.lblNameScale = new System.Windows.Forms.Label();
            this.lbllabel6 = new System.Windows.Forms.Label();
            this.picCreatedScale = new System.Windows.Forms.PictureBox();
            this.paRelations = new System.Windows.Forms.Panel();
            this.lblRelationTV = new System.Windows.Forms.Label();
            this.cmbRelationTV = new System.Windows.Forms.ComboBox();
            this.lbllabel7 = new System.Windows.Forms.Label();
            this.lbllabel4 = new System.Windows.Forms.Label();
            this.btnRelationAdd = new System.Windows.Forms.Button();
            this.btnRelationDel = new System.Windows.Forms.Button();
            this.tvRelations = new System.Windows.Forms.TreeView();
            this.lbRelationAtributes = new System.Windows.Forms.ListBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.paDown.SuspendLayout();
            this.paMain.SuspendLayout();
            this.paStep1.SuspendLayout();
            this.grpgroupBox1.SuspendLayout();
            this.gbFuzzy.SuspendLayout();
            this.grpgroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFuzzy1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFuzzy2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFuzzy3)).BeginInit();
            this.paStep2.SuspendLayout();
            this.paStepAtributes.SuspendLayout();
            this.grpgroupBox2.SuspendLayout();
            this.paStepValues.SuspendLayout();
            this.grpgroupBox3.SuspendLayout();
            this.paHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCreatedScale3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCreatedScale2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCreatedScale)).BeginInit();
            this.paRelations.SuspendLayout();
            this.SuspendLayout();
            // 
            // paDown
            // 
            this.paDown.Controls.Add(this.btnPrev);
            this.paDown.Controls.Add(this.btnNext);
            this.paDown.Controls.Add(this.btnCancel);
            this.paDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paDown.Location = new System.Drawing.Point(0, 432);
            this.paDown.Name = "paDown";
            this.paDown.Size = new System.Drawing.Size(468, 45);
            this.paDown.TabIndex = 0;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(221, 13);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(75, 23);
            this.btnPrev.TabIndex = 2;
            this.btnPrev.Text = "Previous";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(302, 13);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(381, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // paMain
            // 
            this.paMain.Controls.Add(this.paStep1);
            this.paMain.Controls.Add(this.paStep2);
            this.paMain.Controls.Add(this.paRelations);
            this.paMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paMain.Location = new System.Drawing.Point(0, 0);
            this.paMain.Name = "paMain";
            this.paMain.Size = new System.Drawing.Size(468, 432);
            this.paMain.TabIndex = 1;
            // 
            // paStep1
            // 
            this.paStep1.Controls.Add(this.grpgroupBox1);
            this.paStep1.Location = new System.Drawing.Point(0, 0);
            this.paStep1.Name = "paStep1";
            this.paStep1.Size = new System.Drawing.Size(466, 430);
            this.paStep1.TabIndex = 0;
            // 
            // grpgroupBox1
            // 
            this.grpgroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpgroupBox1.Controls.Add(this.panel1);
            this.grpgroupBox1.Controls.Add(this.label4);
            this.grpgroupBox1.Controls.Add(this.label3);
            this.grpgroupBox1.Controls.Add(this.lblScaleType);
            this.grpgroupBox1.Controls.Add(this.label1);
            this.grpgroupBox1.Controls.Add(this.cmbScaleType);
            this.grpgroupBox1.Controls.Add(this.edMaxValue);
            this.grpgroupBox1.Controls.Add(this.edMinValue);
            this.grpgroupBox1.Controls.Add(this.gbFuzzy);
            this.grpgroupBox1.Controls.Add(this.grpgroupBox4);
            this.grpgroupBox1.Controls.Add(this.cmbDataTypScale);
            this.grpgroupBox1.Controls.Add(this.lbllabel2);
            this.grpgroupBox1.Controls.Add(this.rbMVABivalent);
            this.grpgroupBox1.Controls.Add(this.edNazevScale);
            this.grpgroupBox1.Controls.Add(this.lbllabel1);
            this.grpgroupBox1.Controls.Add(this.rbFuzzy);
            this.grpgroupBox1.Location = new System.Drawing.Point(4, 12);
            this.grpgroupBox1.Name = "grpgroupBox1";
            this.grpgroupBox1.Size = new System.Drawing.Size(459, 414);
            this.grpgroupBox1.TabIndex = 2;
            this.grpgroupBox1.TabStop = false;
            this.grpgroupBox1.Text = "Scale";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(10, 78);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(443, 4);
            this.panel1.TabIndex = 31;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(17, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 14);
            this.label4.TabIndex = 23;
            this.label4.Text = "Input value";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0))))); 
            this.label3.Location = new System.Drawing.Point(290, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 14);
            this.label3.TabIndex = 22;
            this.label3.Text = "Maximum";
            // 
            // lblScaleType
            // 
            this.lblScaleType.AutoSize = true;
            this.lblScaleType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblScaleType.Location = new System.Drawing.Point(286, 92);
            this.lblScaleType.Name = "lblScaleType";
            this.lblScaleType.Size = new System.Drawing.Size(63, 14);
            this.lblScaleType.TabIndex = 30;
            this.lblScaleType.Text = "Scale type";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0))))); 
            this.label1.Location = new System.Drawing.Point(114, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 14);
            this.label1.TabIndex = 21;
            this.label1.Text = "Minimum";
            // 
            // cmbScaleType
            // 
            this.cmbScaleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScaleType.FormattingEnabled = true;
            this.cmbScaleType.Location = new System.Drawing.Point(352, 88);
            this.cmbScaleType.Name = "cmbScaleType";
            this.cmbScaleType.Size = new System.Drawing.Size(100, 21);
            this.cmbScaleType.TabIndex = 29;
            this.cmbScaleType.SelectedIndexChanged += new System.EventHandler(this.cmbScaleType_SelectedIndexChanged);
            // 
            // edMaxValue
            // 
            this.edMaxValue.Location = new System.Drawing.Point(351, 51);
            this.edMaxValue.Name = "edMaxValue";
            this.edMaxValue.Size = new System.Drawing.Size(100, 20);
            this.edMaxValue.TabIndex = 20;
            // 
            // edMinValue
            // 
            this.edMinValue.Location = new System.Drawing.Point(174, 51);
            this.edMinValue.Name = "edMinValue";
            this.edMinValue.Size = new System.Drawing.Size(100, 20);
            this.edMinValue.TabIndex = 19;
            // 
            // gbFuzzy
            // 
            this.gbFuzzy.Controls.Add(this.edFuzzyCount);
            this.gbFuzzy.Controls.Add(this.cmbFuzzyValues);
            this.gbFuzzy.Controls.Add(this.lblTruthValues);
            this.gbFuzzy.Controls.Add(this.lblFuzzy);
            this.gbFuzzy.Location = new System.Drawing.Point(11, 342);
            this.gbFuzzy.Name = "gbFuzzy";
            this.gbFuzzy.Size = new System.Drawing.Size(439, 67);
            this.gbFuzzy.TabIndex = 17;
            this.gbFuzzy.TabStop = false;
            this.gbFuzzy.Text = "Fuzzy extension";
            // 
            // edFuzzyCount
            // 
            this.edFuzzyCount.Location = new System.Drawing.Point(115, 15);
            this.edFuzzyCount.Name = "edFuzzyCount";
            this.edFuzzyCount.Size = new System.Drawing.Size(45, 20);
            this.edFuzzyCount.TabIndex = 18;
            // 
            // cmbFuzzyValues
            // 
            this.cmbFuzzyValues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFuzzyValues.FormattingEnabled = true;
            this.cmbFuzzyValues.Location = new System.Drawing.Point(115, 39);
            this.cmbFuzzyValues.Name = "cmbFuzzyValues";
            this.cmbFuzzyValues.Size = new System.Drawing.Size(207, 21);
            this.cmbFuzzyValues.TabIndex = 17;
            // 
            // lblTruthValues
            // 
            this.lblTruthValues.AutoSize = true;
            this.lblTruthValues.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTruthValues.Location = new System.Drawing.Point(6, 44);
            this.lblTruthValues.Name = "lblTruthValues";
            this.lblTruthValues.Size = new System.Drawing.Size(76, 14);
            this.lblTruthValues.TabIndex = 16;
            this.lblTruthValues.Text = "Truth values";
            // 
            // lblFuzzy
            // 
            this.lblFuzzy.AutoSize = true;
            this.lblFuzzy.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblFuzzy.Location = new System.Drawing.Point(6, 18);
            this.lblFuzzy.Name = "lblFuzzy";
            this.lblFuzzy.Size = new System.Drawing.Size(110, 14);
            this.lblFuzzy.TabIndex = 14;
            this.lblFuzzy.Text = "Truth values count";
            // 
            // grpgroupBox4
            // 
            this.grpgroupBox4.Controls.Add(this.label5);
            this.grpgroupBox4.Controls.Add(this.label2);
            this.grpgroupBox4.Controls.Add(this.label6);
            this.grpgroupBox4.Controls.Add(this.lblNazvyAtribut);
            this.grpgroupBox4.Controls.Add(this.edAtr3);
            this.grpgroupBox4.Controls.Add(this.edAtr2);
            this.grpgroupBox4.Controls.Add(this.edAtr1);
            this.grpgroupBox4.Controls.Add(this.edH1);
            this.grpgroupBox4.Controls.Add(this.chkH1Boolean);
            this.grpgroupBox4.Controls.Add(this.chkFuzzy3);
            this.grpgroupBox4.Controls.Add(this.chkFuzzy2);
            this.grpgroupBox4.Controls.Add(this.chkFuzzy1);
            this.grpgroupBox4.Controls.Add(this.edH4);
            this.grpgroupBox4.Controls.Add(this.edH3);
            this.grpgroupBox4.Controls.Add(this.lbllabel11);
            this.grpgroupBox4.Controls.Add(this.edH2);
            this.grpgroupBox4.Controls.Add(this.lbllabel10);
            this.grpgroupBox4.Controls.Add(this.picFuzzy1);
            this.grpgroupBox4.Controls.Add(this.lbllabel9);
            this.grpgroupBox4.Controls.Add(this.picFuzzy2);
            this.grpgroupBox4.Controls.Add(this.lbllabel8);
            this.grpgroupBox4.Controls.Add(this.picFuzzy3);
            this.grpgroupBox4.Location = new System.Drawing.Point(11, 121);
            this.grpgroupBox4.Name = "grpgroupBox4";
            this.grpgroupBox4.Size = new System.Drawing.Size(439, 217);
            this.grpgroupBox4.TabIndex = 16;
            this.grpgroupBox4.TabStop = false;
            this.grpgroupBox4.Text = "Scale characteristic";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(325, 106);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 13);
            this.label5.TabIndex = 41;
            this.label5.Text = "Attribute name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(165, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 40;
            this.label2.Text = "Attribute name";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(5, 155);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 14);
            this.label6.TabIndex = 39;
            this.label6.Text = "Limiting values";
            // 
            // lblNazvyAtribut
            // 
            this.lblNazvyAtribut.AutoSize = true;
            this.lblNazvyAtribut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNazvyAtribut.Location = new System.Drawing.Point(6, 106);
            this.lblNazvyAtribut.Name = "lblNazvyAtribut";
            this.lblNazvyAtribut.Size = new System.Drawing.Size(89, 13);
            this.lblNazvyAtribut.TabIndex = 38;
            this.lblNazvyAtribut.Text = "Attribute name";
            // 
            // edAtr3
            // 
            this.edAtr3.Location = new System.Drawing.Point(328, 122);
            this.edAtr3.Name = "edAtr3";
            this.edAtr3.Size = new System.Drawing.Size(100, 20);
            this.edAtr3.TabIndex = 34;
            // 
            // edAtr2
            // 
            this.edAtr2.Location = new System.Drawing.Point(166, 122);
            this.edAtr2.Name = "edAtr2";
            this.edAtr2.Size = new System.Drawing.Size(100, 20);
            this.edAtr2.TabIndex = 33;
            // 
            // edAtr1
            // 
            this.edAtr1.Location = new System.Drawing.Point(9, 122);
            this.edAtr1.Name = "edAtr1";
            this.edAtr1.Size = new System.Drawing.Size(100, 20);
            this.edAtr1.TabIndex = 32;
            // 
            // edH1
            // 
            this.edH1.Location = new System.Drawing.Point(9, 187);
            this.edH1.Name = "edH1";
            this.edH1.Size = new System.Drawing.Size(100, 20);
            this.edH1.TabIndex = 22;
            // 
            // chkH1Boolean
            // 
            this.chkH1Boolean.AutoSize = true;
            this.chkH1Boolean.Location = new System.Drawing.Point(48, 190);
            this.chkH1Boolean.Name = "chkH1Boolean";
            this.chkH1Boolean.Size = new System.Drawing.Size(15, 14);
            this.chkH1Boolean.TabIndex = 31;
            this.chkH1Boolean.UseVisualStyleBackColor = true;
            // 
            // chkFuzzy3
            // 
            this.chkFuzzy3.AutoSize = true;
            this.chkFuzzy3.Location = new System.Drawing.Point(166, 47);
            this.chkFuzzy3.Name = "chkFuzzy3";
            this.chkFuzzy3.Size = new System.Drawing.Size(15, 14);
            this.chkFuzzy3.TabIndex = 28;
            this.chkFuzzy3.UseVisualStyleBackColor = true;
            this.chkFuzzy3.CheckedChanged += new System.EventHandler(this.FuzzyCheckedChange);
            // 
            // chkFuzzy2
            // 
            this.chkFuzzy2.AutoSize = true;
            this.chkFuzzy2.Location = new System.Drawing.Point(7, 47);
            this.chkFuzzy2.Name = "chkFuzzy2";
            this.chkFuzzy2.Size = new System.Drawing.Size(15, 14);
            this.chkFuzzy2.TabIndex = 27;
            this.chkFuzzy2.UseVisualStyleBackColor = true;
            this.chkFuzzy2.CheckedChanged += new System.EventHandler(this.FuzzyCheckedChange);
            // 
            // chkFuzzy1
            // 
            this.chkFuzzy1.AutoSize = true;
            this.chkFuzzy1.Location = new System.Drawing.Point(332, 47);
            this.chkFuzzy1.Name = "chkFuzzy1";
            this.chkFuzzy1.Size = new System.Drawing.Size(15, 14);
            this.chkFuzzy1.TabIndex = 26;
            this.chkFuzzy1.UseVisualStyleBackColor = true;
            this.chkFuzzy1.CheckedChanged += new System.EventHandler(this.FuzzyCheckedChange);
            // 
            // edH4
            // 
            this.edH4.Location = new System.Drawing.Point(327, 187);
            this.edH4.Name = "edH4";
            this.edH4.Size = new System.Drawing.Size(100, 20);
            this.edH4.TabIndex = 25;
            // 
            // edH3
            // 
            this.edH3.Location = new System.Drawing.Point(221, 187);
            this.edH3.Name = "edH3";
            this.edH3.Size = new System.Drawing.Size(100, 20);
            this.edH3.TabIndex = 24;
            // 
            // lbllabel11
            // 
            this.lbllabel11.AutoSize = true;
            this.lbllabel11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbllabel11.ForeColor = System.Drawing.Color.Red;
            this.lbllabel11.Location = new System.Drawing.Point(364, 172);
            this.lbllabel11.Name = "lbllabel11";
            this.lbllabel11.Size = new System.Drawing.Size(20, 14);
            this.lbllabel11.TabIndex = 21;
            this.lbllabel11.Text = "H4";
            // 
            // edH2
            // 
            this.edH2.Location = new System.Drawing.Point(115, 187);
            this.edH2.Name = "edH2";
            this.edH2.Size = new System.Drawing.Size(100, 20);
            this.edH2.TabIndex = 23;
            // 
            // lbllabel10
            // 
            this.lbllabel10.AutoSize = true;
            this.lbllabel10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbllabel10.ForeColor = System.Drawing.Color.Red;
            this.lbllabel10.Location = new System.Drawing.Point(260, 172);
            this.lbllabel10.Name = "lbllabel10";
            this.lbllabel10.Size = new System.Drawing.Size(20, 14);
            this.lbllabel10.TabIndex = 20;
            this.lbllabel10.Text = "H3";
            // 
            // picFuzzy1
            // 
            this.picFuzzy1.Location = new System.Drawing.Point(353, 23);
            this.picFuzzy1.Name = "picFuzzy1";
            this.picFuzzy1.Size = new System.Drawing.Size(64, 64);
            this.picFuzzy1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFuzzy1.TabIndex = 3;
            this.picFuzzy1.TabStop = false;
            // 
            // lbllabel9
            // 
            this.lbllabel9.AutoSize = true;
            this.lbllabel9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbllabel9.ForeColor = System.Drawing.Color.Red;
            this.lbllabel9.Location = new System.Drawing.Point(157, 172);
            this.lbllabel9.Name = "lbllabel9";
            this.lbllabel9.Size = new System.Drawing.Size(20, 14);
            this.lbllabel9.TabIndex = 19;
            this.lbllabel9.Text = "H2";
            // 
            // picFuzzy2
            // 
            this.picFuzzy2.Location = new System.Drawing.Point(26, 23);
            this.picFuzzy2.Name = "picFuzzy2";
            this.picFuzzy2.Size = new System.Drawing.Size(64, 64);
            this.picFuzzy2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFuzzy2.TabIndex = 5;
            this.picFuzzy2.TabStop = false;
            // 
            // lbllabel8
            // 
            this.lbllabel8.AutoSize = true;
            this.lbllabel8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbllabel8.ForeColor = System.Drawing.Color.Red;
            this.lbllabel8.Location = new System.Drawing.Point(46, 172);
            this.lbllabel8.Name = "lbllabel8";
            this.lbllabel8.Size = new System.Drawing.Size(20, 14);
            this.lbllabel8.TabIndex = 18;
            this.lbllabel8.Text = "H1";
            // 
            // picFuzzy3
            // 
            this.picFuzzy3.InitialImage = null;
            this.picFuzzy3.Location = new System.Drawing.Point(184, 23);
            this.picFuzzy3.Name = "picFuzzy3";
            this.picFuzzy3.Size = new System.Drawing.Size(64, 64);
            this.picFuzzy3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFuzzy3.TabIndex = 7;
            this.picFuzzy3.TabStop = false;
            // 
            // cmbDataTypScale
            // 
            this.cmbDataTypScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataTypScale.FormattingEnabled = true;
            this.cmbDataTypScale.Location = new System.Drawing.Point(322, 25);
            this.cmbDataTypScale.Name = "cmbDataTypScale";
            this.cmbDataTypScale.Size = new System.Drawing.Size(130, 21);
            this.cmbDataTypScale.TabIndex = 12;
            this.cmbDataTypScale.TextChanged += new System.EventHandler(this.ZmenaTextuTypuMVA);
            // 
            // lbllabel2
            // 
            this.lbllabel2.AutoSize = true;
            this.lbllabel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbllabel2.Location = new System.Drawing.Point(320, 8);
            this.lbllabel2.Name = "lbllabel2";
            this.lbllabel2.Size = new System.Drawing.Size(65, 14);
            this.lbllabel2.TabIndex = 11;
            this.lbllabel2.Text = "Value type";
            // 
            // rbMVABivalent
            // 
            this.rbMVABivalent.AutoSize = true;
            this.rbMVABivalent.Checked = true;
            this.rbMVABivalent.Location = new System.Drawing.Point(11, 89);
            this.rbMVABivalent.Name = "rbMVABivalent";
            this.rbMVABivalent.Size = new System.Drawing.Size(63, 17);
            this.rbMVABivalent.TabIndex = 0;
            this.rbMVABivalent.TabStop = true;
            this.rbMVABivalent.Text = "Bivalent";
            this.rbMVABivalent.UseVisualStyleBackColor = true;
            this.rbMVABivalent.CheckedChanged += new System.EventHandler(this.TypeMVAChanged);
            // 
            // edNazevScale
            // 
            this.edNazevScale.Location = new System.Drawing.Point(59, 26);
            this.edNazevScale.Name = "edNazevScale";
            this.edNazevScale.Size = new System.Drawing.Size(215, 20);
            this.edNazevScale.TabIndex = 9;
            this.edNazevScale.TextChanged += new System.EventHandler(this.ZmenaTextuTypuMVA);
            // 
            // lbllabel1
            // 
            this.lbllabel1.AutoSize = true;
            this.lbllabel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbllabel1.Location = new System.Drawing.Point(17, 29);
            this.lbllabel1.Name = "lbllabel1";
            this.lbllabel1.Size = new System.Drawing.Size(38, 14);
            this.lbllabel1.TabIndex = 8;
            this.lbllabel1.Text = "Name";
            // 
            // rbFuzzy
            // 
            this.rbFuzzy.AutoSize = true;
            this.rbFuzzy.Location = new System.Drawing.Point(87, 90);
            this.rbFuzzy.Name = "rbFuzzy";
            this.rbFuzzy.Size = new System.Drawing.Size(52, 17);
            this.rbFuzzy.TabIndex = 2;
            this.rbFuzzy.Text = "Fuzzy";
            this.rbFuzzy.UseVisualStyleBackColor = true;
            this.rbFuzzy.CheckedChanged += new System.EventHandler(this.TypeMVAChanged);
            // 
            // paStep2
            // 
            this.paStep2.Controls.Add(this.paStepAtributes);
            this.paStep2.Controls.Add(this.paStepValues);
            this.paStep2.Controls.Add(this.pnlpanel1);
            this.paStep2.Controls.Add(this.paHeader);
            this.paStep2.Location = new System.Drawing.Point(0, 0);
            this.paStep2.Name = "paStep2";
            this.paStep2.Size = new System.Drawing.Size(468, 432);
            this.paStep2.TabIndex = 24;
            // 
            // paStepAtributes
            // 
            this.paStepAtributes.Controls.Add(this.grpgroupBox2);
            this.paStepAtributes.Location = new System.Drawing.Point(0, 101);
            this.paStepAtributes.Name = "paStepAtributes";
            this.paStepAtributes.Size = new System.Drawing.Size(466, 331);
            this.paStepAtributes.TabIndex = 1;
            // 
            // grpgroupBox2
            // 
            this.grpgroupBox2.Controls.Add(this.lbAtributy);
            this.grpgroupBox2.Controls.Add(this.edNazevAtributu);
            this.grpgroupBox2.Controls.Add(this.lbllabel5);
            this.grpgroupBox2.Controls.Add(this.btnDeleteAtribut);
            this.grpgroupBox2.Controls.Add(this.btnAddAtribut);
            this.grpgroupBox2.Location = new System.Drawing.Point(4, 3);
            this.grpgroupBox2.Name = "grpgroupBox2";
            this.grpgroupBox2.Size = new System.Drawing.Size(459, 325);
            this.grpgroupBox2.TabIndex = 7;
            this.grpgroupBox2.TabStop = false;
            this.grpgroupBox2.Text = "Scale attributes";
            // 
            // lbAtributy
            // 
            this.lbAtributy.FormattingEnabled = true;
            this.lbAtributy.Location = new System.Drawing.Point(11, 25);
            this.lbAtributy.Name = "lbAtributy";
            this.lbAtributy.Size = new System.Drawing.Size(241, 290);
            this.lbAtributy.TabIndex = 5;
            this.lbAtributy.DoubleClick += new System.EventHandler(this.lbAtributy_DoubleClick);
            this.lbAtributy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lbAtributy_KeyPress);
            this.lbAtributy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbAtributy_KeyDown);
            // 
            // edNazevAtributu
            // 
            this.edNazevAtributu.Location = new System.Drawing.Point(261, 29);
            this.edNazevAtributu.Name = "edNazevAtributu";
            this.edNazevAtributu.Size = new System.Drawing.Size(189, 20);
            this.edNazevAtributu.TabIndex = 4;
            this.edNazevAtributu.TextChanged += new System.EventHandler(this.edNazevAtributu_TextChanged);
            // 
            // lbllabel5
            // 
            this.lbllabel5.AutoSize = true;
            this.lbllabel5.Location = new System.Drawing.Point(258, 13);
            this.lbllabel5.Name = "lbllabel5";
            this.lbllabel5.Size = new System.Drawing.Size(75, 13);
            this.lbllabel5.TabIndex = 3;
            this.lbllabel5.Text = "Attribute name";
            // 
            // btnDeleteAtribut
            // 
            this.btnDeleteAtribut.Location = new System.Drawing.Point(376, 55);
            this.btnDeleteAtribut.Name = "btnDeleteAtribut";
            this.btnDeleteAtribut.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteAtribut.TabIndex = 2;
            this.btnDeleteAtribut.Text = "Delete";
            this.btnDeleteAtribut.UseVisualStyleBackColor = true;
            this.btnDeleteAtribut.Click += new System.EventHandler(this.btnDeleteAtribut_Click);
            // 
            // btnAddAtribut
            // 
            this.btnAddAtribut.Location = new System.Drawing.Point(376, 84);
            this.btnAddAtribut.Name = "btnAddAtribut";
            this.btnAddAtribut.Size = new System.Drawing.Size(75, 23);
            this.btnAddAtribut.TabIndex = 1;
            this.btnAddAtribut.Text = "Add";
            this.btnAddAtribut.UseVisualStyleBackColor = true;
            this.btnAddAtribut.Click += new System.EventHandler(this.btnAddAtribut_Click);
            // 
            // paStepValues
            // 
            this.paStepValues.Controls.Add(this.grpgroupBox3);
            this.paStepValues.Location = new System.Drawing.Point(0, 101);
            this.paStepValues.Name = "paStepValues";
            this.paStepValues.Size = new System.Drawing.Size(468, 331);
            this.paStepValues.TabIndex = 2;
            // 
            // grpgroupBox3
            // 
            this.grpgroupBox3.Controls.Add(this.btnAddSelect);
            this.grpgroupBox3.Controls.Add(this.btnFillValues);
            this.grpgroupBox3.Controls.Add(this.lblValues);
            this.grpgroupBox3.Controls.Add(this.cmbValues);
            this.grpgroupBox3.Controls.Add(this.lblHodnotaDo);
            this.grpgroupBox3.Controls.Add(this.lblHodnotaOd);
            this.grpgroupBox3.Controls.Add(this.edDo);
            this.grpgroupBox3.Controls.Add(this.edOd);
            this.grpgroupBox3.Controls.Add(this.rbInterval);
            this.grpgroupBox3.Controls.Add(this.rbValue);
            this.grpgroupBox3.Controls.Add(this.btnAddValue);
            this.grpgroupBox3.Controls.Add(this.btnDeleteValue);
            this.grpgroupBox3.Controls.Add(this.lstScaleValues);
            this.grpgroupBox3.Controls.Add(this.chkBoolValue);
            this.grpgroupBox3.Location = new System.Drawing.Point(8, 3);
            this.grpgroupBox3.Name = "grpgroupBox3";
            this.grpgroupBox3.Size = new System.Drawing.Size(455, 325);
            this.grpgroupBox3.TabIndex = 2;
            this.grpgroupBox3.TabStop = false;
            this.grpgroupBox3.Text = "Scale values";
            // 
            // btnAddSelect
            // 
            this.btnAddSelect.Location = new System.Drawing.Point(254, 229);
            this.btnAddSelect.Name = "btnAddSelect";
            this.btnAddSelect.Size = new System.Drawing.Size(75, 23);
            this.btnAddSelect.TabIndex = 16;
            this.btnAddSelect.Text = "Add";
            this.btnAddSelect.UseVisualStyleBackColor = true;
            this.btnAddSelect.Click += new System.EventHandler(this.btnAddSelect_Click);
            // 
            // btnFillValues
            // 
            this.btnFillValues.Location = new System.Drawing.Point(371, 229);
            this.btnFillValues.Name = "btnFillValues";
            this.btnFillValues.Size = new System.Drawing.Size(75, 23);
            this.btnFillValues.TabIndex = 15;
            this.btnFillValues.Text = "Add all";
            this.btnFillValues.UseVisualStyleBackColor = true;
            this.btnFillValues.Click += new System.EventHandler(this.btnFillValues_Click);
            // 
            // lblValues
            // 
            this.lblValues.AutoSize = true;
            this.lblValues.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblValues.Location = new System.Drawing.Point(251, 178);
            this.lblValues.Name = "lblValues";
            this.lblValues.Size = new System.Drawing.Size(74, 14);
            this.lblValues.TabIndex = 14;
            this.lblValues.Text = "Input values";
            // 
            // cmbValues
            // 
            this.cmbValues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValues.FormattingEnabled = true;
            this.cmbValues.Location = new System.Drawing.Point(254, 195);
            this.cmbValues.Name = "cmbValues";
            this.cmbValues.Size = new System.Drawing.Size(192, 21);
            this.cmbValues.TabIndex = 13;
            // 
            // lblHodnotaDo
            // 
            this.lblHodnotaDo.AutoSize = true;
            this.lblHodnotaDo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblHodnotaDo.Location = new System.Drawing.Point(261, 95);
            this.lblHodnotaDo.Name = "lblHodnotaDo";
            this.lblHodnotaDo.Size = new System.Drawing.Size(52, 14);
            this.lblHodnotaDo.TabIndex = 11;
            this.lblHodnotaDo.Text = "Value to";
            // 
            // lblHodnotaOd
            // 
            this.lblHodnotaOd.AutoSize = true;
            this.lblHodnotaOd.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblHodnotaOd.Location = new System.Drawing.Point(261, 63);
            this.lblHodnotaOd.Name = "lblHodnotaOd";
            this.lblHodnotaOd.Size = new System.Drawing.Size(68, 14);
            this.lblHodnotaOd.TabIndex = 10;
            this.lblHodnotaOd.Text = "Value from";
            // 
            // edDo
            // 
            this.edDo.Location = new System.Drawing.Point(330, 92);
            this.edDo.Name = "edDo";
            this.edDo.Size = new System.Drawing.Size(117, 20);
            this.edDo.TabIndex = 9;
            this.edDo.Validating += new System.ComponentModel.CancelEventHandler(this.edOd_Validating);
            // 
            // edOd
            // 
            this.edOd.Location = new System.Drawing.Point(330, 60);
            this.edOd.Name = "edOd";
            this.edOd.Size = new System.Drawing.Size(117, 20);
            this.edOd.TabIndex = 8;
            this.edOd.Validating += new System.ComponentModel.CancelEventHandler(this.edOd_Validating);
            // 
            // rbInterval
            // 
            this.rbInterval.AutoSize = true;
            this.rbInterval.Location = new System.Drawing.Point(330, 20);
            this.rbInterval.Name = "rbInterval";
            this.rbInterval.Size = new System.Drawing.Size(60, 17);
            this.rbInterval.TabIndex = 7;
            this.rbInterval.Text = "Interval";
            this.rbInterval.UseVisualStyleBackColor = true;
            this.rbInterval.CheckedChanged += new System.EventHandler(this.rbValue_CheckedChanged);
            // 
            // rbValue
            // 
            this.rbValue.AutoSize = true;
            this.rbValue.Checked = true;
            this.rbValue.Location = new System.Drawing.Point(259, 20);
            this.rbValue.Name = "rbValue";
            this.rbValue.Size = new System.Drawing.Size(52, 17);
            this.rbValue.TabIndex = 6;
            this.rbValue.TabStop = true;
            this.rbValue.Text = "Value";
            this.rbValue.UseVisualStyleBackColor = true;
            this.rbValue.CheckedChanged += new System.EventHandler(this.rbValue_CheckedChanged);
            // 
            // btnAddValue
            // 
            this.btnAddValue.Location = new System.Drawing.Point(371, 147);
            this.btnAddValue.Name = "btnAddValue";
            this.btnAddValue.Size = new System.Drawing.Size(75, 23);
            this.btnAddValue.TabIndex = 5;
            this.btnAddValue.Text = "Add";
            this.btnAddValue.UseVisualStyleBackColor = true;
            this.btnAddValue.Click += new System.EventHandler(this.btnAddValue_Click);
            // 
            // btnDeleteValue
            // 
            this.btnDeleteValue.Location = new System.Drawing.Point(371, 118);
            this.btnDeleteValue.Name = "btnDeleteValue";
            this.btnDeleteValue.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteValue.TabIndex = 4;
            this.btnDeleteValue.Text = "Delete";
            this.btnDeleteValue.UseVisualStyleBackColor = true;
            this.btnDeleteValue.Click += new System.EventHandler(this.btnDeleteValue_Click);
            // 
            // lstScaleValues
            // 
            this.lstScaleValues.FormattingEnabled = true;
            this.lstScaleValues.Location = new System.Drawing.Point(10, 20);
            this.lstScaleValues.Name = "lstScaleValues";
            this.lstScaleValues.Size = new System.Drawing.Size(235, 290);
            this.lstScaleValues.TabIndex = 0;
            // 
            // chkBoolValue
            // 
            this.chkBoolValue.AutoSize = true;
            this.chkBoolValue.Checked = true;
            this.chkBoolValue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoolValue.Location = new System.Drawing.Point(355, 66);
            this.chkBoolValue.Name = "chkBoolValue";
            this.chkBoolValue.Size = new System.Drawing.Size(15, 14);
            this.chkBoolValue.TabIndex = 12;
            this.chkBoolValue.ThreeState = true;
            this.chkBoolValue.UseVisualStyleBackColor = true;
            // 
            // pnlpanel1
            // 
            this.pnlpanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlpanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlpanel1.Location = new System.Drawing.Point(0, 98);
            this.pnlpanel1.Name = "pnlpanel1";
            this.pnlpanel1.Size = new System.Drawing.Size(468, 4);
            this.pnlpanel1.TabIndex = 11;
            // 
            // paHeader
            // 
            this.paHeader.Controls.Add(this.picCreatedScale3);
            this.paHeader.Controls.Add(this.picCreatedScale2);
            this.paHeader.Controls.Add(this.lblNameScale);
            this.paHeader.Controls.Add(this.lbllabel6);
            this.paHeader.Controls.Add(this.picCreatedScale);
            this.paHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.paHeader.Location = new System.Drawing.Point(0, 0);
            this.paHeader.Name = "paHeader";
            this.paHeader.Size = new System.Drawing.Size(468, 98);
            this.paHeader.TabIndex = 3;
            // 
            // picCreatedScale3
            // 
            this.picCreatedScale3.Location = new System.Drawing.Point(155, 29);
            this.picCreatedScale3.Name = "picCreatedScale3";
            this.picCreatedScale3.Size = new System.Drawing.Size(64, 64);
            this.picCreatedScale3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picCreatedScale3.TabIndex = 13;
            this.picCreatedScale3.TabStop = false;
            // 
            // picCreatedScale2
            // 
            this.picCreatedScale2.Location = new System.Drawing.Point(85, 28);
            this.picCreatedScale2.Name = "picCreatedScale2";
            this.picCreatedScale2.Size = new System.Drawing.Size(64, 64);
            this.picCreatedScale2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picCreatedScale2.TabIndex = 12;
            this.picCreatedScale2.TabStop = false;
            // 
            // lblNameScale
            // 
            this.lblNameScale.AutoSize = true;
            this.lblNameScale.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNameScale.Location = new System.Drawing.Point(44, 9);
            this.lblNameScale.Name = "lblNameScale";
            this.lblNameScale.Size = new System.Drawing.Size(38, 14);
            this.lblNameScale.TabIndex = 10;
            this.lblNameScale.Text = "name";
            // 
            // lbllabel6
            // 
            this.lbllabel6.AutoSize = true;
            this.lbllabel6.Location = new System.Drawing.Point(8, 9);
            this.lbllabel6.Name = "lbllabel6";
            this.lbllabel6.Size = new System.Drawing.Size(37, 13);
            this.lbllabel6.TabIndex = 9;
            this.lbllabel6.Text = "Scale:";
            // 
            // picCreatedScale
            // 
            this.picCreatedScale.Location = new System.Drawing.Point(11, 28);
            this.picCreatedScale.Name = "picCreatedScale";
            this.picCreatedScale.Size = new System.Drawing.Size(64, 64);
            this.picCreatedScale.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picCreatedScale.TabIndex = 5;
            this.picCreatedScale.TabStop = false;
            // 
            // paRelations
            // 
            this.paRelations.Controls.Add(this.lblRelationTV);
            this.paRelations.Controls.Add(this.cmbRelationTV);
            this.paRelations.Controls.Add(this.lbllabel7);
            this.paRelations.Controls.Add(this.lbllabel4);
            this.paRelations.Controls.Add(this.btnRelationAdd);
            this.paRelations.Controls.Add(this.btnRelationDel);
            this.paRelations.Controls.Add(this.tvRelations);
            this.paRelations.Controls.Add(this.lbRelationAtributes);
            this.paRelations.Location = new System.Drawing.Point(0, 0);
            this.paRelations.Name = "paRelations";
            this.paRelations.Size = new System.Drawing.Size(468, 432);
            this.paRelations.TabIndex = 2;
            // 
            // lblRelationTV
            // 
            this.lblRelationTV.AutoSize = true;
            this.lblRelationTV.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRelationTV.Location = new System.Drawing.Point(284, 385);
            this.lblRelationTV.Name = "lblRelationTV";
            this.lblRelationTV.Size = new System.Drawing.Size(69, 14);
            this.lblRelationTV.TabIndex = 7;
            this.lblRelationTV.Text = "Truth value";
            // 
            // cmbRelationTV
            // 
            this.cmbRelationTV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRelationTV.FormattingEnabled = true;
            this.cmbRelationTV.Location = new System.Drawing.Point(287, 402);
            this.cmbRelationTV.Name = "cmbRelationTV";
            this.cmbRelationTV.Size = new System.Drawing.Size(90, 21);
            this.cmbRelationTV.TabIndex = 6;
            // 
            // lbllabel7
            // 
            this.lbllabel7.AutoSize = true;
            this.lbllabel7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbllabel7.Location = new System.Drawing.Point(284, 7);
            this.lbllabel7.Name = "lbllabel7";
            this.lbllabel7.Size = new System.Drawing.Size(63, 14);
            this.lbllabel7.TabIndex = 5;
            this.lbllabel7.Text = "Attributes";
            // 
            // lbllabel4
            // 
            this.lbllabel4.AutoSize = true;
            this.lbllabel4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbllabel4.Location = new System.Drawing.Point(4, 6);
            this.lbllabel4.Name = "lbllabel4";
            this.lbllabel4.Size = new System.Drawing.Size(45, 14);
            this.lbllabel4.TabIndex = 4;
            this.lbllabel4.Text = "Values";
            // 
            // btnRelationAdd
            // 
            this.btnRelationAdd.Location = new System.Drawing.Point(383, 400);
            this.btnRelationAdd.Name = "btnRelationAdd";
            this.btnRelationAdd.Size = new System.Drawing.Size(75, 23);
            this.btnRelationAdd.TabIndex = 3;
            this.btnRelationAdd.Text = "Assign";
            this.btnRelationAdd.UseVisualStyleBackColor = true;
            this.btnRelationAdd.Click += new System.EventHandler(this.btnRelationAdd_Click);
            // 
            // btnRelationDel
            // 
            this.btnRelationDel.Location = new System.Drawing.Point(383, 375);
            this.btnRelationDel.Name = "btnRelationDel";
            this.btnRelationDel.Size = new System.Drawing.Size(75, 23);
            this.btnRelationDel.TabIndex = 2;
            this.btnRelationDel.Text = "Remove";
            this.btnRelationDel.UseVisualStyleBackColor = true;
            this.btnRelationDel.Click += new System.EventHandler(this.btnRelationDel_Click);
            // 
            // tvRelations
            // 
            this.tvRelations.FullRowSelect = true;
            this.tvRelations.HideSelection = false;
            this.tvRelations.Location = new System.Drawing.Point(6, 22);
            this.tvRelations.Name = "tvRelations";
            this.tvRelations.Size = new System.Drawing.Size(274, 401);
            this.tvRelations.TabIndex = 1;
            this.tvRelations.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvRelations_MouseDoubleClick);
            // 
            // lbRelationAtributes
            // 
            this.lbRelationAtributes.FormattingEnabled = true;
            this.lbRelationAtributes.Location = new System.Drawing.Point(286, 22);
            this.lbRelationAtributes.Name = "lbRelationAtributes";
            this.lbRelationAtributes.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbRelationAtributes.Size = new System.Drawing.Size(172, 342);
            this.lbRelationAtributes.TabIndex = 0;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "*.xml";
            this.openFileDialog.FileName = "*.xml";
            this.openFileDialog.Filter = "Soubor pravdivostních hodnot *.xml|*.xml|Všechny soubory|*.*";
            this.openFileDialog.Title = "Vyberte soubor se seznamem pravdivostních hodnot";
            // 
            // EfmMVAWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(468, 477);
            this.Controls.Add(this.paMain);
            this.Controls.Add(this.paDown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EfmMVAWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scale wizzard";
            this.Load += new System.EventHandler(this.EfmMVAWizard_Load);
            this.paDown.ResumeLayout(false);
            this.paMain.ResumeLayout(false);
            this.paStep1.ResumeLayout(false);
            this.grpgroupBox1.ResumeLayout(false);
            this.grpgroupBox1.PerformLayout();
            this.gbFuzzy.ResumeLayout(false);
            this.gbFuzzy.PerformLayout();
            this.grpgroupBox4.ResumeLayout(false);
            this.grpgroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFuzzy1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFuzzy2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFuzzy3)).EndInit();
            this.paStep2.ResumeLayout(false);
            this.paStepAtributes.ResumeLayout(false);
            this.grpgroupBox2.ResumeLayout(false);
            this.grpgroupBox2.PerformLayout();
            this.paStepValues.ResumeLayout(false);
            this.grpgroupBox3.ResumeLayout(false);
            this.grpgroupBox3.PerformLayout();
            this.paHeader.ResumeLayout(false);
            this.paHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCreatedScale3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCreatedScale2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCreatedScale)).EndInit();
            this.paRelations.ResumeLayout(false);
            this.paRelations.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Wizard pages in the order Next walks them. Start is the scale definition, Hodnota the
        /// values list, Atribut the attribute list and Relation the value-to-attribute assignments.
        /// Finish is set just before the scale is built.
        /// </summary>
        enum fmStateEnum
        {
            Start,
            Hodnota,
            Atribut,
            Relation,
            Finish
        };

        /// <summary>
        /// Mode chosen by the factory. scaleEditorEnum lets the user switch between bivalent and
        /// fuzzy; scaleAssignEnum keeps the type implied by the caller's arguments.
        /// </summary>
        enum fmActivateEnum
        {
            scaleEditorEnum,
            scaleAssignEnum
        };

        #region Metody
        /// <summary>
        /// Binds the value type combo to the types Scale supports and selects the first one whose
        /// text starts with typ. FindString does a case-insensitive prefix match and returns -1
        /// when nothing matches, which leaves the combo with no selection.
        /// </summary>
        private void BindDataTypes(string typ, ComboBox cmbScaleValueType)
        {
            cmbScaleValueType.DataSource = ScaleClass.GetSupportedValueTypes();
            int i = cmbScaleValueType.FindString(typ);
            cmbScaleValueType.SelectedIndex = i;
        }

        /// <summary>
        /// Runs when ShowDialog first shows the form, after the factory's configuration. It builds
        /// the two runtime overlay controls, shows the bivalent images by default and displays the
        /// first page through SetupStartState.
        /// </summary>
        private void EfmMVAWizard_Load(object sender, EventArgs e)
        {
            m_Stav = fmStateEnum.Start;

            // The edit box starts hidden with zero size. CreateEditBox later sizes it to the
            // selected list item and adds it to the list box.
            m_EditBox = new TextBox();
            m_EditBox.Location = new Point(0, 0);
            m_EditBox.Size = new Size(0, 0);
            m_EditBox.Hide();
            m_EditBox.Clear();
            m_EditBox.BackColor = SystemColors.Info;
            m_EditBox.BorderStyle = BorderStyle.FixedSingle;

            m_CmbRelationTV = new ComboBox();
            m_CmbRelationTV.Location = new Point(0, 0);
            m_CmbRelationTV.Size = new Size(0, 0);
            m_CmbRelationTV.Hide();

            // The bivalent images are the default; SetupStartState calls SetupEditsPage1, which
            // swaps in the fuzzy images when rbFuzzy is checked.
            picFuzzy2.Image = imgBivalent1;
            picFuzzy3.Image = imgBivalent2;
            picFuzzy1.Image = imgBivalent3;

            SetupStartState();

            // Load runs after the factory's InitAfterStart, so the kind check boxes end up enabled
            // whatever InitAfterStart chose. The name boxes stay disabled until a checked kind
            // enables them.
            chkFuzzy1.Enabled = true;
            chkFuzzy2.Enabled = true;
            chkFuzzy3.Enabled = true;
            
            edAtr1.Enabled = false;
            edAtr2.Enabled = false;
            edAtr3.Enabled = false;
       }

        /// <summary>
        /// Commits the in-place rename. The typed text becomes the name of the selected attribute,
        /// the overlay is hidden and the bound list box is refreshed so the new name appears. It is
        /// called by the LostFocus event and, with null arguments, by the Enter key in the box.
        /// </summary>
        private void LBEditBox_LostFocus(object sender, System.EventArgs e)
        {
            if (m_exit)
                return;
            // The flag is set before the body so that the LostFocus raised by Hide or Focus below
            // returns at once instead of renaming again. It is reset in finally so an exception
            // cannot leave renaming blocked.
            m_exit = true;
            try
            {
                (lbAtributy.SelectedItem as ScAtribute).AtribName = m_EditBox.Text;
                m_EditBox.Hide();
                RefreshLBAtributy();
                lbAtributy.Focus();
            }
            finally
            {
                m_exit = false;
            }
        }

        /// <summary>
        /// Forces lbAtributy to re-read m_lbAtributes. A List&lt;T&gt; raises no change
        /// notifications, so after an attribute is added, removed or renamed the CurrencyManager
        /// for that list must be refreshed, or the list box keeps showing the old items.
        /// </summary>
        private void RefreshLBAtributy()
        {
            lbAtributy.EndUpdate();
            try
            {
                CurrencyManager cm = (CurrencyManager)lbAtributy.BindingContext[m_lbAtributes];
                cm.Refresh();
            }
            finally
            {
                lbAtributy.EndUpdate();
            }
        }

        /// <summary>
        /// KeyChar 13 is the Enter key; it commits the rename in the same way as leaving the box.
        /// </summary>
        private void LBEditBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                LBEditBox_LostFocus(null, null);
            }
        }


        /// <summary>
        /// Short factory: only the value type and the fuzzy flag are given, so there are no limits,
        /// input values or truth values. m_Init stays false, so the change handlers run while
        /// InitAfterStart sets up the controls. A fuzzy scale created this way has no truth value
        /// group, and CheckScaleValues refuses it while rbFuzzy stays checked.
        /// </summary>
        public static Scale CreateMultiValuesAtribute(object owner, string typHodnot, bool? fuzzy, int? fuzzyCount)
        {
            // The return value is read before the using block disposes the form.
            using (var atribut = new ScaleEditor.EfmMVAWizard())
            {
                atribut.m_Fuzzy = fuzzy ?? false;
                // The type name passes through ConvertNetType before anything is matched against
                // it. BindDataTypes must follow so the combo is selected with that name, and
                // InitAfterStart must follow both because it disables the combo once m_Typ is
                // non-empty.
                atribut.m_Typ = ScaleClass.ConvertNetType(typHodnot);
                atribut.BindDataTypes(atribut.m_Typ, atribut.cmbDataTypScale);
                // InitAfterStart sets the radio buttons and check boxes from m_Fuzzy.
                // SetupEditsPage1(true) then enables the matching H and name boxes and clears the
                // H boxes.
                atribut.InitAfterStart();
                atribut.SetupEditsPage1(true);
                if ((atribut.ShowDialog(owner as System.Windows.Forms.Form)) == System.Windows.Forms.DialogResult.OK)
                    return atribut.m_Scale;
                else
                    return null;
            }
        }

        /// <summary>
        /// Assign-mode factory. The caller supplies limits, distinct input values and an optional
        /// truth value group, and the bivalent/fuzzy choice follows from whether tvGroup is null.
        /// m_Init is true during configuration so the handlers that clear fields ignore these
        /// changes. It is reset before ShowDialog so the user's edits are handled again.
        /// </summary>
        public static Scale CreateMultiValuesAtribute(object owner, string typHodnot, object minValue, object maxValue, TruthValuesGroup tvGroup, ArrayList values, string fieldName)
        {
            using (var atribut = new ScaleEditor.EfmMVAWizard())
            {
                atribut.m_Init = true;
                atribut.m_ScaleActivate = fmActivateEnum.scaleAssignEnum;
                atribut.m_Typ = ScaleClass.ConvertNetType(typHodnot);
                atribut.BindDataTypes(atribut.m_Typ, atribut.cmbDataTypScale);
                atribut.m_MaxValue = maxValue;
                atribut.m_MinValue = minValue;
                atribut.m_ValuesList = values;
                atribut.m_Fuzzy = tvGroup == null ? false : true;
                atribut.m_TVGroup = tvGroup;
                atribut.m_FieldName = fieldName;
                atribut.InitAfterStart();
                atribut.SetupEditsPage1(true);
                atribut.m_Init = false;

                if ((atribut.ShowDialog(owner as System.Windows.Forms.Form)) == System.Windows.Forms.DialogResult.OK)
                    return atribut.m_Scale;
                else
                    return null;
            }
        }

        /// <summary>
        /// Editor-mode factory. It takes the same inputs as the assign-mode overload, but typHodnot
        /// is used as given, without ConvertNetType, and the user may switch between bivalent and
        /// fuzzy.
        /// </summary>
        public static Scale CreateScaleForMVAWizzard(object owner, string typHodnot, object minValue, object maxValue, TruthValuesGroup tvGroup, ArrayList values, string fieldName)
        {
            using (var atribut = new ScaleEditor.EfmMVAWizard())
            {
                atribut.m_ScaleActivate = fmActivateEnum.scaleEditorEnum;
                atribut.m_Init = true;
                atribut.m_Typ = typHodnot;
                atribut.BindDataTypes(atribut.m_Typ, atribut.cmbDataTypScale);
                atribut.m_MaxValue = maxValue;
                atribut.m_MinValue = minValue;
                atribut.m_ValuesList = values;
                atribut.m_Fuzzy = tvGroup == null ? false : true;
                atribut.m_TVGroup = tvGroup;
                atribut.m_FieldName = fieldName;
                atribut.InitAfterStart();
                atribut.SetupEditsPage1(true);
                atribut.m_Init = false;

                if ((atribut.ShowDialog(owner as System.Windows.Forms.Form)) == System.Windows.Forms.DialogResult.OK)
                    return atribut.m_Scale;
                else
                    return null;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            GotoNextState();
        }

        /// <summary>
        /// True for a bivalent scale whose scale type is Nominal. The cast works because
        /// cmbScaleType is bound to Enum.GetValues, so SelectedValue is the boxed enum value. Such
        /// scales take their values from m_ValuesList and get one attribute per value instead of
        /// the kind attributes.
        /// </summary>
        bool IsScaleBiNominal()
        {
            return rbMVABivalent.Checked && (EnumScaleType)cmbScaleType.SelectedValue == EnumScaleType.Nominal;
        }

        /// <summary>
        /// Rebuilds m_lbAtributes from the first page, discarding attributes added or renamed on an
        /// earlier visit to the attribute page. For a bivalent Nominal scale, each item in
        /// lstScaleValues gets one attribute, whose Value holds that ScValue. Otherwise up to three
        /// attributes are made, with FuzzyA 1, 2 or 3 for chkFuzzy1, chkFuzzy2 and chkFuzzy3.
        /// </summary>
        private void GenerujAtributy()
        {
            m_GenAtributes.Clear();
            ScAtribute atr = null;

            m_lbAtributes.Clear();
            if (rbMVABivalent.Checked)
            {
                if (IsScaleBiNominal())
                {
                    // m_ValuesList only gates this branch; the attributes come from the current
                    // list box items, so values deleted or added on the values page are reflected.
                    // Example: scale S with an item displayed as A yields the attribute name
                    // S_Atr(A).
                    if ((m_ValuesList != null) && (m_ValuesList.Count > 0))
                    {
                        foreach (object val in lstScaleValues.Items)
                        {
                            atr = new ScAtribute(m_AtrID++);//atrID
                            atr.Value = val;
                            atr.AtribName = string.Format("{0}_Atr({1})", edNazevScale.Text, val.ToString());
                            m_lbAtributes.Add(atr);
                        }
                    }
                }
                else
                {
                    // Each name box maps to one kind: edAtr3 names the FuzzyA 1 attribute, edAtr1
                    // the FuzzyA 2 one and edAtr2 the FuzzyA 3 one. An empty box falls back to the
                    // scale name plus _Atr_DESC, _Atr_ASC or _Atr_AVG; for example, scale Age with
                    // edAtr3 empty gives Age_Atr_DESC.
                    if (chkFuzzy1.Checked)
                    {
                        atr = new ScAtribute(m_AtrID++);//atrID
                        atr.FuzzyA = 1;
                        atr.AtribName = edAtr3.Text == string.Empty ? string.Format("{0}_Atr_DESC", edNazevScale.Text) : edAtr3.Text;
                        m_lbAtributes.Add(atr);
                    }

                    if (chkFuzzy2.Checked)
                    {
                        atr = new ScAtribute(m_AtrID++);//atrID
                        atr.FuzzyA = 2;
                        atr.AtribName = edAtr1.Text == string.Empty ? string.Format("{0}_Atr_ASC", edNazevScale.Text) : edAtr1.Text;
                        m_lbAtributes.Add(atr);
                    }

                    if (chkFuzzy3.Checked)
                    {
                        atr = new ScAtribute(m_AtrID++);//atrID
                        atr.FuzzyA = 3;
                        atr.AtribName = edAtr2.Text == string.Empty ? string.Format("{0}_Atr_AVG", edNazevScale.Text) : edAtr2.Text;
                        m_lbAtributes.Add(atr);
                    }
                    
                }
            }
            else
            {
                // The fuzzy branch builds the same three kinds with the same names as the
                // non-Nominal bivalent branch. The two differ only in how FillRelations links the
                // kinds to values.
                if (chkFuzzy1.Checked)
                {
                    atr = new ScAtribute(m_AtrID++);//atrID
                    atr.FuzzyA = 1;
                    atr.AtribName = edAtr3.Text == string.Empty ? string.Format("{0}_Atr_DESC", edNazevScale.Text) : edAtr3.Text;
                    m_lbAtributes.Add(atr);
                }

                if (chkFuzzy2.Checked)
                {
                    atr = new ScAtribute(m_AtrID++);//atrID
                    atr.FuzzyA = 2;
                    atr.AtribName = edAtr1.Text == string.Empty ? string.Format("{0}_Atr_ASC", edNazevScale.Text) : edAtr1.Text;
                    m_lbAtributes.Add(atr);
                }

                if (chkFuzzy3.Checked)
                {
                    atr = new ScAtribute(m_AtrID++);//atrID
                    atr.FuzzyA = 3;
                    atr.AtribName = edAtr2.Text == string.Empty ? string.Format("{0}_Atr_AVG", edNazevScale.Text) : edAtr2.Text;
                    m_lbAtributes.Add(atr);
                }

            }
        }

        /// <summary>
        /// Stores the limit boxes as typed values for the value generators. Double and Long text is
        /// parsed, date text is parsed and cut to the day, and Boolean and unlisted types get null.
        /// An empty box leaves its field null, so CreateIntervalsFuzzy uses the type's extreme
        /// value. The Parse calls throw on unreadable text, but GotoNextState calls this only after
        /// CheckScaleValues has passed, and that check rejects any limit TryToParse cannot read.
        /// </summary>
        private void UpdateMinMaxValues()
        {
            if (edMinValue.Text.Length == 0)
                m_MinValue = null;
            if (edMaxValue.Text.Length == 0)
                m_MaxValue = null;
            if (cmbDataTypScale.Text == ScaleClass.coString)
            {
                m_MinValue = edMinValue.Text;
                m_MaxValue = edMinValue.Text;
            }
            else if (cmbDataTypScale.Text == ScaleClass.coBoolean)
            {
                m_MinValue = null;
                m_MaxValue = null;
            }
            else if (cmbDataTypScale.Text == ScaleClass.coDouble)
            {
                if (edMinValue.Text.Length > 0)
                {
                    m_MinValue = Double.Parse(edMinValue.Text);
                }
                if (edMaxValue.Text.Length > 0)
                {
                    m_MaxValue = Double.Parse(edMaxValue.Text);
                }
            }
            else if (cmbDataTypScale.Text == ScaleClass.coLong)
            {
                if (edMinValue.Text.Length > 0)
                {
                    m_MinValue = Int64.Parse(edMinValue.Text);
                }
                if (edMaxValue.Text.Length > 0)
                {
                    m_MaxValue = Int64.Parse(edMaxValue.Text);
                }
            }
            else if (cmbDataTypScale.Text == ScaleClass.coDatum)
            {
                if (edMinValue.Text.Length > 0)
                {
                    m_MinValue = DateTime.Parse(edMinValue.Text).Date;
                }
                if (edMaxValue.Text.Length > 0)
                {
                    m_MaxValue = DateTime.Parse(edMaxValue.Text).Date;
                }
            }
            else 
            {
                m_MinValue = null;
                m_MaxValue = null;
            }
        }

        /// <summary>
        /// Validates the first page before any values are generated and shows a message box for the
        /// first problem found. The H boxes that must be filled depend on the checked kinds.
        /// Because TryToParse accepts empty text, each required box is also tested for length.
        /// </summary>
        private bool CheckScaleValues()
        {
            // Boolean and string scales have no numeric limits to check.
            // A fuzzy scale without truth values falls through to the truth-value check below.
            if ((cmbDataTypScale.Text == ScaleClass.coBoolean || cmbDataTypScale.Text == ScaleClass.coString) && !(m_TVGroup == null && rbFuzzy.Checked))
                return true; ;

            // Each flag is true for empty text or for text that parses as the selected value type;
            // the checks below combine these flags with length tests.
            bool isH1Value = TryToParse(edH1.Text);
            bool isH2Value = TryToParse(edH2.Text);
            bool isH3Value = TryToParse(edH3.Text);
            bool isH4Value = TryToParse(edH4.Text);

            // A bivalent scale needs only the limits of the chosen kinds: H1 for chkFuzzy2, H2 and
            // H3 for chkFuzzy3, and H4 for chkFuzzy1. These are the boxes SetupEditsPage1 enables
            // and FillUserValues reads.
            if (rbMVABivalent.Checked)
            {
                if (chkFuzzy2.Checked)
                {
                    if (!isH1Value)
                    {
                        System.Windows.Forms.MessageBox.Show("Assigned value to H1 is different from scale value type");
                        return false;
                    }
                    if (edH1.Text.Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Not assigned value H1");
                        return false;
                    }
                }
                if (chkFuzzy3.Checked)
                {
                    if (!(isH2Value && isH3Value))
                    {
                        System.Windows.Forms.MessageBox.Show("Assigned value to H2 or H3 is different from scale value type");
                        return false;
                    }
                    if (edH2.Text.Length == 0 || edH3.Text.Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Not assigned value H2 or H3");
                        return false;
                    }
                }
                if (chkFuzzy1.Checked)
                {
                    if (!isH4Value)
                    {
                        System.Windows.Forms.MessageBox.Show("Assigned value to H4 is different from scale value type");
                        return false;
                    }
                    if (edH4.Text.Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Not assigned value H4");
                        return false;
                    }
                }
            }
            else
            {
                // Fuzzy intervals for chkFuzzy1 or chkFuzzy2 span H1 to H2, and chkFuzzy3 needs
                // all four limits. CreateIntervalsFuzzy parses them without further checks.
                if (chkFuzzy1.Checked ||
                    chkFuzzy2.Checked)
                {
                    if (!(isH1Value && isH2Value && edH1.Text.Length > 0 && edH2.Text.Length > 0))
                    {
                        System.Windows.Forms.MessageBox.Show("Assigned value H1 or H2 is different from scale value type");
                        return false;
                    }
                }
                if (chkFuzzy3.Checked)
                {
                    if (!(isH1Value && isH2Value && isH3Value && isH4Value && 
                          edH1.Text.Length > 0 && edH2.Text.Length > 0 && edH3.Text.Length > 0 && edH4.Text.Length > 0))
                    {
                        System.Windows.Forms.MessageBox.Show("Assigned value H1 .. H4 is different from scale value type");
                        return false;
                    }
                }
            }
            //if controls are empty, value checking is successful
            bool isMinValue = TryToParse(edMinValue.Text);
            bool isMaxValue = TryToParse(edMaxValue.Text);
            // Empty limits pass because TryToParse accepts empty text. They become null in
            // UpdateMinMaxValues and then the type's extreme values in the generators.
            if (!(isMinValue && isMaxValue))
            {
                System.Windows.Forms.MessageBox.Show("Value assigned as minimum or maximum is different type as scale type");
                return false;
            }

            // A fuzzy scale with no truth value group is refused last, after the limit checks.
            if ((m_TVGroup == null) && rbFuzzy.Checked)
            {
                System.Windows.Forms.MessageBox.Show("Not assigned truth values");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Wraps one input in an ScValue. A single value keeps only Od, with Do null; an interval
        /// keeps both ends. The values stay untyped objects until GenerateScale converts them to
        /// the chosen type.
        /// </summary>
        ScValue CreateScValue(bool interval, object valueOd, object valueDo)
        {
            ScValue scVal = null;
            if (!interval)
            {
                scVal = new ScValue(false);
                scVal.Od = valueOd;
                scVal.Do = null;
                return scVal;
            }
            else
            {
                scVal = new ScValue(true);
                scVal.Od = valueOd;
                scVal.Do = valueDo;
                return scVal;
            }
        }

        /// <summary>
        /// Generates the starting contents of the values page. It first clears the list box and all
        /// generated-value lists, so every pass through the first page starts over. Non-Nominal
        /// bivalent scales get at most one value per kind, Nominal scales one value per input
        /// value, and fuzzy scales a set of intervals from CreateIntervalsFuzzy.
        /// </summary>
        private void FillUserValues()
        {
            lstScaleValues.Items.Clear();
            m_GenValues.Clear();
            m_GenAVGUp.Clear();
            m_GenAVGMiddle.Clear();
            m_GenAVGDown.Clear();
            m_GenAsc.Clear();
            m_GenDesc.Clear();
            ScValue scVal = null;

            if (rbMVABivalent.Checked)
            {
                // A Nominal scale copies each caller-supplied value as a single value. These
                // values are not added to m_GenValues or the kind lists, because GenerujAtributy
                // links them through each attribute's Value instead.
                if (IsScaleBiNominal())
                {
                    if ((m_ValuesList != null) && (m_ValuesList.Count > 0))
                    {
                        foreach (object val in m_ValuesList)
                        {
                            scVal = CreateScValue(false, val, null);
                            lstScaleValues.Items.Add(scVal);
                        }
                    }
                }
                else
                {
                    // A Boolean scale gets one single value taken from chkH1Boolean. It is added
                    // whether or not any kind is checked, and it is not placed in a kind list, so
                    // FillRelations does not link it.
                    if (cmbDataTypScale.Text == ScaleClass.coBoolean)
                    {
                        scVal = CreateScValue(false, chkH1Boolean.Checked, null);
                        m_GenValues.Add(scVal);
                        lstScaleValues.Items.Add(scVal);
                    }
                    else if (cmbDataTypScale.Text == ScaleClass.coString)
                    {
                        // A String scale gets single values: H1 for the ASC kind and H4 for the
                        // DESC kind, each only when text is entered. chkFuzzy3 adds nothing for
                        // strings.
                        if (chkFuzzy2.Checked && edH1.Text.Length > 0)//ASC
                        {
                            scVal = CreateScValue(false, edH1.Text, null);
                            m_GenValues.Add(scVal);
                            lstScaleValues.Items.Add(scVal);
                            m_GenAsc.Add(scVal);
                        }
                        if (chkFuzzy1.Checked && edH4.Text.Length > 0)//DESC
                        {
                            scVal = CreateScValue(false, edH4.Text, null);
                            m_GenValues.Add(scVal);
                            lstScaleValues.Items.Add(scVal);
                            m_GenDesc.Add(scVal);
                        }
                    }
                    else
                    {
                        #region Fuzzy

                        // For ordered types each kind becomes one interval: ASC runs from the
                        // minimum box to H1, AVG from H2 to H3, and DESC from H4 to the maximum
                        // box. An empty minimum or maximum box is replaced by the type's MinValue
                        // or MaxValue. Example: Long with an empty minimum and H1 = 18 gives
                        // Int64.MinValue to 18.
                        if (chkFuzzy2.Checked)//ASC
                        {
                            if (cmbDataTypScale.Text == ScaleClass.coDouble)
                            {
                                scVal = CreateScValue(true, edMinValue.Text.Length <= 0 ? Double.MinValue : Double.Parse(edMinValue.Text), Double.Parse(edH1.Text));
                                m_GenValues.Add(scVal);
                                lstScaleValues.Items.Add(scVal);
                            }
                            else if (cmbDataTypScale.Text == ScaleClass.coLong)
                            {
                                scVal = CreateScValue(true, edMinValue.Text.Length <= 0 ? Int64.MinValue : Int64.Parse(edMinValue.Text), Int64.Parse(edH1.Text));
                                m_GenValues.Add(scVal);
                                lstScaleValues.Items.Add(scVal);
                            }
                            if (cmbDataTypScale.Text == ScaleClass.coDatum)
                            {
                                scVal = CreateScValue(true, edMinValue.Text.Length <= 0 ? DateTime.MinValue.Date : DateTime.Parse(edMinValue.Text).Date, DateTime.Parse(edH1.Text));
                                m_GenValues.Add(scVal);
                                lstScaleValues.Items.Add(scVal);
                            }
                            // The same ScValue object goes into lstScaleValues and into the kind
                            // list, so the relations FillRelations attaches are on the values the
                            // list box shows.
                            m_GenAsc.Add(scVal);
                        }
                        if (chkFuzzy3.Checked)//AVG
                        {
                            if (cmbDataTypScale.Text == ScaleClass.coDouble)
                            {
                                scVal = CreateScValue(true, Double.Parse(edH2.Text), Double.Parse(edH3.Text));
                                m_GenValues.Add(scVal);
                                lstScaleValues.Items.Add(scVal);
                            }
                            else if (cmbDataTypScale.Text == ScaleClass.coLong)
                            {
                                scVal = CreateScValue(true, Int64.Parse(edH2.Text), Int64.Parse(edH3.Text));
                                m_GenValues.Add(scVal);
                                lstScaleValues.Items.Add(scVal);
                            }
                            if (cmbDataTypScale.Text == ScaleClass.coDatum)
                            {
                                scVal = CreateScValue(true, DateTime.Parse(edH2.Text), DateTime.Parse(edH3.Text));
                                m_GenValues.Add(scVal);
                                lstScaleValues.Items.Add(scVal);
                            }
                            m_GenAVGMiddle.Add(scVal);
                        }
                        
                        if (chkFuzzy1.Checked)//DESC
                        {
                            if (cmbDataTypScale.Text == ScaleClass.coDouble)
                            {
                                scVal = CreateScValue(true, Double.Parse(edH4.Text), edMaxValue.Text.Length <= 0 ? Double.MaxValue : Double.Parse(edMaxValue.Text));
                                m_GenValues.Add(scVal);
                                lstScaleValues.Items.Add(scVal);
                            }
                            else if (cmbDataTypScale.Text == ScaleClass.coLong)
                            {
                                scVal = CreateScValue(true, Int64.Parse(edH4.Text), edMaxValue.Text.Length <= 0 ? Int64.MaxValue : Int64.Parse(edMaxValue.Text));
                                m_GenValues.Add(scVal);
                                lstScaleValues.Items.Add(scVal);
                            }
                            if (cmbDataTypScale.Text == ScaleClass.coDatum)
                            {
                                scVal = CreateScValue(true, DateTime.Parse(edH4.Text), edMaxValue.Text.Length <= 0 ? DateTime.MaxValue.Date : DateTime.Parse(edMaxValue.Text).Date);
                                m_GenValues.Add(scVal);
                                lstScaleValues.Items.Add(scVal);
                            }
                            m_GenDesc.Add(scVal);
                        }

                        #endregion
                    }
                }
            }
            else//FuzzyMVA
            {
                // Fuzzy generation needs m_TVGroup; CheckScaleValues has already refused a fuzzy
                // scale without it.
                CreateIntervalsFuzzy();
            }
        }

        /// <summary>
        /// Splits the H limits into intervals whose counts match the truth value group, so that
        /// FillRelations can give each interval one truth value. With N truth values, ASC and DESC
        /// share N-2 intervals between H1 and H2 and each adds one outer interval. AVG builds N-2
        /// rising intervals from H1 to H3, one middle interval from H3 to H4 and N-2 falling
        /// intervals from just above H4 to H2. Only Long and Double value types produce intervals
        /// here.
        /// </summary>
        private void CreateIntervalsFuzzy()
        {
            int trueCount = m_TVGroup.TruthValues.Count;
            bool chk1 = chkFuzzy1.Checked;
            bool chk2 = chkFuzzy2.Checked;
            bool chk3 = chkFuzzy3.Checked;
            ScValue scVal;
            #region LongMVA
            if (cmbDataTypScale.Text == ScaleClass.coLong)
            {
                if ((chkFuzzy1.Checked) || (chkFuzzy2.Checked))
                {
                    #region interval ASC, DESC
                    long od = Int64.Parse(edH1.Text);
                    long doo =Int64.Parse(edH2.Text);
                    long sirka = doo - od;
                    // pocet is N-2, the number of shared intervals. With exactly two truth values
                    // it is 0, and the long division on the next line throws
                    // DivideByZeroException.
                    int pocet = trueCount - 2;
                    // Integer division drops the remainder, but each step advances by intervalLen
                    // + 1, so at least the last interval reaches doo and is clamped. Example: N =
                    // 5, H1 = 10, H2 = 40 gives pocet 3 and intervalLen 10. The intervals are
                    // 10..20, 21..31 and 32..42, the last clamped to 39 when ASC is checked or to
                    // 40 otherwise.
                    long intervalLen = (long)sirka / pocet;
                    long value = od;

                    // DESC gets an extra first interval from the stored minimum, or
                    // Int64.MinValue, up to one below H1. That gives it pocet + 1 = N - 1
                    // intervals, the count FillRelations checks; in the example it is Min..9.
                    if (chkFuzzy1.Checked)
                    {
                        scVal = new ScValue(true);
                        scVal.Od = m_MinValue == null ? Int64.MinValue : m_MinValue;
                        scVal.Do = od - 1;
                        lstScaleValues.Items.Add(scVal);
                        m_GenDesc.Add(scVal);
                    }

                    for (int i = 0; i < pocet; i++)
                    {
                        scVal = new ScValue(true);
                        scVal.Od = value;
                        scVal.Do = (long)scVal.Od + intervalLen;
                        // With ASC checked, the shared intervals stop one below doo because the
                        // ASC closing interval starts at doo. Without ASC, the last shared
                        // interval includes doo itself.
                        if ((long)scVal.Do >= doo)
                        {
                            if (chkFuzzy2.Checked)
                            {
                                scVal.Do = doo - 1;
                            }
                            else
                            {
                                scVal.Do = doo;
                            }
                        }
                        // Shared intervals go into both kind lists when both kinds are checked.
                        // The same object then carries one relation for each of the two
                        // attributes.
                        if (chkFuzzy1.Checked)
                            m_GenDesc.Add(scVal);
                        if (chkFuzzy2.Checked)
                            m_GenAsc.Add(scVal);
                        lstScaleValues.Items.Add(scVal);
                        value = (long)scVal.Do + 1;
                    }

                    // ASC gets a closing interval from H2 to the stored maximum, or
                    // Int64.MaxValue, which also gives it N - 1 intervals. In the example it is
                    // 40..Max after 32..39.
                    if (chkFuzzy2.Checked)
                    {
                        scVal = new ScValue(true);
                        scVal.Od = doo;
                        scVal.Do = m_MaxValue == null ? Int64.MaxValue : m_MaxValue;
                        m_GenAsc.Add(scVal);
                        lstScaleValues.Items.Add(scVal);
                    }
                    #endregion
                }

                // AVG example with N = 5, H1 = 0, H2 = 100, H3 = 40, H4 = 60. Rising intervals:
                // 0..13, 14..27, and 28..41 clamped to 39. Middle: 40..60. Falling, from 61 with
                // intervalLen 13: 61..74, 75..88, and 89..102 clamped to 100. That is 2N - 3 = 7
                // intervals, the total FillRelations expects.
                if (chkFuzzy3.Checked)
                {
                    #region interval AVG_UP, AVG_M, AVG_DOWN
                    long od1 = Int64.Parse(edH1.Text);
                    long doo1 = Int64.Parse(edH2.Text);
                    long od2 = Int64.Parse(edH3.Text);
                    long doo2 = Int64.Parse(edH4.Text);
                    long doLast = m_MaxValue == null ? Int64.MaxValue : (long)m_MaxValue;

                    long od = od1;
                    long doo = od2;
                    long sirka = doo - od;
                    int pocet = trueCount - 2;
                    long intervalLen = (long)sirka / pocet;
                    long value = od;
                    // Gap between neighbouring Long intervals. Intervals include both ends, so
                    // each one starts one above the end of the previous one.
                    long precision = 1;

                    for (int i = 0; i < pocet; i++)
                    {
                        scVal = new ScValue(true);
                        scVal.Od = value;
                        scVal.Do = (long)scVal.Od + intervalLen;
                        // The rising intervals stop one below H3 because the middle interval
                        // starts exactly at H3.
                        if ((long)scVal.Do >= doo)
                        {
                            scVal.Do = doo - precision;
                        }
                        m_GenAVGUp.Add(scVal);
                        lstScaleValues.Items.Add(scVal);
                        value = (long)scVal.Do + precision;
                    }

                    scVal = new ScValue(true);
                    scVal.Od = doo;
                    scVal.Do = doo2;
                    m_GenAVGMiddle.Add(scVal);
                    lstScaleValues.Items.Add(scVal);

                    od = doo2 + precision;
                    doo = doo1;
                    sirka = doo - od;
                    intervalLen = (long)sirka / pocet;
                    value = od;

                    for (int i = 0; i < pocet; i++)
                    {
                        scVal = new ScValue(true);
                        scVal.Od = value;
                        scVal.Do = (long)scVal.Od + intervalLen;
                        if ((long)scVal.Do >= doo)
                        {
                            // The falling intervals may end on H2 itself, since no interval
                            // follows them.
                            scVal.Do = doo;
                        }
                        m_GenAVGDown.Add(scVal);
                        lstScaleValues.Items.Add(scVal);
                        value = (long)scVal.Do + precision;
                    }
                    #endregion
                }
            }//LongMVA
            #endregion
            #region DoubleMVA
            else if (cmbDataTypScale.Text == ScaleClass.coDouble)
            {
                // Double follows the Long scheme, with precision 0.000001 as the gap between
                // neighbours and intervalLen rounded to six decimals. Example: N = 5, H1 = 0, H2 =
                // 1 gives intervalLen 0.333333 and intervals of about 0..0.333333,
                // 0.333334..0.666667 and 0.666668..1.000001. The last is clamped to 1 minus
                // precision with ASC checked, or to 1 without.
                if ((chkFuzzy1.Checked) || (chkFuzzy2.Checked))
                {
                    #region interval ASC, DESC
                    double od = Double.Parse(edH1.Text);
                    double doo = Double.Parse(edH2.Text);
                    double sirka = doo - od;
                    // With two truth values pocet is 0; the double division then yields a
                    // non-finite length instead of throwing, and no shared intervals are made.
                    int pocet = trueCount - 2;
                    double intervalLen = Math.Round((double)(sirka / pocet), 6);
                    double value = od;
                    double precision = 0.000001;

                    if (chkFuzzy1.Checked)
                    {
                        scVal = new ScValue(true);
                        // As for Long, DESC starts at the stored minimum, or Double.MinValue, and
                        // ends one precision step below H1.
                        scVal.Od = m_MinValue == null ? Double.MinValue : m_MinValue;
                        scVal.Do = (double)od - precision;
                        m_GenDesc.Add(scVal);
                        lstScaleValues.Items.Add(scVal);
                    }
                    for (int i = 0; i < pocet; i++)
                    {
                        scVal = new ScValue(true);
                        scVal.Od = value;
                        scVal.Do = (double)scVal.Od + intervalLen;
                        if ((double)scVal.Do >= doo)
                        {
                            if (chkFuzzy2.Checked)
                            {
                                scVal.Do = doo - precision;
                            }
                            else
                            {
                                scVal.Do = doo;
                            }
                        }
                        if (chkFuzzy1.Checked)
                            m_GenDesc.Add(scVal);
                        if (chkFuzzy2.Checked)
                            m_GenAsc.Add(scVal);
                        lstScaleValues.Items.Add(scVal);
                        value = (double)scVal.Do + precision;
                    }
                    if (chkFuzzy2.Checked)
                    {
                        scVal = new ScValue(true);
                        scVal.Od = doo;
                        scVal.Do = m_MaxValue == null ? Double.MaxValue : m_MaxValue;
                        m_GenAsc.Add(scVal);
                        lstScaleValues.Items.Add(scVal);
                    }
                    #endregion
                }

                if (chkFuzzy3.Checked)
                {
                    #region interval AVG_UP, AVG_M, AVG_DOWN
                    double od1 = Double.Parse(edH1.Text);
                    double doo1 = Double.Parse(edH2.Text);
                    double od2 = Double.Parse(edH3.Text);
                    double doo2 = Double.Parse(edH4.Text);
                    double doLast = m_MaxValue == null ? Double.MaxValue : (double)m_MaxValue;
                    
                    double od = od1;
                    double doo = od2;
                    double sirka = doo - od;
                    int pocet = trueCount - 2;
                    double intervalLen = Math.Round((double)(sirka / pocet), 6);
                    double value = od;
                    double precision = 0.000001;
                    
                    for (int i = 0; i < pocet; i++)
                    {
                        scVal = new ScValue(true);
                        scVal.Od = value;
                        scVal.Do = (double)scVal.Od + intervalLen;
                        if ((double)scVal.Do >= doo)
                        {
                            scVal.Do = doo - precision;
                        }
                        m_GenAVGUp.Add(scVal);
                        lstScaleValues.Items.Add(scVal);
                        value = (double)scVal.Do + precision;
                    }

                    // The middle AVG interval covers H3 through H4 exactly; the falling intervals
                    // then start one precision step above H4.
                    scVal = new ScValue(true);
                    scVal.Od = doo;
                    scVal.Do = doo2;
                    m_GenAVGMiddle.Add(scVal);
                    lstScaleValues.Items.Add(scVal);
                    od = doo2 + precision;
                    doo = doo1;
                    sirka = doo - od;
                    intervalLen = Math.Round((double)(sirka / pocet), 6);
                    value = od;

                    for (int i = 0; i < pocet; i++)
                    {
                        scVal = new ScValue(true);
                        scVal.Od = value;
                        scVal.Do = (double)scVal.Od + intervalLen;
                        if ((double)scVal.Do >= doo)
                        {
                            scVal.Do = doo;
                        }
                        m_GenAVGDown.Add(scVal);
                        lstScaleValues.Items.Add(scVal);
                        value = (double)scVal.Do + precision;
                    }
                    #endregion
                }
            }//DoubleMVA
            #endregion
        }

        /// <summary>
        /// Advances one page. From Start it validates and regenerates everything downstream, from
        /// Hodnota it regenerates the attributes, from Atribut it moves to relations, and from
        /// Relation it builds the scale and closes. Each step regenerates the data of the next
        /// page, so changes made on a later page are lost when the user goes back before it and
        /// presses Next again.
        /// </summary>
        private void GotoNextState()
        {
            switch (m_Stav)
            {
                case fmStateEnum.Start:
                    // Validation must come before UpdateMinMaxValues, whose Parse calls would
                    // throw on text that TryToParse rejects. The old values, attributes and tree
                    // nodes are cleared so nothing from an earlier pass survives.
                    if (CheckScaleValues())
                    {
                        UpdateMinMaxValues();//důležité pro správné OD a DO v intervalech fuzzy
                        lstScaleValues.Items.Clear();
                        m_lbAtributes.Clear();
                        tvRelations.Nodes.Clear();
                        FillUserValues();
                        SetupValuesState();
                    }
                    break;
                case fmStateEnum.Hodnota:
                    #region Generujeme Atributy pro MVA a Fuzzy
                    // Regenerating here replaces any attributes the user added or renamed on a
                    // previous visit to the attribute page.
                    GenerujAtributy();//pouze pro navázání generovaných hodnot do stanovených atributů
                    #endregion
                    SetupAtributState();
                    break;
                case fmStateEnum.Atribut:
                    // Typing an attribute name enables Next, so an empty attribute list is
                    // refused here.
                    if (m_lbAtributes.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Scale has no attributes. Please add an attribute");
                        break;
                    }
                    // SetupRelationState rebuilds the relations from the kind lists; the tree is
                    // then expanded so every value shows its attributes.
                    SetupRelationState();
                    if (tvRelations.Nodes.Count > 0)
                        tvRelations.ExpandAll();
                    break;
                case fmStateEnum.Relation:
                    SetupFinishState();
                    break;
                default: SetupStartState();
                    break;
            }
        }

        /// <summary>
        /// Enables only the limit and name boxes that the checked kinds use, matching what
        /// CheckScaleValues requires and what GenerujAtributy and FillUserValues read. For
        /// bivalent, chkFuzzy2 uses H1 (or chkH1Boolean for Boolean) with edAtr1, chkFuzzy3 uses H2
        /// and H3 with edAtr2, and chkFuzzy1 uses H4 with edAtr3. For fuzzy, chkFuzzy1 or chkFuzzy2
        /// use H1 and H2, and chkFuzzy3 uses all four. With clear set, the H boxes and chkH1Boolean
        /// are reset.
        /// </summary>
        private void SetupEditsPage1(bool clear)
        {
            edAtr1.Enabled = false;
            edAtr2.Enabled = false;
            edAtr3.Enabled = false;
            if (rbMVABivalent.Checked)
            {
                picFuzzy2.Image = imgBivalent1;
                picFuzzy3.Image = imgBivalent2;
                picFuzzy1.Image = imgBivalent3;
                // For Boolean the H1 box is replaced by a check box, because FillUserValues takes
                // the single Boolean value from chkH1Boolean.
                if (cmbDataTypScale.Text == ScaleClass.coBoolean)
                {
                    edH1.Visible = false;
                    chkH1Boolean.Visible = true;
                }
                else
                {
                    edH1.Visible = true;
                    chkH1Boolean.Visible = false;
                }
                edH1.Enabled = false;
                chkH1Boolean.Enabled = false;
                edH2.Enabled = false;
                edH3.Enabled = false;
                edH4.Enabled = false;
                if (chkFuzzy1.Checked)//true-false
                {
                    edH4.Enabled = true;
                    edAtr3.Enabled = true;
                }
                if (chkFuzzy3.Checked)//0.5-0.5
                {
                    edH2.Enabled = true;
                    edAtr2.Enabled = true;
                    edH3.Enabled = true;
                }
                if (chkFuzzy2.Checked)//false-true
                {
                    if (edH1.Visible)
                    {
                        edH1.Enabled = true;
                    }
                    else
                    {
                        chkH1Boolean.Enabled = true;
                    }
                    edAtr1.Enabled = true;
                }
            }
            else
            {
                picFuzzy2.Image = imgFuzzy1;
                picFuzzy3.Image = imgFuzzy2;
                picFuzzy1.Image = imgFuzzy3;
                edH1.Enabled = false;
                edH2.Enabled = false;
                edH3.Enabled = false;
                edH4.Enabled = false;

                if (chkFuzzy1.Checked || chkFuzzy2.Checked)//true-false
                {
                    edH1.Enabled = true;
                    edH2.Enabled = true;
                }
                if (chkFuzzy3.Checked)//true-false | 0.5 - 0.5 | false-true
                {
                    edH1.Enabled = true;
                    edH2.Enabled = true;
                    edH3.Enabled = true;
                    edH4.Enabled = true;
                }

                if (chkFuzzy1.Checked)
                {
                    edAtr3.Enabled = true;
                }
                if (chkFuzzy3.Checked)
                {
                    edAtr2.Enabled = true;
                }
                if (chkFuzzy2.Checked)
                {
                    edAtr1.Enabled = true;
                }
            }
            if (clear)
            {
                edH1.Clear();
                edH2.Clear();
                edH3.Clear();
                edH4.Clear();
                chkH1Boolean.Checked = false;
            }
        }

        /// <summary>
        /// Shows the first page with its fields kept, since clear is false. Next is enabled only
        /// when the scale has a name, and Previous is hidden because there is no earlier page.
        /// </summary>
        private void SetupStartState()
        {
            paStep1.Visible = true;
            paStep2.Visible = false;
            paRelations.Visible = false;
            paStep1.BringToFront();
            if (edNazevScale.Text.Length > 0)
                btnNext.Enabled = true;
            else
                btnNext.Enabled = false;
            SetupEditsPage1(false);
            btnPrev.Enabled = false;
            btnNext.Text = "Next";
            btnPrev.Visible = false;
        }

        /// <summary>
        /// Copies the factory inputs into the first page: the limits into the min and max boxes, a
        /// default scale name from the field name when none is set, and the bivalent or fuzzy setup
        /// with every kind unchecked. It must run after BindDataTypes and before SetupEditsPage1,
        /// which enables boxes from the check box state set here.
        /// </summary>
        private void InitAfterStart()
        {
            edMinValue.Text = m_MinValue == null ? "" : m_MinValue.ToString();
            edMaxValue.Text = m_MaxValue == null ? "" : m_MaxValue.ToString();

            if (edNazevScale.Text.Length == 0)
                edNazevScale.Text = "Scale_" + m_FieldName ?? "";
            if (m_Typ.Length > 0)
                cmbDataTypScale.Enabled = false;
            // Fuzzy setup: the scale type combo is locked, the truth values come from m_TVGroup,
            // and edFuzzyCount is disabled and only shows the group size.
            if (m_Fuzzy ?? false)
            {
                gbFuzzy.Enabled = true;
                lblFuzzy.Enabled = true;
                edFuzzyCount.Enabled = false;
                rbFuzzy.Checked = true;
                if (m_ScaleActivate == fmActivateEnum.scaleEditorEnum)
                    rbMVABivalent.Enabled = true;
                else
                    rbMVABivalent.Enabled = false;
                chkFuzzy1.Checked = false;
                chkFuzzy1.Enabled = true;
                chkFuzzy2.Checked = false;
                chkFuzzy2.Enabled = true;
                chkFuzzy3.Checked = false;
                chkFuzzy3.Enabled = true;
                cmbScaleType.Enabled = false;
                lblScaleType.Enabled = false;

                // Without a truth value group the combo stays empty, and CheckScaleValues will
                // refuse the fuzzy scale.
                if (m_TVGroup != null)
                {
                    edFuzzyCount.Text = string.Format("{0}", m_TVGroup.ValuesCount);
                    cmbFuzzyValues.Enabled = true;
                    cmbFuzzyValues.DataBindings.Clear();
                    cmbFuzzyValues.DataSource = m_TVGroup.TruthValues;
                    cmbFuzzyValues.SelectedIndex = 0;
                }
            }
            else
            {
                // Bivalent setup: the kind check boxes start unchecked and disabled and the scale
                // type combo is enabled. The check boxes are enabled again by EfmMVAWizard_Load or
                // by selecting the User scale type.
                gbFuzzy.Enabled = false;
                rbMVABivalent.Checked = true;
                if (m_ScaleActivate == fmActivateEnum.scaleEditorEnum)
                    rbFuzzy.Enabled = true;
                else
                    rbFuzzy.Enabled = false;
                lblFuzzy.Enabled = false;
                edFuzzyCount.Enabled = false;
                cmbFuzzyValues.Enabled = false;
                
                cmbFuzzyValues.DataBindings.Clear();
                cmbFuzzyValues.DataSource = null;
                cmbFuzzyValues.SelectedIndex = -1;

                chkFuzzy1.Checked = false;
                chkFuzzy1.Enabled = false;
                chkFuzzy2.Checked = false;
                chkFuzzy2.Enabled = false;
                chkFuzzy3.Checked = false;
                chkFuzzy3.Enabled = false;
                cmbScaleType.Enabled = true;
                lblScaleType.Enabled = true;
            }
        }

        /// <summary>
        /// Marks the final state and builds the scale. CreateScaleByWizzard sets DialogResult to OK
        /// and closes the form, which ends ShowDialog in the factory.
        /// </summary>
        private void SetupFinishState()
        {
            m_Stav = fmStateEnum.Finish;
            CreateScaleByWizzard();
        }

        /// <summary>
        /// Sets up dialog for working with relations
        /// </summary>
        private void SetupRelationState()
        {
            // Relations are rebuilt each time this page is shown. The attribute list is copied,
            // FillRelations replaces all relations on the values from the kind lists, and
            // FillRelationValues redraws the tree, so manual assignments from an earlier visit are
            // lost. FillRelations must run before FillRelationValues because the tree is drawn
            // from the relations.
            paStep1.Visible = false;
            paStepAtributes.Visible = false;
            paStepValues.Visible = false;
            paRelations.Visible = true;
            paRelations.BringToFront();
            btnNext.Text = "Finish";
            btnNext.Enabled = true;
            btnPrev.Visible = true;
            btnPrev.Enabled = true;
            FillRelationAtributes();
            FillRelations();
            FillRelationValues();
            tvRelations.Refresh();
            tvRelations.ExpandAll();

            // The truth value combo is shown only for fuzzy scales; btnRelationAdd_Click reads it
            // only when rbMVABivalent is unchecked.
            if (m_Fuzzy ?? false)
            {
                SetupComboFuzzyValue();
                lblRelationTV.Visible = true;
            }
            else
            {
                cmbRelationTV.Visible = false;
                lblRelationTV.Visible = false;
            }

            m_Stav = fmStateEnum.Relation;
        }

        /// <summary>
        /// Replaces every relation on the listed values with generated ones. For bivalent scales,
        /// each Nominal attribute is linked to the ScValue in its Value, and each kind attribute to
        /// every value in its kind list, with no truth value set. For fuzzy scales, a kind is
        /// linked only when its list has the expected count (N - 1 for ASC and DESC, 2N - 3 for
        /// AVG), and each interval gets a truth value chosen by its position.
        /// </summary>
        private void FillRelations()
        {
            //smazání starých relací
            foreach (ScValue val in lstScaleValues.Items)
            {
                val.Relace.Clear();
            }

            #region Fill MVA relations
            ScAtribute descAtr = null;
            ScAtribute ascAtr = null;
            ScAtribute avgAtr = null;
            ScRelation rel = null;
            int indexTrueValue = 0;
            if (rbMVABivalent.Checked)
            {
                foreach (ScAtribute atr in m_lbAtributes)
                {
                    // Only attributes made for a Nominal scale carry an ScValue in Value; the kind
                    // attributes are matched by FuzzyA below.
                    if (atr.Value is ScValue)
                    {
                        rel = new ScRelation(atr);
                        (atr.Value as ScValue).Relace.Add(rel);
                    }
                }

                // If several attributes share a FuzzyA number, the last one wins, so at most one
                // attribute per kind gets generated relations.
                foreach (ScAtribute atr in m_lbAtributes)
                {
                    if (atr.FuzzyA == 1)
                        descAtr = atr;
                    if (atr.FuzzyA == 2)
                        ascAtr = atr;
                    if (atr.FuzzyA == 3)
                        avgAtr = atr;
                }
                if (descAtr != null)
                {
                    indexTrueValue = 1;
                    foreach (ScValue val in m_GenDesc)
                    {
                        rel = new ScRelation(descAtr);
                        val.Relace.Add(rel);
                        indexTrueValue = indexTrueValue + 1;
                    }
                }
                if (ascAtr != null)
                {
                    indexTrueValue = 1;
                    foreach (ScValue val in m_GenAsc)
                    {
                        rel = new ScRelation(ascAtr);
                        val.Relace.Add(rel);
                        indexTrueValue = indexTrueValue + 1;
                    }
                }
                if (avgAtr != null)
                {
                    indexTrueValue = 1;
                    foreach (ScValue val in m_GenAVGMiddle)
                    {
                        rel = new ScRelation(avgAtr);
                        val.Relace.Add(rel);
                        indexTrueValue = indexTrueValue + 1;
                    }
                }
            }
            else
            {
                // TVArray is indexed by position. Index 0 is never used by the generated
                // relations, because ASC counts up from 1 and DESC and AVG stop at 1.
                TruthValue[] TVArray = m_TVGroup.TruthValues.ToArray();

                foreach (ScAtribute atr in m_lbAtributes)
                {
                    if (atr.FuzzyA == 1)
                    {
                        descAtr = atr;
                    }
                    if (atr.FuzzyA == 2)
                        ascAtr = atr;
                    if (atr.FuzzyA == 3)
                        avgAtr = atr;
                }
                if (descAtr != null)
                {
                    // DESC example with N = 5: its four intervals Min..9, 10..20, 21..31 and
                    // 32..39 get TVArray[4], [3], [2] and [1], so the index falls as the input
                    // grows.
                    if (m_GenDesc.Count == m_TVGroup.TruthValues.Count - 1)
                    {
                        indexTrueValue = TVArray.Length - 1;
                        foreach (ScValue val in m_GenDesc)
                        {
                            rel = new ScRelation(descAtr);
                            rel.IDFuzzy = TVArray[indexTrueValue].TruthValueOID;
                            rel.Fuzzy = TVArray[indexTrueValue].Value.ToString();
                            val.Relace.Add(rel);
                            indexTrueValue = indexTrueValue - 1;
                        }
                    }
                        
                }
                if (ascAtr != null)
                {
                    // ASC walks the other way: the same shared intervals get TVArray[1], [2] and
                    // [3], and the closing interval 40..Max gets TVArray[4].
                    if (m_GenAsc.Count == m_TVGroup.TruthValues.Count - 1)
                    {
                        indexTrueValue = 1;
                        foreach (ScValue val in m_GenAsc)
                        {
                            rel = new ScRelation(ascAtr);
                            rel.IDFuzzy = TVArray[indexTrueValue].TruthValueOID;
                            rel.Fuzzy = TVArray[indexTrueValue].Value.ToString();
                            val.Relace.Add(rel);
                            indexTrueValue = indexTrueValue + 1;
                        }
                    }
                        
                }
                if (avgAtr != null)
                {
                    // AVG example with N = 5: the rising intervals get TVArray[1], [2] and [3],
                    // the middle interval gets TVArray[4], the last entry, and the falling
                    // intervals get [3], [2] and [1]. A count that does not match leaves the AVG
                    // attribute without generated relations.
                    if (m_GenAVGUp.Count + m_GenAVGMiddle.Count + m_GenAVGDown.Count == 2 * m_TVGroup.TruthValues.Count - 3)
                    {
                        indexTrueValue = 1;
                        foreach (ScValue val in m_GenAVGUp)
                        {
                            rel = new ScRelation(avgAtr);
                            rel.IDFuzzy = TVArray[indexTrueValue].TruthValueOID;
                            rel.Fuzzy = TVArray[indexTrueValue].Value.ToString();
                            val.Relace.Add(rel);
                            indexTrueValue = indexTrueValue + 1;
                        }
                        indexTrueValue = TVArray.Length - 1;
                        foreach (ScValue val in m_GenAVGMiddle)
                        {
                            rel = new ScRelation(avgAtr);
                            rel.IDFuzzy = TVArray[indexTrueValue].TruthValueOID;
                            rel.Fuzzy = TVArray[indexTrueValue].Value.ToString();
                            val.Relace.Add(rel);
                        }

                        indexTrueValue = TVArray.Length - 2;
                        foreach (ScValue val in m_GenAVGDown)
                        {
                            rel = new ScRelation(avgAtr);
                            rel.IDFuzzy = TVArray[indexTrueValue].TruthValueOID;
                            rel.Fuzzy = TVArray[indexTrueValue].Value.ToString();
                            val.Relace.Add(rel);
                            indexTrueValue = indexTrueValue - 1;
                        }
                    }
                        
                }
                
            }
            #endregion
        }

        /// <summary>
        /// Sets up dialog for working with atributes
        /// </summary>
        private void SetupAtributState()
        {
            // Shows the attribute page bound to m_lbAtributes. Next and Delete are enabled only
            // while the list has entries, and the value buttons are disabled because the values
            // page is hidden.
            paStep1.Visible = false;
            paStep2.Visible = true;
            paStep2.BringToFront();
            paStepAtributes.Visible = true;
            paStepValues.Visible = false;
            paStepAtributes.BringToFront();
            btnNext.Text = "Next";
            if (m_lbAtributes.Count > 0)
            {
                btnDeleteAtribut.Enabled = true;
                btnNext.Enabled = true;
            }
            else
            {
                btnDeleteAtribut.Enabled = false;
                btnNext.Enabled = false;
            }
            btnAddValue.Enabled = false;//hodnota
            btnDeleteValue.Enabled = false;//hodnota
            btnAddAtribut.Enabled = true;
            btnPrev.Enabled = true;
            btnPrev.Visible = true;
            if (m_Fuzzy ?? false)
            {
                SetupComboFuzzyValue();
            }
            m_Stav = fmStateEnum.Atribut;
            // The binding is rebuilt on each entry because GenerujAtributy may have refilled the
            // list. DisplayMember shows AtribName, and RefreshLBAtributy makes the list box pick
            // up the current contents.
            lbAtributy.DataBindings.Clear();
            lbAtributy.DataSource = m_lbAtributes;
            lbAtributy.DisplayMember = "AtribName";
            lbAtributy.ValueMember = "OID";
            RefreshLBAtributy();
        }

        /// <summary>
        /// Sets up dialog for working with values
        /// </summary>
        private void SetupValuesState()
        {
            // Shows the values page without regenerating anything, so returning here from the
            // attribute page keeps the current values. The controls for copying input values are
            // shown only when the caller supplied m_ValuesList.
            paStep1.Visible = false;
            paStep2.Visible = true;
            paStep2.BringToFront();
            paStepAtributes.Visible = false;
            paRelations.Visible = false;
            paStepValues.Visible = true;
            paStepValues.BringToFront();
            btnNext.Text = "Next";
            btnPrev.Enabled = true;
            btnPrev.Visible = true;
            lblNameScale.Text = edNazevScale.Text;

            if (m_ValuesList == null)
            {
                lblValues.Visible = false;
                cmbValues.Visible = false;
                btnFillValues.Visible = false;
                btnAddSelect.Visible = false;
            }
            else
            {
                // Example: ten distinct input values give the label Distinct values (10).
                lblValues.Text = string.Format("Distinct values ({0})", m_ValuesList.Count);
                lblValues.Visible = true;
                cmbValues.Visible = true;
                btnFillValues.Visible = true;
                btnAddSelect.Visible = true;
            }

            cmbValues.DataSource = m_ValuesList == null ? null : m_ValuesList;
            // The header shows the three bivalent images, or, for a fuzzy scale, the images of the
            // checked kinds packed from the left in the order chkFuzzy1, chkFuzzy2, chkFuzzy3.
            // Example: with only chkFuzzy2 and chkFuzzy3 checked, picFuzzy2's image goes first and
            // picFuzzy3's second.
            if (rbMVABivalent.Checked)
            {
                picCreatedScale.Image = imgBivalent1;
                picCreatedScale2.Image = imgBivalent2;
                picCreatedScale3.Image = imgBivalent3;
            }
            else
            {
                picCreatedScale.Image = null;
                picCreatedScale2.Image = null;
                picCreatedScale3.Image = null;
                if (chkFuzzy1.Checked)
                {
                    picCreatedScale.Image = picFuzzy1.Image;
                    if (chkFuzzy2.Checked)
                    {
                        picCreatedScale2.Image = picFuzzy2.Image;
                        if (chkFuzzy3.Checked)
                        {
                            picCreatedScale3.Image = picFuzzy3.Image;
                        }
                    }
                    else
                    {
                        if (chkFuzzy3.Checked)
                        {
                            picCreatedScale2.Image = picFuzzy3.Image;
                        }
                    }
                }
                else
                {
                    if (chkFuzzy2.Checked)
                    {
                        picCreatedScale.Image = picFuzzy2.Image;
                        if(chkFuzzy3.Checked)
                        {
                            picCreatedScale2.Image = picFuzzy3.Image;
                        }
                    }
                    else
                    {
                        if (chkFuzzy3.Checked)
                        {
                            picCreatedScale.Image = picFuzzy3.Image;
                        }
                    }
                }
            }
            btnAddValue.Enabled = true;
            m_Stav = fmStateEnum.Hodnota;
            // Single-value mode is selected again on every entry. Intervals are not offered for
            // Boolean, whose values come from chkBoolValue.
            rbValue.Checked = true;
            rbInterval.Enabled = cmbDataTypScale.Text != ScaleClass.coBoolean;
            // Next needs at least one value, so an empty list keeps the wizard on this page.
            if (lstScaleValues.Items.Count <= 0)
            {
                btnNext.Enabled = false;
                btnDeleteValue.Enabled = false;
            }
            else
            {
                btnNext.Enabled = true;
                btnDeleteValue.Enabled = true;
            }
            if (cmbDataTypScale.Text == ScaleClass.coBoolean)//boolean
            {
                chkBoolValue.Visible = true;
                edDo.Visible = false;
                lblHodnotaDo.Visible = false;
                lblHodnotaOd.Text = "Value";
                edOd.Visible = false;
            }
            else
            {
                chkBoolValue.Visible = false;
                edDo.Visible = false;
                lblHodnotaDo.Visible = false;
                lblHodnotaOd.Text = "Value";
            }
        }

        /// <summary>
        /// Fills the designer combo on the relations page with the group's truth values and selects
        /// the first. With an empty group the DataSource is not replaced.
        /// </summary>
        private void SetupComboFuzzyValue()
        {
            cmbRelationTV.Visible = true;
            cmbRelationTV.DataBindings.Clear();
            if (m_TVGroup.ValuesCount > 0)
            {
                cmbRelationTV.DataSource = m_TVGroup.TruthValues;
                cmbRelationTV.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Both radio buttons raise CheckedChanged when the user switches between them, so
        /// ChangeScaleType runs twice. It works only from the current control state, so the second
        /// run applies the same settings again. Changes made while a factory has m_Init set are
        /// ignored.
        /// </summary>
        private void TypeMVAChanged(object sender, EventArgs e)
        {
            if (!m_Init)
                ChangeScaleType();
        }

        /// <summary>
        /// Resets the first page when switching between bivalent and fuzzy. Every kind check box is
        /// unchecked and enabled, the H boxes are cleared and disabled, and the scale type combo is
        /// enabled only for bivalent.
        /// </summary>
        private void ChangeScaleType()
        {
            if (rbMVABivalent.Checked)
            {
                picFuzzy2.Image = imgBivalent1;
                picFuzzy3.Image = imgBivalent2;
                picFuzzy1.Image = imgBivalent3;

                edAtr1.Enabled = false;
                edAtr2.Enabled = false;
                edAtr3.Enabled = false;

                edFuzzyCount.Clear();
                lblFuzzy.Enabled = false;
                edFuzzyCount.Enabled = false;
                lblTruthValues.Enabled = false;
                cmbFuzzyValues.DataBindings.Clear();
                cmbFuzzyValues.DataSource = null;
                cmbFuzzyValues.SelectedIndex = -1; 
                cmbFuzzyValues.Enabled = false;

                chkFuzzy1.Checked = false;
                chkFuzzy1.Enabled = true;
                chkFuzzy2.Checked = false;
                chkFuzzy2.Enabled = true;
                chkFuzzy3.Checked = false;
                chkFuzzy3.Enabled = true;

                cmbScaleType.Enabled = true;
                lblScaleType.Enabled = true;

                gbFuzzy.Enabled = false;
                if (cmbDataTypScale.Text == ScaleClass.coBoolean)
                {
                    edH1.Visible = false;
                    edH1.Clear();
                    chkH1Boolean.Visible = true;
                }
                else
                {
                    edH1.Visible = false;
                    edH1.Clear();
                    chkH1Boolean.Visible = false;
                }
                edH2.Enabled = false;
                edH2.Clear();
                edH3.Enabled = false;
                edH3.Clear();
                edH4.Enabled = false;
                edH4.Clear();
            }
            else//fuzzy
            {
                gbFuzzy.Enabled = true;
                picFuzzy2.Image = imgFuzzy1;
                picFuzzy3.Image = imgFuzzy2;
                picFuzzy1.Image = imgFuzzy3;

                edAtr1.Enabled = false;
                edAtr2.Enabled = false;
                edAtr3.Enabled = false;

                edFuzzyCount.Enabled = true;
                lblTruthValues.Enabled = true;
                cmbFuzzyValues.Enabled = true;
                lblFuzzy.Enabled = true;

                chkFuzzy1.Checked = false;
                chkFuzzy1.Enabled = true;
                chkFuzzy2.Checked = false;
                chkFuzzy2.Enabled = true;
                chkFuzzy3.Checked = false;
                chkFuzzy3.Enabled = true;

                cmbFuzzyValues.DataBindings.Clear();
                // The truth value combo is refilled from m_TVGroup; when the caller supplied no
                // group it stays empty.
                cmbFuzzyValues.DataSource = (m_TVGroup != null) ? m_TVGroup.TruthValues : null;

                edH1.Enabled = false;
                edH1.Clear();
                edH2.Enabled = false;
                edH2.Clear();
                edH3.Enabled = false;
                edH3.Clear();
                edH4.Enabled = false;
                edH4.Clear();

                cmbScaleType.Enabled = false;
                lblScaleType.Enabled = false;
            }
        }

        /// <summary>
        /// Handles text changes of both the scale name and the value type. Next needs both to be
        /// non-empty, a Boolean type forces a bivalent scale, and the H limits are cleared on every
        /// change, including each keystroke in the name box.
        /// </summary>
        private void ZmenaTextuTypuMVA(object sender, EventArgs e)
        {
            if (m_Init)
                return;
            if (edNazevScale.Text != "" && cmbDataTypScale.Text != "")
                btnNext.Enabled = true;
            else
                btnNext.Enabled = false;
            if (rbMVABivalent.Checked)
            {
                edH1.Enabled = true;
            }
            if (cmbDataTypScale.Text == ScaleClass.coBoolean)
            {
                rbMVABivalent.Checked = true;
                rbFuzzy.Enabled = false;
                
            }
            else
            {
                rbFuzzy.Enabled = true;
            }

            edH1.Clear();
            edH2.Clear();
            edH3.Clear();
            edH4.Clear();
        }


        /// <summary>
        /// Add is enabled only while a name is typed, and Next follows the same rule on this page.
        /// </summary>
        private void edNazevAtributu_TextChanged(object sender, EventArgs e)
        {
            if (edNazevAtributu.Text == "")
            {
                btnNext.Enabled = false;
                btnAddAtribut.Enabled = false;
            }
            else
            {
                btnAddAtribut.Enabled = true;
                btnNext.Enabled = true;
            }
        }

        /// <summary>
        /// Switches the entry boxes between a single value and an interval. In interval mode the
        /// second box and its label appear, and btnAddValue also reads edDo.
        /// </summary>
        private void rbValue_CheckedChanged(object sender, EventArgs e)
        {
            if (rbValue.Checked)
            {
                chkBoolValue.Visible = false;
                edDo.Visible = false;
                lblHodnotaDo.Visible = false;
                lblHodnotaOd.Text = "Value";
            }
            else
            {
                chkBoolValue.Visible = false;
                edDo.Visible = true;
                lblHodnotaDo.Visible = true;
                lblHodnotaOd.Text = "Value from";
            }
        }

        /// <summary>
        /// Checks text against the selected value type using the current culture's parsing rules.
        /// Empty text counts as valid, and any type other than Long, Double, date and coCas accepts
        /// any text, so callers that need a value must also test its length.
        /// </summary>
        private bool TryToParse(string hodnota)
        {
            if (hodnota.Length == 0)
                return true;
            if (cmbDataTypScale.Text == ScaleClass.coLong)
            {
                Int64 parsedValue;
                return Int64.TryParse(hodnota, out parsedValue);
            }
            else if (cmbDataTypScale.Text == ScaleClass.coDouble)
            {
                Double parsedValue;
                return Double.TryParse(hodnota, out parsedValue);
            }
            else if (cmbDataTypScale.Text == ScaleClass.coDatum)
            {
                DateTime parsedValue;
                return DateTime.TryParse(hodnota, out parsedValue);
            }
            else if (cmbDataTypScale.Text == ScaleClass.coCas)
            {
                DateTime parsedValue;
                return DateTime.TryParse(hodnota, out parsedValue);
            }
            return true;
        }

        /// <summary>
        /// Shared Validating handler for both value boxes. Cancelling keeps focus in the box until
        /// its text parses as the value type, and the second box is checked only in interval mode.
        /// </summary>
        private void edOd_Validating(object sender, CancelEventArgs e)
        {
            bool val1 = true;
            bool val2 = true;
            if (edOd.Text.Length > 0)
            {
                val1 = TryToParse(edOd.Text);
                if (!val1)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("Wrong assigned value ({0}) for data type {1}", edOd.Text, cmbDataTypScale.Text));
                }
            }
            if (rbInterval.Checked && edDo.Text.Length > 0)
            {
                val2 = TryToParse(edDo.Text);
                if (!val2)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("Wrong assigned value ({0}) for data type {1}", edDo.Text, cmbDataTypScale.Text));
                }
            }
            e.Cancel = !val1 || !val2;
        }

        /// <summary>
        /// Adds a typed value to the list. Values are stored as text, or as a bool for Boolean, and
        /// converted only in GenerateScale. Do takes edDo's text even for a single value. The new
        /// item is selected and Next is enabled.
        /// </summary>
        private void btnAddValue_Click(object sender, EventArgs e)
        {
            bool val1 = true;
            bool val2 = true;
            val1 = TryToParse(edOd.Text);
            if (rbInterval.Checked)
            {
                val2 = TryToParse(edDo.Text);
            }
            if (!val1 || !val2)
            {
                System.Windows.Forms.MessageBox.Show("Bad format input values");
            }
            else
            {
                ScValue val = new ScValue(rbInterval.Checked);
                if (cmbDataTypScale.Text == ScaleClass.coBoolean)
                {
                    val.Od = chkBoolValue.Checked;
                }
                else
                {
                    val.Od = edOd.Text;
                }
                val.Do = edDo.Text;
                lstScaleValues.BeginUpdate();
                try
                {
                    lstScaleValues.Items.Add(val);
                    lstScaleValues.SelectedIndex = lstScaleValues.Items.Count - 1;
                }
                finally
                {
                    lstScaleValues.EndUpdate();
                    edOd.Clear();
                    edDo.Clear();
                }
                if (lstScaleValues.Items.Count > 0)
                {
                    btnNext.Enabled = true;
                    btnDeleteValue.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Removes the selected value from the list box and from m_GenValues. GenerateScale reads
        /// only the list box, so a value removed here is left out of the scale.
        /// </summary>
        private void btnDeleteValue_Click(object sender, EventArgs e)
        {
            if (lstScaleValues.SelectedIndex < 0)
                return;
            if (m_GenValues != null)
                m_GenValues.Remove(lstScaleValues.Items[lstScaleValues.SelectedIndex] as ScValue);
            if (lstScaleValues.SelectedIndex >= 0)
                lstScaleValues.Items.Remove(lstScaleValues.Items[lstScaleValues.SelectedIndex]);
            if (lstScaleValues.Items.Count <= 0)
            {
                btnNext.Enabled = false;
                btnDeleteValue.Enabled = false;
            }
        }

        /// <summary>
        /// Steps back one page without regenerating any data. After going back to Start, the next
        /// press of Next regenerates the values from the first page.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            switch (m_Stav)
            {
                case fmStateEnum.Start: m_Stav = fmStateEnum.Start;
                    SetupStartState();
                    break;
                case fmStateEnum.Hodnota: m_Stav = fmStateEnum.Start;
                    SetupStartState();
                    break;
                case fmStateEnum.Atribut: m_Stav = fmStateEnum.Hodnota;
                    SetupValuesState();
                    break;
                case fmStateEnum.Relation: m_Stav = fmStateEnum.Atribut;
                    SetupAtributState();
                    break;
                case fmStateEnum.Finish: m_Stav = fmStateEnum.Relation;
                    SetupRelationState();
                    break;
            }
        }

        /// <summary>
        /// Adds a manual attribute with the next ID. Names must be unique by exact, case-sensitive
        /// comparison through IsSameAtributName. Neither Value nor FuzzyA is set here, so these
        /// attributes are linked to values by hand on the relations page.
        /// </summary>
        private void btnAddAtribut_Click(object sender, EventArgs e)
        {
            if (edNazevAtributu.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Not assigned attribute name");
                return;
            }
            if (m_lbAtributes != null && m_lbAtributes.Count > 0)
            {
                if (m_lbAtributes.Exists(IsSameAtributName))
                {
                    System.Windows.Forms.MessageBox.Show("Attribute with the same name exist. Please change attribute name");
                    return;
                }
            }

            var atr = new ScAtribute(m_AtrID++);
            atr.AtribName = edNazevAtributu.Text;
            m_lbAtributes.Add(atr);
            RefreshLBAtributy();
            edNazevAtributu.Clear();
            lbAtributy.SelectedIndex = lbAtributy.Items.Count - 1;
            if (lbAtributy.Items.Count > 0)
            {
                btnNext.Enabled = true;
                btnDeleteAtribut.Enabled = true;
            }
            else
            {
                btnNext.Enabled = false;
                btnDeleteAtribut.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the selected attribute; the relations are rebuilt from m_lbAtributes the next
        /// time the relations page is entered.
        /// </summary>
        private void btnDeleteAtribut_Click(object sender, EventArgs e)
        {
            if (lbAtributy.SelectedItem != null)
            {
                m_lbAtributes.Remove(lbAtributy.SelectedItem as ScAtribute);
                RefreshLBAtributy();
            }
            if (lbAtributy.Items.Count > 0)
            {
                btnNext.Enabled = true;
                btnDeleteAtribut.Enabled = true;
            }
            else
            {
                btnNext.Enabled = false;
                btnDeleteAtribut.Enabled = false;
            }
        }

        /// <summary>
        /// Enter, a double click and F2 all open the in-place rename box.
        /// </summary>
        private void lbAtributy_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                CreateEditBox(sender);
            }
        }

        private void lbAtributy_DoubleClick(object sender, EventArgs e)
        {
            CreateEditBox(sender);
        }

        private void lbAtributy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F2)
            {
                CreateEditBox(sender);
            }
        }

        /// <summary>
        /// Lays m_EditBox over the selected item's rectangle and adds it to the list box's
        /// controls; Enter or leaving the box commits the text through LBEditBox_LostFocus. The
        /// early return skips an empty list, which has no item to edit.
        /// </summary>
        private void CreateEditBox(object sender)
        {
            if (m_lbAtributes.Count == 0)
                return;
            ListBox lListBox = (ListBox)sender;
            int itemIndex = lListBox.SelectedIndex;
            System.Drawing.Rectangle rectangle = lListBox.GetItemRectangle(itemIndex);
            string value = (lListBox.Items[itemIndex] as ScAtribute).AtribName;
            m_EditBox.Location = new Point(rectangle.X, rectangle.Y);
            m_EditBox.Size = new Size(rectangle.Width, rectangle.Height);
            m_EditBox.Show();
            lListBox.Controls.AddRange(new Control[] { m_EditBox });
            m_EditBox.Text = value;
            m_EditBox.Focus();
            m_EditBox.SelectAll();
            m_EditBox.KeyPress += new KeyPressEventHandler(LBEditBox_KeyPress);
            m_EditBox.LostFocus += new System.EventHandler(LBEditBox_LostFocus);
        }

        /// <summary>
        /// Copies the attributes into the multi-select list on the relations page. The items are
        /// the ScAtribute objects themselves, which btnRelationAdd_Click casts back.
        /// </summary>
        public void FillRelationAtributes()
        {
            lbRelationAtributes.Items.Clear();
            foreach (object atr in m_lbAtributes)
            {
                lbRelationAtributes.Items.Add(atr);
            }    
        }

        /// <summary>
        /// Rebuilds the tree with one root node per listed value, tagged with its ScValue, and one
        /// child per relation, tagged with its ScRelation. A child with a negative IDFuzzy shows
        /// the attribute alone; other children also show the truth value.
        /// </summary>
        public void FillRelationValues()
        {
            tvRelations.Nodes.Clear();
            TreeNode nodeHodnota = null;
            TreeNode nodeRelace = null;
            foreach (ScValue val in lstScaleValues.Items)
            {
                nodeHodnota = new TreeNode();
                nodeHodnota.Text = val.ToString();
                nodeHodnota.Tag = val;
                foreach (ScRelation rel in val.Relace)
                {
                    nodeRelace = new TreeNode();
                    if (rel.IDFuzzy < 0)
                        nodeRelace.Text = rel.Atribut.ToString();
                    else
                        nodeRelace.Text = string.Format("{0} - Fuzzy ({1})", rel.Atribut, rel.Fuzzy);
                    nodeRelace.Tag = rel;
                    nodeHodnota.Nodes.Add(nodeRelace);
                }
                nodeHodnota.ForeColor = System.Drawing.Color.Brown;
                tvRelations.Nodes.Add(nodeHodnota);
            }
        }

        /// <summary>
        /// Links each selected attribute to the selected value node, skipping attributes the value
        /// already has according to ExistAtrib. Only root nodes are accepted. Fuzzy relations take
        /// the OID and text of the truth value selected in cmbRelationTV.
        /// </summary>
        private void btnRelationAdd_Click(object sender, EventArgs e)
        {
            if (tvRelations.SelectedNode == null || tvRelations.SelectedNode.Level > 0)
                return;
            ScValue val = tvRelations.SelectedNode.Tag as ScValue;
            bool exist = false;
            TreeNode relace = null;
            foreach (object item in lbRelationAtributes.SelectedItems)
            {
                ScAtribute atr = item as ScAtribute;
                exist = val.ExistAtrib(atr);

                if (!exist)
                {
                    ScRelation rel = new ScRelation(atr);
                    if (!rbMVABivalent.Checked)
                    {
                        rel.IDFuzzy = (cmbRelationTV.SelectedItem as TruthValue).TruthValueOID;
                        rel.Fuzzy = (cmbRelationTV.SelectedItem as TruthValue).ToString();
                    }
                    val.Relace.Add(rel);
                    relace = new TreeNode();
                    if (rel.IDFuzzy < 0)
                        relace.Text = rel.Atribut.ToString();
                    else
                        relace.Text = string.Format("{0} - Fuzzy ({1})", rel.Atribut, rel.Fuzzy);

                    relace.Tag = rel;
                    tvRelations.SelectedNode.Nodes.Add(relace);
                }
            }
            tvRelations.SelectedNode.Expand();
            lbRelationAtributes.ClearSelected();
        }

        /// <summary>
        /// Removes a relation node together with its ScRelation. Only child nodes at level 1
        /// qualify, and the parent node's tag is the ScValue that owns the relation.
        /// </summary>
        private void btnRelationDel_Click(object sender, EventArgs e)
        {
            if (tvRelations.SelectedNode == null || tvRelations.SelectedNode.Level != 1)
                return;
            ScRelation rel = tvRelations.SelectedNode.Tag as ScRelation;
            ScValue val = tvRelations.SelectedNode.Parent.Tag as ScValue;
            val.Relace.Remove(rel);
            tvRelations.SelectedNode.Parent.Nodes.Remove(tvRelations.SelectedNode);
        }

        /// <summary>
        /// Builds the scale and ends ShowDialog with OK, which the factory methods check before
        /// returning m_Scale.
        /// </summary>
        private void CreateScaleByWizzard()
        {
            m_Scale = null;
            GenerateScale();
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Turns the wizard's lists into a Scale or FuzzyScale of the selected value type.
        /// Attributes are created first, and each ScAtribute stores its new ScaleAtribute in
        /// ScaleAtr. Values are then created in list box order, and each ScRelation becomes a
        /// ScaleRelation using those OIDs, so attributes must be added before values. Fuzzy
        /// relations also carry IDFuzzy as TruthValueOID. Boolean scales are always plain Scale
        /// objects, and any unlisted type throws.
        /// </summary>
        private void GenerateScale()
        {
            Scale sc = null;
            FuzzyScale fuzzySc = null;

            // The scale type is the combo's enum value, converted through its text.
            EnumScaleType enumScaleType = ScaleClass.ConvertScaleType(cmbScaleType.SelectedValue.ToString());
            
            // m_Typ is reset from the combo so the branches below follow the type the user
            // selected.
            m_Typ = cmbDataTypScale.SelectedItem.ToString();
            if (m_Typ == ScaleClass.coString)
            {
                if (rbFuzzy.Checked)
                {
                    // The fuzzy scale takes the group's size and its truth value list, to which
                    // the relations' TruthValueOID values refer.
                    fuzzySc = new FuzzyScale(-1, edNazevScale.Text, m_Typ, m_TVGroup.ValuesCount, enumScaleType);
                    fuzzySc.TruthValues = m_TVGroup.TruthValues;
                    ScaleAtribute atr = null;
                    foreach (ScAtribute atrib in m_lbAtributes)
                    {
                        atr = fuzzySc.CreateNewScaleAtribute();
                        atr.Name = atrib.AtribName;
                        fuzzySc.AddScaleAtribute(null, atr);
                        // ScaleAtr links the wizard attribute to the new scale attribute, so the
                        // relation conversion below can read its ScaleAtributeOID.
                        atrib.ScaleAtr = atr;
                    }
                    ScaleValue val = null;
                    ScaleRelation rel = null;
                    foreach (ScValue value in lstScaleValues.Items)
                    {
                        // For intervals, Od becomes ValueFrom and Do becomes ValueTo; for single
                        // values, Od alone becomes Value. Convert turns each into the scale's
                        // type.
                        val = fuzzySc.CreateNewScaleValue(value.Interval, ScaleClass.coString);
                        if (value.Interval)
                        {
                            (val as IntervalScaleValue<string>).ValueFrom = Convert.ToString(value.Od);
                            (val as IntervalScaleValue<string>).ValueTo = Convert.ToString(value.Do);
                        }
                        else
                        {
                            (val as SingleScaleValue<string>).Value = Convert.ToString(value.Od);
                        }
                        fuzzySc.AddScaleValue(null, val);

                        foreach (ScRelation relation in value.Relace)
                        {
                            rel = fuzzySc.CreateNewRelation();
                            rel.ScaleAtributeOID = relation.Atribut.ScaleAtr.ScaleAtributeOID;
                            rel.ScaleValueOID = val.ScaleValueOID;
                            rel.TruthValueOID = relation.IDFuzzy;
                            fuzzySc.Relations.Add(rel);
                        }
                    }
                    sc = fuzzySc;
                }
                else
                {
                    // The non-fuzzy String branch repeats these steps but leaves TruthValueOID
                    // unset on the relations.
                    sc = new Scale(-1, edNazevScale.Text, m_Typ, enumScaleType);
                    ScaleAtribute atr = null;
                    foreach (ScAtribute atrib in m_lbAtributes)
                    {
                        atr = sc.CreateNewScaleAtribute();
                        atr.Name = atrib.AtribName;
                        sc.AddScaleAtribute(null, atr);
                        atrib.ScaleAtr = atr;
                    }
                    ScaleValue val = null;
                    ScaleRelation rel = null;
                    foreach (ScValue value in lstScaleValues.Items)
                    {
                        val = sc.CreateNewScaleValue(value.Interval, ScaleClass.coString);
                        if (value.Interval)
                        {
                            (val as IntervalScaleValue<string>).ValueFrom = Convert.ToString(value.Od);
                            (val as IntervalScaleValue<string>).ValueTo = Convert.ToString(value.Do);
                        }
                        else
                        {
                            (val as SingleScaleValue<string>).Value = Convert.ToString(value.Od);
                        }
                        sc.AddScaleValue(null, val);

                        foreach (ScRelation relation in value.Relace)
                        {
                            rel = sc.CreateNewRelation();
                            rel.ScaleAtributeOID = relation.Atribut.ScaleAtr.ScaleAtributeOID;
                            rel.ScaleValueOID = val.ScaleValueOID;
                            sc.Relations.Add(rel);
                        }
                    }
                }
            }
            else if (m_Typ == ScaleClass.coLong)
            {
                // Long branch: Convert.ToInt64 accepts both the text stored by btnAddValue and the
                // boxed numbers from the generators.
                if (rbFuzzy.Checked)
                {
                    fuzzySc = new FuzzyScale(-1, edNazevScale.Text, m_Typ, m_TVGroup.ValuesCount, enumScaleType);
                    fuzzySc.TruthValues = m_TVGroup.TruthValues;
                    ScaleAtribute atr = null;
                    foreach (ScAtribute atrib in m_lbAtributes)
                    {
                        atr = fuzzySc.CreateNewScaleAtribute();
                        atr.Name = atrib.AtribName;
                        fuzzySc.AddScaleAtribute(null, atr);
                        atrib.ScaleAtr = atr;
                    }
                    ScaleValue val = null;
                    ScaleRelation rel = null;
                    foreach (ScValue value in lstScaleValues.Items)
                    {
                        val = fuzzySc.CreateNewScaleValue(value.Interval, ScaleClass.coLong);
                        if (value.Interval)
                        {
                            (val as IntervalScaleValue<long>).ValueFrom = Convert.ToInt64(value.Od);
                            (val as IntervalScaleValue<long>).ValueTo = Convert.ToInt64(value.Do);
                        }
                        else
                        {
                            (val as SingleScaleValue<long>).Value = Convert.ToInt64(value.Od);
                        }
                        fuzzySc.AddScaleValue(null, val);

                        foreach (ScRelation relation in value.Relace)
                        {
                            rel = fuzzySc.CreateNewRelation();
                            rel.ScaleAtributeOID = relation.Atribut.ScaleAtr.ScaleAtributeOID;
                            rel.ScaleValueOID = val.ScaleValueOID;
                            rel.TruthValueOID = relation.IDFuzzy;
                            fuzzySc.Relations.Add(rel);
                        }
                    }
                    sc = fuzzySc;
                }
                else
                {
                    sc = new Scale(-1, edNazevScale.Text, m_Typ, enumScaleType);
                    ScaleAtribute atr = null;
                    foreach (ScAtribute atrib in m_lbAtributes)
                    {
                        atr = sc.CreateNewScaleAtribute();
                        atr.Name = atrib.AtribName;
                        sc.AddScaleAtribute(null, atr);
                        atrib.ScaleAtr = atr;
                    }
                    ScaleValue val = null;
                    ScaleRelation rel = null;
                    foreach (ScValue value in lstScaleValues.Items)
                    {
                        val = sc.CreateNewScaleValue(value.Interval, ScaleClass.coLong);
                        if (value.Interval)
                        {
                            (val as IntervalScaleValue<long>).ValueFrom = Convert.ToInt64(value.Od);
                            (val as IntervalScaleValue<long>).ValueTo = Convert.ToInt64(value.Do);
                        }
                        else
                        {
                            (val as SingleScaleValue<long>).Value = Convert.ToInt64(value.Od);
                        }
                        sc.AddScaleValue(null, val);

                        foreach (ScRelation relation in value.Relace)
                        {
                            rel = sc.CreateNewRelation();
                            rel.ScaleAtributeOID = relation.Atribut.ScaleAtr.ScaleAtributeOID;
                            rel.ScaleValueOID = val.ScaleValueOID;
                            sc.Relations.Add(rel);
                        }
                    }
                }
            }
            else if (m_Typ == ScaleClass.coDouble)
            {
                if (rbFuzzy.Checked)
                {
                    fuzzySc = new FuzzyScale(-1, edNazevScale.Text, m_Typ, m_TVGroup.ValuesCount, enumScaleType);
                    fuzzySc.TruthValues = m_TVGroup.TruthValues;
                    ScaleAtribute atr = null;
                    foreach (ScAtribute atrib in m_lbAtributes)
                    {
                        atr = fuzzySc.CreateNewScaleAtribute();
                        atr.Name = atrib.AtribName;
                        fuzzySc.AddScaleAtribute(null, atr);
                        atrib.ScaleAtr = atr;
                    }
                    ScaleValue val = null;
                    ScaleRelation rel = null;
                    foreach (ScValue value in lstScaleValues.Items)
                    {
                        val = fuzzySc.CreateNewScaleValue(value.Interval, ScaleClass.coDouble);
                        if (value.Interval)
                        {
                            (val as IntervalScaleValue<double>).ValueFrom = Convert.ToDouble(value.Od);
                            (val as IntervalScaleValue<double>).ValueTo = Convert.ToDouble(value.Do);
                        }
                        else
                        {
                            (val as SingleScaleValue<double>).Value = Convert.ToDouble(value.Od);
                        }
                        fuzzySc.AddScaleValue(null, val);

                        foreach (ScRelation relation in value.Relace)
                        {
                            rel = fuzzySc.CreateNewRelation();
                            rel.ScaleAtributeOID = relation.Atribut.ScaleAtr.ScaleAtributeOID;
                            rel.ScaleValueOID = val.ScaleValueOID;
                            rel.TruthValueOID = relation.IDFuzzy;
                            fuzzySc.Relations.Add(rel);
                        }
                    }
                    sc = fuzzySc;
                }
                else
                {
                    sc = new Scale(-1, edNazevScale.Text, m_Typ, enumScaleType);
                    ScaleAtribute atr = null;
                    foreach (ScAtribute atrib in m_lbAtributes)
                    {
                        atr = sc.CreateNewScaleAtribute();
                        atr.Name = atrib.AtribName;
                        sc.AddScaleAtribute(null, atr);
                        atrib.ScaleAtr = atr;
                    }
                    ScaleValue val = null;
                    ScaleRelation rel = null;
                    foreach (ScValue value in lstScaleValues.Items)
                    {
                        val = sc.CreateNewScaleValue(value.Interval, ScaleClass.coDouble);
                        if (value.Interval)
                        {
                            (val as IntervalScaleValue<double>).ValueFrom = Convert.ToDouble(value.Od);
                            (val as IntervalScaleValue<double>).ValueTo = Convert.ToDouble(value.Do);
                        }
                        else
                        {
                            (val as SingleScaleValue<double>).Value = Convert.ToDouble(value.Od);
                        }
                        sc.AddScaleValue(null, val);

                        foreach (ScRelation relation in value.Relace)
                        {
                            rel = sc.CreateNewRelation();
                            rel.ScaleAtributeOID = relation.Atribut.ScaleAtr.ScaleAtributeOID;
                            rel.ScaleValueOID = val.ScaleValueOID;
                            sc.Relations.Add(rel);
                        }
                    }
                }
            }
            else if (m_Typ == ScaleClass.coDatum)
            {
                // Date branch: FillUserValues stores DateTime objects and typed values are text,
                // which Convert.ToDateTime parses.
                if (rbFuzzy.Checked)
                {
                    fuzzySc = new FuzzyScale(-1, edNazevScale.Text, m_Typ, m_TVGroup.ValuesCount, enumScaleType);
                    fuzzySc.TruthValues = m_TVGroup.TruthValues;
                    ScaleAtribute atr = null;
                    foreach (ScAtribute atrib in m_lbAtributes)
                    {
                        atr = fuzzySc.CreateNewScaleAtribute();
                        atr.Name = atrib.AtribName;
                        fuzzySc.AddScaleAtribute(null, atr);
                        atrib.ScaleAtr = atr;
                    }
                    ScaleValue val = null;
                    ScaleRelation rel = null;
                    foreach (ScValue value in lstScaleValues.Items)
                    {
                        val = fuzzySc.CreateNewScaleValue(value.Interval, ScaleClass.coDatum);
                        if (value.Interval)
                        {
                            (val as IntervalScaleValue<DateTime>).ValueFrom = Convert.ToDateTime(value.Od);
                            (val as IntervalScaleValue<DateTime>).ValueTo = Convert.ToDateTime(value.Do);
                        }
                        else
                        {
                            (val as SingleScaleValue<DateTime>).Value = Convert.ToDateTime(value.Od);
                        }
                        fuzzySc.AddScaleValue(null, val);

                        foreach (ScRelation relation in value.Relace)
                        {
                            rel = fuzzySc.CreateNewRelation();
                            rel.ScaleAtributeOID = relation.Atribut.ScaleAtr.ScaleAtributeOID;
                            rel.ScaleValueOID = val.ScaleValueOID;
                            rel.TruthValueOID = relation.IDFuzzy;
                            fuzzySc.Relations.Add(rel);
                        }
                    }
                    sc = fuzzySc;
                }
                else
                {
                    sc = new Scale(-1, edNazevScale.Text, m_Typ, enumScaleType);
                    ScaleAtribute atr = null;
                    foreach (ScAtribute atrib in m_lbAtributes)
                    {
                        atr = sc.CreateNewScaleAtribute();
                        atr.Name = atrib.AtribName;
                        sc.AddScaleAtribute(null, atr);
                        atrib.ScaleAtr = atr;
                    }
                    ScaleValue val = null;
                    ScaleRelation rel = null;
                    foreach (ScValue value in lstScaleValues.Items)
                    {
                        val = sc.CreateNewScaleValue(value.Interval, ScaleClass.coDatum);
                        if (value.Interval)
                        {
                            (val as IntervalScaleValue<DateTime>).ValueFrom = Convert.ToDateTime(value.Od);
                            (val as IntervalScaleValue<DateTime>).ValueTo = Convert.ToDateTime(value.Do);
                        }
                        else
                        {
                            (val as SingleScaleValue<DateTime>).Value = Convert.ToDateTime(value.Od);
                        }
                        sc.AddScaleValue(null, val);

                        foreach (ScRelation relation in value.Relace)
                        {
                            rel = sc.CreateNewRelation();
                            rel.ScaleAtributeOID = relation.Atribut.ScaleAtr.ScaleAtributeOID;
                            rel.ScaleValueOID = val.ScaleValueOID;
                            sc.Relations.Add(rel);
                        }
                    }
                }
            }
            else if (m_Typ == ScaleClass.coBoolean)
            {
                // Boolean values are cast to SingleScaleValue<bool> without an interval branch,
                // because the values page offers no intervals for Boolean.
                sc = new Scale(-1, edNazevScale.Text, m_Typ, enumScaleType);
                ScaleAtribute atr = null;
                foreach (ScAtribute atrib in m_lbAtributes)
                {
                    atr = sc.CreateNewScaleAtribute();
                    atr.Name = atrib.AtribName;
                    sc.AddScaleAtribute(null, atr);
                    atrib.ScaleAtr = atr;
                }
                ScaleValue val = null;
                ScaleRelation rel = null;
                foreach (ScValue value in lstScaleValues.Items)
                {
                    val = sc.CreateNewScaleValue(value.Interval, ScaleClass.coBoolean);
                    (val as SingleScaleValue<bool>).Value = Convert.ToBoolean(value.Od);
                    sc.AddScaleValue(null, val);

                    foreach (ScRelation relation in value.Relace)
                    {
                        rel = sc.CreateNewRelation();
                        rel.ScaleAtributeOID = relation.Atribut.ScaleAtr.ScaleAtributeOID;
                        rel.ScaleValueOID = val.ScaleValueOID;
                        sc.Relations.Add(rel);
                    }
                }
            }
            else
                throw new Exception("Neimplementovaný typ: " + m_Typ);
            // InitScaleRelations runs once all attributes, values and relations have been added.
            if (sc != null)
                sc.InitScaleRelations();
            m_Scale = sc;
        }

        /// <summary>
        /// Opens the truth value combo over a relation node so that relation's truth value can be
        /// changed. Value nodes at level 0, and scales without a truth value group, are ignored.
        /// The combo uses TruthValueOID as its value, so setting SelectedValue to the relation's
        /// IDFuzzy preselects the current truth value.
        /// </summary>
        private void CreateTVComboBox(object sender)
        {
            if ((tvRelations.SelectedNode == null) || (m_TVGroup == null))
                return;

            TreeView lTreeView = (TreeView)sender;
            TreeNode rNode = lTreeView.SelectedNode;
            if (rNode.Level < 1)
                return;
            Rectangle rectangle = rNode.Bounds;
            int value = (rNode.Tag as ScRelation).IDFuzzy;
            m_CmbRelationTV.DataBindings.Clear();
            m_CmbRelationTV.ValueMember = "TruthValueOID";
            m_CmbRelationTV.DisplayMember = "ToString";
            m_CmbRelationTV.DataSource = m_TVGroup.TruthValues;
            m_CmbRelationTV.Location = new Point(rectangle.X, rectangle.Y);
            m_CmbRelationTV.Size = new Size(rectangle.Width, rectangle.Height + 10);
            m_CmbRelationTV.Show();
            lTreeView.Controls.AddRange(new Control[] { m_CmbRelationTV });
            m_CmbRelationTV.SelectedValue = value;
            m_CmbRelationTV.Focus();
            m_CmbRelationTV.LostFocus += new EventHandler(this.CmbRelationTV_LostFocus);
        }

        /// <summary>
        /// Writes the chosen truth value's OID and text back to the edited relation and relabels
        /// its node. tvRelations.SelectedNode must still be the node the combo was opened over.
        /// </summary>
        private void CmbRelationTV_LostFocus(object sender, EventArgs e)
        {
            int indexTV = (int)m_CmbRelationTV.SelectedValue;
            string name = m_CmbRelationTV.Text;
            ScRelation relace = (ScRelation)tvRelations.SelectedNode.Tag;
            relace.IDFuzzy = indexTV;
            relace.Fuzzy = name;
            m_CmbRelationTV.Hide();
            tvRelations.SelectedNode.Text = string.Format("{0} - Fuzzy ({1})", relace.Atribut, relace.Fuzzy);
        }

        private void tvRelations_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            CreateTVComboBox(sender);
        }

        /// <summary>
        /// Re-enables the H and name boxes for the checked kinds without clearing them. For fuzzy,
        /// chkFuzzy1 or chkFuzzy2 need H1 and H2, and chkFuzzy3 needs all four. For bivalent,
        /// chkFuzzy2 uses H1 or chkH1Boolean, chkFuzzy3 uses H2 and H3, and chkFuzzy1 uses H4.
        /// </summary>
        private void FuzzyCheckedChange(object sender, EventArgs e)
        {
            edH1.Enabled = false;
            edAtr1.Enabled = false;
            edH2.Enabled = false;
            edAtr2.Enabled = false;
            edH3.Enabled = false;
            edAtr3.Enabled = false;
            edH4.Enabled = false;
            chkH1Boolean.Enabled = false;

            if (rbFuzzy.Checked)
            {
                if (chkFuzzy1.Checked || chkFuzzy2.Checked)//true-false
                {
                    if (chkFuzzy2.Checked)
                        edAtr1.Enabled = true;
                    if (chkFuzzy1.Checked)
                        edAtr3.Enabled = true;

                    edH1.Enabled = true;
                    edH2.Enabled = true;
                }
                if (chkFuzzy3.Checked)//0.5 - 0.5
                {
                    edAtr2.Enabled = true;
                    edH3.Enabled = true;
                    edH4.Enabled = true;
                    edH1.Enabled = true;
                    edH2.Enabled = true;
                }
            }
            else
            {
                if (chkFuzzy2.Checked)
                {
                    if (cmbDataTypScale.Text == ScaleClass.coBoolean)
                    {
                        edH1.Visible = false;
                        chkH1Boolean.Enabled = true;
                        chkH1Boolean.Visible = true;
                    }
                    else
                    {
                        edH1.Enabled = true;
                        edH1.Visible = true;
                        chkH1Boolean.Visible = false;
                        edAtr1.Enabled = true;
                    }
                }
                if (chkFuzzy3.Checked)
                {
                    edH2.Enabled = true;
                    edAtr2.Enabled = true;
                    edH3.Enabled = true;
                }

                if (chkFuzzy1.Checked)
                {
                    edH4.Enabled = true;
                    edAtr3.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Appends every caller-supplied input value as a single value. Existing items stay, so
        /// pressing the button twice adds each value twice.
        /// </summary>
        private void btnFillValues_Click(object sender, EventArgs e)
        {
            if (m_ValuesList != null && m_ValuesList.Count > 0)
            {
                lstScaleValues.BeginUpdate();
                try
                {
                    foreach (object o in m_ValuesList)
                    {
                        ScValue val = CreateScValue(false, o, null);
                        lstScaleValues.Items.Add(val);
                    }
                    lstScaleValues.SelectedIndex = lstScaleValues.Items.Count - 1;
                }
                finally
                {
                    lstScaleValues.EndUpdate();
                }
                if (lstScaleValues.Items.Count > 0)
                {
                    btnNext.Enabled = true;
                    btnDeleteValue.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Appends the value chosen in cmbValues as a single value. For Boolean the value is
        /// converted to bool first, so GenerateScale's Convert.ToBoolean receives a bool.
        /// </summary>
        private void btnAddSelect_Click(object sender, EventArgs e)
        {
            if (cmbValues.SelectedIndex < 0)
                return;
            ScValue val = new ScValue(false);
            if (cmbDataTypScale.Text == ScaleClass.coBoolean)
            {
                val.Od = Convert.ToBoolean(cmbValues.SelectedValue);
            }
            else
            {
                val.Od = cmbValues.SelectedValue;
            }
            lstScaleValues.BeginUpdate();
            try
            {
                lstScaleValues.Items.Add(val);
                lstScaleValues.SelectedIndex = lstScaleValues.Items.Count - 1;
            }
            finally
            {
                lstScaleValues.EndUpdate();
            }
            if (lstScaleValues.Items.Count > 0)
            {
                btnNext.Enabled = true;
                btnDeleteValue.Enabled = true;
            }
        }

        /// <summary>
        /// Predicate for List.Exists in btnAddAtribut_Click; string == compares ordinally and
        /// case-sensitively.
        /// </summary>
        private bool IsSameAtributName(ScAtribute atr)
        {
            bool result = atr.AtribName == edNazevAtributu.Text;
            return result;
        }

        /// <summary>
        /// For bivalent scales, only the User scale type lets the user pick attribute kinds; other
        /// types uncheck and disable the kind check boxes. Every branch also clears the name and
        /// limit boxes.
        /// </summary>
        private void cmbScaleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!rbFuzzy.Checked)
            {
                if (cmbScaleType.SelectedItem.ToString() == EnumScaleType.User.ToString())
                {
                    edAtr1.Clear();
                    edAtr2.Clear();
                    edAtr3.Clear();
                    edH1.Clear();
                    edH2.Clear();
                    edH3.Clear();
                    edH4.Clear();
                    chkFuzzy1.Checked = false;
                    chkFuzzy1.Enabled = true;
                    chkFuzzy2.Checked = false;
                    chkFuzzy2.Enabled = true;
                    chkFuzzy3.Checked = false;
                    chkFuzzy3.Enabled = true;
                }
                else
                {
                    edAtr1.Clear();
                    edAtr2.Clear();
                    edAtr3.Clear();
                    edH1.Clear();
                    edH2.Clear();
                    edH3.Clear();
                    edH4.Clear();
                    chkFuzzy1.Checked = false;
                    chkFuzzy1.Enabled = false;
                    chkFuzzy2.Checked = false;
                    chkFuzzy2.Enabled = false;
                    chkFuzzy3.Checked = false;
                    chkFuzzy3.Enabled = false;
                }
            }
            else
            {
                edAtr1.Clear();
                edAtr2.Clear();
                edAtr3.Clear();
                edH1.Clear();
                edH2.Clear();
                edH3.Clear();
                edH4.Clear();
                chkFuzzy1.Checked = false;
                chkFuzzy1.Enabled = true;
                chkFuzzy2.Checked = false;
                chkFuzzy2.Enabled = true;
                chkFuzzy3.Checked = false;
                chkFuzzy3.Enabled = true;
            }
        }
        #endregion
    }
}
