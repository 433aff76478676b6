/*
 * Runs one modal dialog that creates or edits four kinds of objects: many-valued attributes,
 * scales, scale attributes and scale values. Each public method sets m_Stav, shows one of four
 * panels that share the area above the Create and Cancel buttons, binds its combo boxes, attaches
 * anonymous handlers and then blocks in ShowDialog. When the dialog closes, the method copies the
 * control contents back into its ref or out parameters, and only the two scale-value methods check
 * the result first. Handlers are added on each call and never removed, so one instance serves a
 * single public call. Scale-value editors are built at run time to match the value type, and fuzzy
 * truth values come from the residual lattice editor.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using LANRERIA.DataPersistor;
using LANRERIA.MVAController;
using LANRERIA.MVAController.Scale;
using LANRERIA.TruthValues;
using LANRERIA.ResidualLatticeNS;
using ScaleClass = LANRERIA.MVAController.Scale.Scale;

#endregion

namespace LANRERIA.ScaleEditor.Forms
{
	
	/// <summary>
	/// Dialog form whose active mode is held in m_Stav and chosen by whichever public Create/Update
	/// method the caller invokes.
	/// </summary>
	public class EfmNewObject : System.Windows.Forms.Form
	{
		#region Consts and fields

		/// <summary>
		/// Positions of the value editors created at run time. They sit at y 76, just below the
		/// labels at y 60: the single editor is under lblSingleValue (x 3), the "from" editor is
		/// under lblScaleOd (x 136) and the "to" editor is under lblScaleDo (x 279).
		/// </summary>
		private const int co_SingleEdX = 6;
		private const int co_SingleEdY = 76;
		private const int co_SingleEdWidth = 121;
		private const int co_SingleEdFromX = 139;
		private const int co_SingleEdFromY = 76;
		private const int co_SingleEdFromWidth = 136;
		private const int co_SingleEdToX = 282;
		private const int co_SingleEdToY = 76;
		private const int co_SingleEdToWidth = 136;

		private System.Windows.Forms.Button btnCreate;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel paManyValuedAtribut;
		private System.Windows.Forms.TextBox edMVANazev;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbMVAValueType;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel paAtribut;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox edAtrNazev;
		private System.Windows.Forms.Panel paScaleValue;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblScaleDo;
		private System.Windows.Forms.Label lblScaleOd;
		private System.Windows.Forms.Label lblSingleValue;
		private System.Windows.Forms.CheckBox chkOneNull;
		private System.Windows.Forms.Panel paScale;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox edScaleDescription;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cmbScaleType;
		private System.Windows.Forms.Label lblScaleFuzzyTruth;
		private System.Windows.Forms.NumericUpDown edScaleTruthCount;
		private System.Windows.Forms.RadioButton rbFuzzyScale;
		private System.Windows.Forms.RadioButton rbBivalentScale;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox edScaleName;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox cmbScaleValueType;
		private System.Windows.Forms.TextBox edAtrDescription;
		private System.Windows.Forms.Label lbllabel14;
		private System.Windows.Forms.Label lblScaleValueTyp;
		private System.Windows.Forms.TextBox edMVADescription;
		private System.Windows.Forms.Label lbllabel1;
		private System.Windows.Forms.RadioButton rbSingleValue;
		private System.Windows.Forms.Panel pnlpanel1;
		private System.Windows.Forms.RadioButton rbIntervalValue;
		private System.Windows.Forms.CheckBox chkKINull;
		private System.Windows.Forms.CheckBox chkPINull;
		private System.Windows.Forms.Label lbllabel8;
		private System.Windows.Forms.TextBox edValDescription;
		private System.Windows.Forms.ComboBox cmbScaleFormatDT;
		private System.Windows.Forms.Label lblScaleFormatDT;
		private System.Windows.Forms.Label lblMVAFormatDT;
		private System.Windows.Forms.ComboBox cmbMVAFormatDT;
		private System.Windows.Forms.Button btnLoadTV;
		private System.Windows.Forms.CheckBox chkScale01;
		private System.Windows.Forms.Label lblFuzzyHodnoty;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ErrorProvider errorProvider;

		private IContainer components = null;
		/// <summary>
		/// Truth values picked for a fuzzy scale. CreateScale starts it as a new empty list,
		/// UpdateScale points it at the caller's own list, and GetListOfFuzzyValues and
		/// LoadTruthValuesFromFile refill it in place.
		/// </summary>
		private List<TruthValue> m_ScaleTruthValues = null;

		/// <summary>
		/// Mode set by the public method that opened the dialog; btnCreate_Click switches on it.
		/// </summary>
		private StavEnum m_Stav;

		/// <summary>
		/// Editors created by CreateScaleEdits. They are typed as object because the control type
		/// depends on the value type: ComboBox, CheckBox, DateTimePicker or NumericUpDown. For
		/// Boolean values the from and to editors stay null.
		/// </summary>
		private object m_SingleValue = null;
		private object m_FromValue = null;
		private object m_ToValue = null;

		#endregion // Consts and fields

		#region Constructor

		/// <summary>
		/// All four panels start hidden, and each public method makes exactly one of them visible
		/// before ShowDialog.
		/// </summary>
		public EfmNewObject()
		{
			// this call is required by the Windows Form Designer
			InitializeComponent();

			paAtribut.Visible = false;
			paScaleValue.Visible = false;
			paManyValuedAtribut.Visible = false;
			paScale.Visible = false;
		}
		#endregion // Constructors

		#region Windows Forms Designer generated code

		/// <summary>
		/// Disposes the designer container, which owns the error provider, then lets the base form
		/// dispose its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the fixed layout. The four panels are 424 by 208 and overlap at the origin, with
		/// the buttons below them at y 215. Defaults that the mode methods rely on include: single
		/// value and bivalent scale selected, [0 .. 1] checked, and the truth count disabled with
		/// Minimum 1 and Value 2.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnCreate = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.paManyValuedAtribut = new System.Windows.Forms.Panel();
			this.lblMVAFormatDT = new System.Windows.Forms.Label();
			this.cmbMVAFormatDT = new System.Windows.Forms.ComboBox();
			this.edMVADescription = new System.Windows.Forms.TextBox();
			this.lbllabel1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.edMVANazev = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbMVAValueType = new System.Windows.Forms.ComboBox();
			this.paAtribut = new System.Windows.Forms.Panel();
			this.edAtrDescription = new System.Windows.Forms.TextBox();
			this.lbllabel14 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.edAtrNazev = new System.Windows.Forms.TextBox();
			this.paScaleValue = new System.Windows.Forms.Panel();
			this.edValDescription = new System.Windows.Forms.TextBox();
			this.lbllabel8 = new System.Windows.Forms.Label();
			this.chkKINull = new System.Windows.Forms.CheckBox();
			this.chkPINull = new System.Windows.Forms.CheckBox();
			this.pnlpanel1 = new System.Windows.Forms.Panel();
			this.rbIntervalValue = new System.Windows.Forms.RadioButton();
			this.rbSingleValue = new System.Windows.Forms.RadioButton();
			this.lblScaleValueTyp = new System.Windows.Forms.Label();
			this.chkOneNull = new System.Windows.Forms.CheckBox();
			this.lblScaleDo = new System.Windows.Forms.Label();
			this.lblScaleOd = new System.Windows.Forms.Label();
			this.lblSingleValue = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.paScale = new System.Windows.Forms.Panel();
			this.lblFuzzyHodnoty = new System.Windows.Forms.Label();
			this.btnLoadTV = new System.Windows.Forms.Button();
			this.chkScale01 = new System.Windows.Forms.CheckBox();
			this.cmbScaleFormatDT = new System.Windows.Forms.ComboBox();
			this.lblScaleFormatDT = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.edScaleDescription = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbScaleType = new System.Windows.Forms.ComboBox();
			this.lblScaleFuzzyTruth = new System.Windows.Forms.Label();
			this.edScaleTruthCount = new System.Windows.Forms.NumericUpDown();
			this.rbFuzzyScale = new System.Windows.Forms.RadioButton();
			this.rbBivalentScale = new System.Windows.Forms.RadioButton();
			this.label11 = new System.Windows.Forms.Label();
			this.edScaleName = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cmbScaleValueType = new System.Windows.Forms.ComboBox();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.paManyValuedAtribut.SuspendLayout();
			this.paAtribut.SuspendLayout();
			this.paScaleValue.SuspendLayout();
			this.paScale.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edScaleTruthCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCreate
			// 
			this.btnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCreate.Location = new System.Drawing.Point(254, 215);
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.Size = new System.Drawing.Size(75, 23);
			this.btnCreate.TabIndex = 1;
			this.btnCreate.Text = "Create";
			this.btnCreate.UseVisualStyleBackColor = true;
			this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(335, 215);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// paManyValuedAtribut
			// 
			this.paManyValuedAtribut.Controls.Add(this.lblMVAFormatDT);
			this.paManyValuedAtribut.Controls.Add(this.cmbMVAFormatDT);
			this.paManyValuedAtribut.Controls.Add(this.edMVADescription);
			this.paManyValuedAtribut.Controls.Add(this.lbllabel1);
			this.paManyValuedAtribut.Controls.Add(this.label2);
			this.paManyValuedAtribut.Controls.Add(this.edMVANazev);
			this.paManyValuedAtribut.Controls.Add(this.label1);
			this.paManyValuedAtribut.Controls.Add(this.cmbMVAValueType);
			this.paManyValuedAtribut.Location = new System.Drawing.Point(0, 0);
			this.paManyValuedAtribut.Margin = new System.Windows.Forms.Padding(0);
			this.paManyValuedAtribut.Name = "paManyValuedAtribut";
			this.paManyValuedAtribut.Size = new System.Drawing.Size(424, 208);
			this.paManyValuedAtribut.TabIndex = 0;
			// 
			// lblMVAFormatDT
			// 
			this.lblMVAFormatDT.AutoSize = true;
			this.lblMVAFormatDT.Location = new System.Drawing.Point(222, 51);
			this.lblMVAFormatDT.Name = "lblMVAFormatDT";
			this.lblMVAFormatDT.Size = new System.Drawing.Size(62, 13);
			this.lblMVAFormatDT.TabIndex = 7;
			this.lblMVAFormatDT.Text = "Date format";
			// 
			// cmbMVAFormatDT
			// 
			this.cmbMVAFormatDT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMVAFormatDT.FormattingEnabled = true;
			this.cmbMVAFormatDT.Location = new System.Drawing.Point(290, 48);
			this.cmbMVAFormatDT.Name = "cmbMVAFormatDT";
			this.cmbMVAFormatDT.Size = new System.Drawing.Size(120, 21);
			this.cmbMVAFormatDT.TabIndex = 3;
			// 
			// edMVADescription
			// 
			this.edMVADescription.Location = new System.Drawing.Point(12, 82);
			this.edMVADescription.Multiline = true;
			this.edMVADescription.Name = "edMVADescription";
			this.edMVADescription.Size = new System.Drawing.Size(397, 117);
			this.edMVADescription.TabIndex = 4;
			// 
			// lbllabel1
			// 
			this.lbllabel1.AutoSize = true;
			this.lbllabel1.Location = new System.Drawing.Point(9, 60);
			this.lbllabel1.Name = "lbllabel1";
			this.lbllabel1.Size = new System.Drawing.Size(60, 13);
			this.lbllabel1.TabIndex = 4;
			this.lbllabel1.Text = "Description";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(151, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Name of many valued attribute";
			// 
			// edMVANazev
			// 
			this.edMVANazev.Location = new System.Drawing.Point(12, 23);
			this.edMVANazev.Name = "edMVANazev";
			this.edMVANazev.Size = new System.Drawing.Size(255, 20);
			this.edMVANazev.TabIndex = 1;
			this.edMVANazev.Validating += new System.ComponentModel.CancelEventHandler(this.edMVANazev_Validating);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(288, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(57, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Value type";
			// 
			// cmbMVAValueType
			// 
			this.cmbMVAValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMVAValueType.FormattingEnabled = true;
			this.cmbMVAValueType.Location = new System.Drawing.Point(290, 22);
			this.cmbMVAValueType.Name = "cmbMVAValueType";
			this.cmbMVAValueType.Size = new System.Drawing.Size(120, 21);
			this.cmbMVAValueType.TabIndex = 2;
			// 
			// paAtribut
			// 
			this.paAtribut.Controls.Add(this.edAtrDescription);
			this.paAtribut.Controls.Add(this.lbllabel14);
			this.paAtribut.Controls.Add(this.label3);
			this.paAtribut.Controls.Add(this.edAtrNazev);
			this.paAtribut.Location = new System.Drawing.Point(0, 0);
			this.paAtribut.Margin = new System.Windows.Forms.Padding(0);
			this.paAtribut.Name = "paAtribut";
			this.paAtribut.Size = new System.Drawing.Size(424, 208);
			this.paAtribut.TabIndex = 0;
			// 
			// edAtrDescription
			// 
			this.edAtrDescription.Location = new System.Drawing.Point(12, 67);
			this.edAtrDescription.Multiline = true;
			this.edAtrDescription.Name = "edAtrDescription";
			this.edAtrDescription.Size = new System.Drawing.Size(397, 131);
			this.edAtrDescription.TabIndex = 2;
			// 
			// lbllabel14
			// 
			this.lbllabel14.AutoSize = true;
			this.lbllabel14.Location = new System.Drawing.Point(9, 50);
			this.lbllabel14.Name = "lbllabel14";
			this.lbllabel14.Size = new System.Drawing.Size(60, 13);
			this.lbllabel14.TabIndex = 4;
			this.lbllabel14.Text = "Description";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 7);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(104, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Scale attribute name";
			// 
			// edAtrNazev
			// 
			this.edAtrNazev.Location = new System.Drawing.Point(12, 23);
			this.edAtrNazev.Name = "edAtrNazev";
			this.edAtrNazev.Size = new System.Drawing.Size(244, 20);
			this.edAtrNazev.TabIndex = 1;
			this.edAtrNazev.Validating += new System.ComponentModel.CancelEventHandler(this.edAtrNazev_Validating);
			// 
			// paScaleValue
			// 
			this.paScaleValue.Controls.Add(this.edValDescription);
			this.paScaleValue.Controls.Add(this.lbllabel8);
			this.paScaleValue.Controls.Add(this.chkKINull);
			this.paScaleValue.Controls.Add(this.chkPINull);
			this.paScaleValue.Controls.Add(this.pnlpanel1);
			this.paScaleValue.Controls.Add(this.rbIntervalValue);
			this.paScaleValue.Controls.Add(this.rbSingleValue);
			this.paScaleValue.Controls.Add(this.lblScaleValueTyp);
			this.paScaleValue.Controls.Add(this.chkOneNull);
			this.paScaleValue.Controls.Add(this.lblScaleDo);
			this.paScaleValue.Controls.Add(this.lblScaleOd);
			this.paScaleValue.Controls.Add(this.lblSingleValue);
			this.paScaleValue.Controls.Add(this.label6);
			this.paScaleValue.Location = new System.Drawing.Point(0, 0);
			this.paScaleValue.Margin = new System.Windows.Forms.Padding(0);
			this.paScaleValue.Name = "paScaleValue";
			this.paScaleValue.Size = new System.Drawing.Size(424, 208);
			this.paScaleValue.TabIndex = 0;
			// 
			// edValDescription
			// 
			this.edValDescription.Location = new System.Drawing.Point(6, 119);
			this.edValDescription.Multiline = true;
			this.edValDescription.Name = "edValDescription";
			this.edValDescription.Size = new System.Drawing.Size(411, 79);
			this.edValDescription.TabIndex = 8;
			// 
			// lbllabel8
			// 
			this.lbllabel8.AutoSize = true;
			this.lbllabel8.Location = new System.Drawing.Point(3, 104);
			this.lbllabel8.Name = "lbllabel8";
			this.lbllabel8.Size = new System.Drawing.Size(60, 13);
			this.lbllabel8.TabIndex = 32;
			this.lbllabel8.Text = "Description";
			// 
			// chkKINull
			// 
			this.chkKINull.AutoSize = true;
			this.chkKINull.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkKINull.Location = new System.Drawing.Point(377, 57);
			this.chkKINull.Name = "chkKINull";
			this.chkKINull.Size = new System.Drawing.Size(42, 17);
			this.chkKINull.TabIndex = 4;
			this.chkKINull.Text = "null";
			this.chkKINull.UseVisualStyleBackColor = true;
			this.chkKINull.CheckedChanged += new System.EventHandler(this.ValueNullChange);
			// 
			// chkPINull
			// 
			this.chkPINull.AutoSize = true;
			this.chkPINull.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkPINull.Location = new System.Drawing.Point(233, 58);
			this.chkPINull.Name = "chkPINull";
			this.chkPINull.Size = new System.Drawing.Size(42, 17);
			this.chkPINull.TabIndex = 3;
			this.chkPINull.Text = "null";
			this.chkPINull.UseVisualStyleBackColor = true;
			this.chkPINull.CheckedChanged += new System.EventHandler(this.ValueNullChange);
			// 
			// pnlpanel1
			// 
			this.pnlpanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlpanel1.Location = new System.Drawing.Point(4, 26);
			this.pnlpanel1.Name = "pnlpanel1";
			this.pnlpanel1.Size = new System.Drawing.Size(417, 4);
			this.pnlpanel1.TabIndex = 29;
			// 
			// rbIntervalValue
			// 
			this.rbIntervalValue.AutoSize = true;
			this.rbIntervalValue.Location = new System.Drawing.Point(114, 35);
			this.rbIntervalValue.Name = "rbIntervalValue";
			this.rbIntervalValue.Size = new System.Drawing.Size(94, 17);
			this.rbIntervalValue.TabIndex = 1;
			this.rbIntervalValue.TabStop = true;
			this.rbIntervalValue.Text = "Interval values";
			this.rbIntervalValue.UseVisualStyleBackColor = true;
			// 
			// rbSingleValue
			// 
			this.rbSingleValue.AutoSize = true;
			this.rbSingleValue.Checked = true;
			this.rbSingleValue.Location = new System.Drawing.Point(6, 35);
			this.rbSingleValue.Name = "rbSingleValue";
			this.rbSingleValue.Size = new System.Drawing.Size(83, 17);
			this.rbSingleValue.TabIndex = 0;
			this.rbSingleValue.TabStop = true;
			this.rbSingleValue.Text = "Single value";
			this.rbSingleValue.UseVisualStyleBackColor = true;
			// 
			// lblScaleValueTyp
			// 
			this.lblScaleValueTyp.AutoSize = true;
			this.lblScaleValueTyp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblScaleValueTyp.Location = new System.Drawing.Point(64, 8);
			this.lblScaleValueTyp.Name = "lblScaleValueTyp";
			this.lblScaleValueTyp.Size = new System.Drawing.Size(41, 13);
			this.lblScaleValueTyp.TabIndex = 26;
			this.lblScaleValueTyp.Text = "label8";
			// 
			// chkOneNull
			// 
			this.chkOneNull.AutoSize = true;
			this.chkOneNull.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkOneNull.Location = new System.Drawing.Point(86, 59);
			this.chkOneNull.Name = "chkOneNull";
			this.chkOneNull.Size = new System.Drawing.Size(42, 17);
			this.chkOneNull.TabIndex = 2;
			this.chkOneNull.Text = "null";
			this.chkOneNull.UseVisualStyleBackColor = true;
			this.chkOneNull.CheckedChanged += new System.EventHandler(this.ValueNullChange);
			// 
			// lblScaleDo
			// 
			this.lblScaleDo.AutoSize = true;
			this.lblScaleDo.Location = new System.Drawing.Point(279, 60);
			this.lblScaleDo.Name = "lblScaleDo";
			this.lblScaleDo.Size = new System.Drawing.Size(46, 13);
			this.lblScaleDo.TabIndex = 17;
			this.lblScaleDo.Text = "Value to";
			// 
			// lblScaleOd
			// 
			this.lblScaleOd.AutoSize = true;
			this.lblScaleOd.Location = new System.Drawing.Point(136, 60);
			this.lblScaleOd.Name = "lblScaleOd";
			this.lblScaleOd.Size = new System.Drawing.Size(57, 13);
			this.lblScaleOd.TabIndex = 16;
			this.lblScaleOd.Text = "Value from";
			// 
			// lblSingleValue
			// 
			this.lblSingleValue.AutoSize = true;
			this.lblSingleValue.Location = new System.Drawing.Point(3, 60);
			this.lblSingleValue.Name = "lblSingleValue";
			this.lblSingleValue.Size = new System.Drawing.Size(34, 13);
			this.lblSingleValue.TabIndex = 15;
			this.lblSingleValue.Text = "Value";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 8);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 13);
			this.label6.TabIndex = 1;
			this.label6.Text = "Value type:";
			// 
			// paScale
			// 
			this.paScale.Controls.Add(this.lblFuzzyHodnoty);
			this.paScale.Controls.Add(this.btnLoadTV);
			this.paScale.Controls.Add(this.chkScale01);
			this.paScale.Controls.Add(this.cmbScaleFormatDT);
			this.paScale.Controls.Add(this.lblScaleFormatDT);
			this.paScale.Controls.Add(this.label13);
			this.paScale.Controls.Add(this.edScaleDescription);
			this.paScale.Controls.Add(this.label5);
			this.paScale.Controls.Add(this.cmbScaleType);
			this.paScale.Controls.Add(this.lblScaleFuzzyTruth);
			this.paScale.Controls.Add(this.edScaleTruthCount);
			this.paScale.Controls.Add(this.rbFuzzyScale);
			this.paScale.Controls.Add(this.rbBivalentScale);
			this.paScale.Controls.Add(this.label11);
			this.paScale.Controls.Add(this.edScaleName);
			this.paScale.Controls.Add(this.label12);
			this.paScale.Controls.Add(this.cmbScaleValueType);
			this.paScale.Location = new System.Drawing.Point(-1, -1);
			this.paScale.Margin = new System.Windows.Forms.Padding(0);
			this.paScale.Name = "paScale";
			this.paScale.Size = new System.Drawing.Size(424, 208);
			this.paScale.TabIndex = 0;
			// 
			// lblFuzzyHodnoty
			// 
			this.lblFuzzyHodnoty.AutoSize = true;
			this.lblFuzzyHodnoty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblFuzzyHodnoty.Location = new System.Drawing.Point(10, 97);
			this.lblFuzzyHodnoty.Name = "lblFuzzyHodnoty";
			this.lblFuzzyHodnoty.Size = new System.Drawing.Size(80, 13);
			this.lblFuzzyHodnoty.TabIndex = 16;
			this.lblFuzzyHodnoty.Text = "Fuzzy values";
			// 
			// btnLoadTV
			// 
			this.btnLoadTV.Location = new System.Drawing.Point(355, 95);
			this.btnLoadTV.Name = "btnLoadTV";
			this.btnLoadTV.Size = new System.Drawing.Size(54, 23);
			this.btnLoadTV.TabIndex = 15;
			this.btnLoadTV.Text = "Select";
			this.btnLoadTV.UseVisualStyleBackColor = true;
			this.btnLoadTV.Click += new System.EventHandler(this.btnLoadTV_Click);
			// 
			// chkScale01
			// 
			this.chkScale01.AutoSize = true;
			this.chkScale01.Checked = true;
			this.chkScale01.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkScale01.Location = new System.Drawing.Point(289, 99);
			this.chkScale01.Name = "chkScale01";
			this.chkScale01.Size = new System.Drawing.Size(56, 17);
			this.chkScale01.TabIndex = 14;
			this.chkScale01.Text = "[0 .. 1]";
			this.chkScale01.UseVisualStyleBackColor = true;
			// 
			// cmbScaleFormatDT
			// 
			this.cmbScaleFormatDT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbScaleFormatDT.FormattingEnabled = true;
			this.cmbScaleFormatDT.Location = new System.Drawing.Point(290, 49);
			this.cmbScaleFormatDT.Name = "cmbScaleFormatDT";
			this.cmbScaleFormatDT.Size = new System.Drawing.Size(119, 21);
			this.cmbScaleFormatDT.TabIndex = 3;
			// 
			// lblScaleFormatDT
			// 
			this.lblScaleFormatDT.AutoSize = true;
			this.lblScaleFormatDT.Location = new System.Drawing.Point(222, 56);
			this.lblScaleFormatDT.Name = "lblScaleFormatDT";
			this.lblScaleFormatDT.Size = new System.Drawing.Size(62, 13);
			this.lblScaleFormatDT.TabIndex = 13;
			this.lblScaleFormatDT.Text = "Date format";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(9, 118);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(88, 13);
			this.label13.TabIndex = 12;
			this.label13.Text = "Scale description";
			// 
			// edScaleDescription
			// 
			this.edScaleDescription.Location = new System.Drawing.Point(12, 134);
			this.edScaleDescription.Multiline = true;
			this.edScaleDescription.Name = "edScaleDescription";
			this.edScaleDescription.Size = new System.Drawing.Size(398, 66);
			this.edScaleDescription.TabIndex = 8;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(9, 52);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(31, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "Type";
			// 
			// cmbScaleType
			// 
			this.cmbScaleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbScaleType.FormattingEnabled = true;
			this.cmbScaleType.Location = new System.Drawing.Point(67, 48);
			this.cmbScaleType.Name = "cmbScaleType";
			this.cmbScaleType.Size = new System.Drawing.Size(133, 21);
			this.cmbScaleType.TabIndex = 7;
			// 
			// lblScaleFuzzyTruth
			// 
			this.lblScaleFuzzyTruth.AutoSize = true;
			this.lblScaleFuzzyTruth.Location = new System.Drawing.Point(145, 100);
			this.lblScaleFuzzyTruth.Name = "lblScaleFuzzyTruth";
			this.lblScaleFuzzyTruth.Size = new System.Drawing.Size(96, 13);
			this.lblScaleFuzzyTruth.TabIndex = 8;
			this.lblScaleFuzzyTruth.Text = "Truth values count";
			// 
			// edScaleTruthCount
			// 
			this.edScaleTruthCount.Enabled = false;
			this.edScaleTruthCount.Location = new System.Drawing.Point(244, 97);
			this.edScaleTruthCount.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.edScaleTruthCount.Name = "edScaleTruthCount";
			this.edScaleTruthCount.Size = new System.Drawing.Size(40, 20);
			this.edScaleTruthCount.TabIndex = 7;
			this.edScaleTruthCount.Value = new decimal(new int[] {
			2,
			0,
			0,
			0});
			// 
			// rbFuzzyScale
			// 
			this.rbFuzzyScale.AutoSize = true;
			this.rbFuzzyScale.Location = new System.Drawing.Point(120, 73);
			this.rbFuzzyScale.Name = "rbFuzzyScale";
			this.rbFuzzyScale.Size = new System.Drawing.Size(80, 17);
			this.rbFuzzyScale.TabIndex = 5;
			this.rbFuzzyScale.Text = "Fuzzy scale";
			this.rbFuzzyScale.UseVisualStyleBackColor = true;
			// 
			// rbBivalentScale
			// 
			this.rbBivalentScale.AutoSize = true;
			this.rbBivalentScale.Checked = true;
			this.rbBivalentScale.Location = new System.Drawing.Point(13, 73);
			this.rbBivalentScale.Name = "rbBivalentScale";
			this.rbBivalentScale.Size = new System.Drawing.Size(91, 17);
			this.rbBivalentScale.TabIndex = 4;
			this.rbBivalentScale.TabStop = true;
			this.rbBivalentScale.Text = "Bivalent scale";
			this.rbBivalentScale.UseVisualStyleBackColor = true;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(9, 7);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(63, 13);
			this.label11.TabIndex = 3;
			this.label11.Text = "Scale name";
			// 
			// edScaleName
			// 
			this.edScaleName.Location = new System.Drawing.Point(12, 23);
			this.edScaleName.Name = "edScaleName";
			this.edScaleName.Size = new System.Drawing.Size(255, 20);
			this.edScaleName.TabIndex = 1;
			this.edScaleName.Validating += new System.ComponentModel.CancelEventHandler(this.edScaleName_Validating);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(288, 6);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(57, 13);
			this.label12.TabIndex = 1;
			this.label12.Text = "Value type";
			// 
			// cmbScaleValueType
			// 
			this.cmbScaleValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbScaleValueType.FormattingEnabled = true;
			this.cmbScaleValueType.Location = new System.Drawing.Point(290, 22);
			this.cmbScaleValueType.Name = "cmbScaleValueType";
			this.cmbScaleValueType.Size = new System.Drawing.Size(120, 21);
			this.cmbScaleValueType.TabIndex = 2;
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "*.xml";
			this.openFileDialog.FileName = "*.xml";
			this.openFileDialog.Filter = "Soubor pravdivostních hodnot *.xml|*.xml|Všechny soubory|*.*";
			this.openFileDialog.Title = "Vyberte soubor se seznamem pravdivostních hodnot";
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// EfmNewObject
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(423, 245);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnCreate);
			this.Controls.Add(this.paScale);
			this.Controls.Add(this.paManyValuedAtribut);
			this.Controls.Add(this.paAtribut);
			this.Controls.Add(this.paScaleValue);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EfmNewObject";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create new";
			this.paManyValuedAtribut.ResumeLayout(false);
			this.paManyValuedAtribut.PerformLayout();
			this.paAtribut.ResumeLayout(false);
			this.paAtribut.PerformLayout();
			this.paScaleValue.ResumeLayout(false);
			this.paScaleValue.PerformLayout();
			this.paScale.ResumeLayout(false);
			this.paScale.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edScaleTruthCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion // Windows Forms Designer generated code

		#region Bindings

		/// <summary>
		/// Binds the combo to every EnumScaleType value and selects the item whose text starts with
		/// the given name. Because the data source is the enum array, SelectedValue later returns
		/// the enum value itself, which the callers cast back.
		/// </summary>
		private void BindScaleType(LANRERIA.MVAController.Scale.EnumScaleType scaleType, ComboBox cmbScaleType)
		{
			cmbScaleType.DataSource = Enum.GetValues(typeof(LANRERIA.MVAController.Scale.EnumScaleType));
			int index = cmbScaleType.FindString(scaleType.ToString());
			cmbScaleType.SelectedIndex = index;
		}
		/// <summary>
		/// Same binding pattern for EnumDateTimeFormat; callers read the choice back through a cast
		/// of SelectedValue.
		/// </summary>
		private void BindDTFormat(LANRERIA.MVAController.Scale.EnumDateTimeFormat dtFormat, ComboBox cmbScaleFormatDT)
		{
			cmbScaleFormatDT.DataSource = Enum.GetValues(typeof(LANRERIA.MVAController.Scale.EnumDateTimeFormat));
			int index = cmbScaleFormatDT.FindString(dtFormat.ToString());
			cmbScaleFormatDT.SelectedIndex = index;
		}
		/// <summary>
		/// Fills the combo with the value type names that ScaleClass reports as supported and
		/// selects the first item starting with typ. FindString returns -1 when nothing matches,
		/// which leaves no item selected.
		/// </summary>
		private void BindDataTypes(string typ, ComboBox cmbScaleValueType)
		{
			cmbScaleValueType.DataSource = ScaleClass.GetSupportedValueTypes();
			if (typ.Length >= 0)
			{
				int index = cmbScaleValueType.FindString(typ);
				cmbScaleValueType.SelectedIndex = index;
			}
			else
				cmbScaleValueType.SelectedIndex = 0;
		}

		#endregion // Bindings

		#region Create Dialogs
		/// <summary>
		/// Opens the dialog to create a many-valued attribute. A non-empty valueType locks the type
		/// combo to that type. Outputs are written even when the user cancels, so the caller must
		/// check the returned result.
		/// </summary>
		public DialogResult CreateMultiValueAtribute(Form parent, ref string valueType, ref string nazev, ref string description, ref LANRERIA.MVAController.Scale.EnumDateTimeFormat dtFormat)
		{
			this.Text = "Create many valued attribute";
			m_Stav = StavEnum.MVA;

			paManyValuedAtribut.Visible = true;
			BindDataTypes(valueType, cmbMVAValueType);
			BindDTFormat(dtFormat, cmbMVAFormatDT);

			if (valueType.Length == 0)
			{			
				cmbMVAValueType.Enabled = true;
			}
			else
			{
				cmbMVAValueType.Enabled = false;
			}

			// The format combo is never user-editable here; the SelectedIndexChanged handler below
			// picks Date or Time from the chosen value type and None for other types.
			cmbMVAFormatDT.Enabled = false;
			cmbMVAValueType.SelectedIndexChanged += delegate { if (cmbMVAValueType.SelectedItem.ToString() == ScaleClass.coDatum || cmbMVAValueType.SelectedItem.ToString() == ScaleClass.coCas) { lblMVAFormatDT.Enabled = true; cmbMVAFormatDT.SelectedItem = cmbMVAValueType.SelectedItem.ToString() == ScaleClass.coDatum?EnumDateTimeFormat.Date : EnumDateTimeFormat.Time;} else { lblMVAFormatDT.Enabled = false; cmbMVAFormatDT.SelectedItem = EnumDateTimeFormat.None; } };

			// Sets the label state for the initial selection, because the handler only runs on
			// later changes.
			if (cmbMVAValueType.SelectedItem.ToString() == ScaleClass.coDatum || cmbMVAValueType.SelectedItem.ToString() == ScaleClass.coCas)
				lblMVAFormatDT.Enabled = true;
			else
				lblMVAFormatDT.Enabled = false;

			edMVANazev.Focus();
			DialogResult result = this.ShowDialog(parent);

			valueType		= cmbMVAValueType.Text;
			nazev			= edMVANazev.Text;
			description		= edMVADescription.Text;
			// The value type is read from the combo's Text, and the format comes from
			// SelectedValue, which holds an EnumDateTimeFormat because of BindDTFormat.
			dtFormat		= (LANRERIA.MVAController.Scale.EnumDateTimeFormat)cmbMVAFormatDT.SelectedValue;

			return result;
		}

		
		/// <summary>
		/// Opens the dialog to create a scale. When mva is given, the value type and date format
		/// come from it and both combos are locked. Otherwise the passed scaleValueType and
		/// dtFormat seed the combos. fvCount and scaleTruthValues are written back only when the
		/// scale ends up fuzzy.
		/// </summary>
		public DialogResult CreateScale(Form parent, ManyValuedAtribute mva, ref string nazev, ref string scaleValueType, ref EnumDateTimeFormat dtFormat, ref bool fuzzy, ref int fvCount, ref EnumScaleType scaleType, ref string description, ref List<TruthValue> scaleTruthValues)
		{
			this.Text = "Create scale";
			m_Stav = StavEnum.Scale;

			paScale.Visible = true;
			if (mva != null)
				BindDataTypes(mva.ValueType, cmbScaleValueType);
			else
				BindDataTypes(scaleValueType, cmbScaleValueType);
			if (mva != null)
				BindDTFormat(mva.DTFormat, cmbScaleFormatDT);
			else
				BindDTFormat(dtFormat, cmbScaleFormatDT);
			BindScaleType(scaleType, cmbScaleType);

			// An empty scaleValueType lets the user pick the type; the block at 847 locks it again
			// whenever an mva is supplied.
			cmbScaleValueType.Enabled = (scaleValueType.Length == 0);
			rbFuzzyScale.Checked = fuzzy;
			// Shows the incoming list's size, or 2 without a list. A bivalent start then
			// overwrites it with 1 in the else branch below.
			edScaleTruthCount.Value = (scaleTruthValues != null ? scaleTruthValues.Count : 2);
			edScaleDescription.Text = description;
			edScaleName.Text = nazev;

			if (cmbScaleValueType.SelectedItem.ToString() == ScaleClass.coDatum || cmbScaleValueType.SelectedItem.ToString() == ScaleClass.coCas)
			{
				lblScaleFormatDT.Enabled = true;
				cmbScaleFormatDT.SelectedItem = cmbScaleValueType.SelectedItem.ToString() == ScaleClass.coDatum ? EnumDateTimeFormat.Date : EnumDateTimeFormat.Time;
			}
			else
			{
				lblScaleFormatDT.Enabled = false;
				cmbScaleFormatDT.Enabled = false;
				cmbScaleFormatDT.SelectedItem = EnumDateTimeFormat.None;
			}
				
			if (fuzzy)
			{
				lblScaleFuzzyTruth.Enabled = true;
				edScaleTruthCount.Enabled = true;
				chkScale01.Enabled = true;
				// Loading custom truth values only makes sense when the default [0 .. 1] range is
				// off, so the Select button follows the inverse of that box.
				btnLoadTV.Enabled = !chkScale01.Checked;
			}
			else
			{
				lblScaleFuzzyTruth.Enabled = false;
				edScaleTruthCount.Enabled = false;
				edScaleTruthCount.Value = 1;
				chkScale01.Enabled = false;
				btnLoadTV.Enabled = false;
			}

			if (mva != null)
			{
				cmbScaleFormatDT.Enabled = false;
				cmbScaleValueType.Enabled = false;
			}

			cmbScaleValueType.SelectedIndexChanged +=
				delegate
					{
						if (cmbScaleValueType.SelectedItem.ToString() == ScaleClass.coDatum || cmbScaleValueType.SelectedItem.ToString() == ScaleClass.coCas)
						{
							lblScaleFormatDT.Enabled = true;
							cmbScaleFormatDT.SelectedItem = cmbScaleValueType.SelectedItem.ToString() == ScaleClass.coDatum ? EnumDateTimeFormat.Date : EnumDateTimeFormat.Time;
						}
						else
						{
							lblScaleFormatDT.Enabled = false;
							cmbScaleFormatDT.Enabled = false;
							cmbScaleFormatDT.SelectedItem = EnumDateTimeFormat.None;
						}
					};

			// Switching to bivalent lowers Minimum to 1 before setting Value to 1. In the other
			// order, Value 1 would fall below a fuzzy Minimum of 2, and NumericUpDown would throw
			// ArgumentOutOfRangeException.
			rbBivalentScale.CheckedChanged +=
				delegate
					{
						lblScaleFuzzyTruth.Enabled = false;
						edScaleTruthCount.Enabled = false;
						edScaleTruthCount.Minimum = 1;
						edScaleTruthCount.Value = 1;
						chkScale01.Checked = true;
						chkScale01.Enabled = false;
						btnLoadTV.Enabled = false;
					};
			// Switching to fuzzy needs at least two truth values. It also re-checks [0 .. 1],
			// which disables Select until the user unchecks it.
			rbFuzzyScale.CheckedChanged +=
				delegate
					{
						lblScaleFuzzyTruth.Enabled = true;
						edScaleTruthCount.Enabled = true;
						edScaleTruthCount.Minimum = 2;
						edScaleTruthCount.Value = 2;
						chkScale01.Enabled = true;
						chkScale01.Checked = true;
						btnLoadTV.Enabled = !chkScale01.Checked;
					};
			chkScale01.CheckedChanged +=
				delegate
					{
						btnLoadTV.Enabled = !chkScale01.Checked;
					};

			edScaleName.Focus();
			// Each creation starts from an empty truth-value list; GetListOfFuzzyValues fills it
			// if the user presses Select.
			m_ScaleTruthValues = new List<TruthValue>();
			DialogResult result = this.ShowDialog(parent);

			scaleValueType		= cmbScaleValueType.SelectedItem.ToString();
			nazev				= edScaleName.Text;
			dtFormat			= (LANRERIA.MVAController.Scale.EnumDateTimeFormat)cmbScaleFormatDT.SelectedValue;
			fuzzy				= rbFuzzyScale.Checked;
			// For a bivalent result, fvCount and scaleTruthValues keep whatever the caller passed
			// in.
			if (fuzzy)
			{
				fvCount = (int)edScaleTruthCount.Value;
				if(!chkScale01.Checked)
				{
					scaleTruthValues = m_ScaleTruthValues;
				}
				else
				{
					// With [0 .. 1] checked, null tells the caller to use the default range
					// instead of a custom list, even if values were loaded earlier.
					scaleTruthValues = null;
				}
			}
			scaleType			= (LANRERIA.MVAController.Scale.EnumScaleType) cmbScaleType.SelectedValue;
			description			= edScaleDescription.Text;

			return result;
		}

		/// <summary>
		/// Opens the dialog to edit an existing scale. The value type and date format are shown but
		/// cannot be changed, which is why they are not ref parameters. When childExists is true,
		/// the fuzzy/bivalent choice and the truth values are frozen as well, and only the name,
		/// type and description can change.
		/// </summary>
		public DialogResult UpdateScale(Form parent, bool childExists, ref string nazev, string scaleValueType, EnumDateTimeFormat dtFormat, ref bool fuzzy, ref int fvCount,
			ref EnumScaleType scaleType, ref string description, ref List<TruthValue> scaleTruthValues, ref bool tv01)
		{
			this.Text = "Actualize properties of scale";
			btnCreate.Text = "Update";
			m_Stav = StavEnum.ScaleUpdate;

			paScale.Visible = true;
			BindDataTypes(scaleValueType, cmbScaleValueType);
			BindDTFormat(dtFormat, cmbScaleFormatDT);
			// Binds the combos before the checks below read SelectedItem; the null test covers a
			// value type that matched no list entry.
			BindScaleType(scaleType, cmbScaleType);

			rbFuzzyScale.Checked = fuzzy;
			chkScale01.Checked = tv01;
			edScaleDescription.Text = description;
			edScaleName.Text = nazev;

			cmbScaleFormatDT.Enabled = false;
			cmbScaleValueType.Enabled = false;
			if (cmbScaleValueType.SelectedItem != null && (cmbScaleValueType.SelectedItem.ToString() == ScaleClass.coDatum || cmbScaleValueType.SelectedItem.ToString() == ScaleClass.coCas))
			{
				lblScaleFormatDT.Enabled = true;
				cmbScaleFormatDT.SelectedItem = cmbScaleValueType.SelectedItem.ToString() == ScaleClass.coDatum ? EnumDateTimeFormat.Date : EnumDateTimeFormat.Time;
			}
			else
			{
				lblScaleFormatDT.Enabled = false;
				cmbScaleFormatDT.Enabled = false;
				cmbScaleFormatDT.SelectedItem = EnumDateTimeFormat.None;
			}
			cmbScaleValueType.SelectedIndexChanged +=
				delegate
					{
						if (cmbScaleValueType.SelectedItem.ToString() == ScaleClass.coDatum || cmbScaleValueType.SelectedItem.ToString() == ScaleClass.coCas)
						{
							lblScaleFormatDT.Enabled = true;
							cmbScaleFormatDT.SelectedItem = cmbScaleValueType.SelectedItem.ToString() == ScaleClass.coDatum ? EnumDateTimeFormat.Date : EnumDateTimeFormat.Time;
						}
						else
						{
							lblScaleFormatDT.Enabled = false;
							cmbScaleFormatDT.Enabled = false;
							cmbScaleFormatDT.SelectedItem = EnumDateTimeFormat.None;
						}
					};

			if (childExists)
			{
				lblScaleFuzzyTruth.Enabled = false;
				edScaleTruthCount.Enabled = false;
				chkScale01.Enabled = false;
				btnLoadTV.Enabled = false;
				rbFuzzyScale.Enabled = false;
				rbBivalentScale.Enabled = false;

				// The designer Minimum of 1 is still in force on this path, so any stored fvCount
				// of 1 or more can be shown.
				edScaleTruthCount.Value = fvCount;
			}
			else
			{
				if (fuzzy)
				{
					lblScaleFuzzyTruth.Enabled = true;
					edScaleTruthCount.Enabled = true;
					edScaleTruthCount.Minimum = 2;
					// Minimum is raised before Value is set; a stored fvCount below 2 is shown as
					// 2.
					edScaleTruthCount.Value = Math.Max(fvCount, 2);
					chkScale01.Enabled = true;
					btnLoadTV.Enabled = false;
				}
				else
				{
					lblScaleFuzzyTruth.Enabled = false;
					edScaleTruthCount.Enabled = false;
					edScaleTruthCount.Minimum = 1;
					edScaleTruthCount.Value = 1;
					chkScale01.Enabled = false;
					btnLoadTV.Enabled = false;
				}

				rbBivalentScale.CheckedChanged +=
					delegate
						{
							lblScaleFuzzyTruth.Enabled = false;
							edScaleTruthCount.Enabled = false;
							edScaleTruthCount.Minimum = 1;
							edScaleTruthCount.Value = 1;
							chkScale01.Enabled = false;
							chkScale01.Checked = true;
							btnLoadTV.Enabled = false;
						};
				rbFuzzyScale.CheckedChanged +=
					delegate
						{
							lblScaleFuzzyTruth.Enabled = true;
							edScaleTruthCount.Enabled = true;
							edScaleTruthCount.Minimum = 2;
							edScaleTruthCount.Value = 2;
							chkScale01.Enabled = true;
							chkScale01.Checked = true;
							btnLoadTV.Enabled = !chkScale01.Checked;
						};
				chkScale01.CheckedChanged +=
					delegate
						{
							btnLoadTV.Enabled = !chkScale01.Checked;
						};
			}

			edScaleName.Focus();
			// Shares the caller's list rather than copying it, so choosing new truth values
			// rewrites the caller's list in place before the result is known.
			m_ScaleTruthValues = scaleTruthValues;
			DialogResult result = this.ShowDialog(parent);

			// These values are written back whatever the dialog result, so the caller decides from
			// the returned result whether to apply them.
			nazev = edScaleName.Text;
			fuzzy = rbFuzzyScale.Checked;
			tv01 = chkScale01.Checked;
			if (fuzzy)
			{
				fvCount = (int)edScaleTruthCount.Value;
				if (!chkScale01.Checked)
				{
					scaleTruthValues = m_ScaleTruthValues;
				}
				else
				{
					// Clears the caller's list in place rather than replacing it; with [0 .. 1]
					// checked the caller gets back an empty list, or null when none was passed in.
					if (scaleTruthValues != null)
						scaleTruthValues.Clear();
				}
			}
			scaleType = (LANRERIA.MVAController.Scale.EnumScaleType) cmbScaleType.SelectedValue;
			description = edScaleDescription.Text;

			return result;
		}

		/// <summary>
		/// Opens the dialog to create a scale attribute from an initial name and description; the
		/// name box's Validating handler stops focus leaving it while it is empty.
		/// </summary>
		public DialogResult CreateScaleAtribute(Form parent, ref string nazev, ref string description)
		{
			this.Text = "Create scale attribute";
			m_Stav = StavEnum.Attribute;

			paAtribut.Visible = true;

			edAtrNazev.Text = nazev;
			edAtrDescription.Text = description;

			edAtrNazev.Focus();
			DialogResult result = this.ShowDialog(parent);

			nazev = edAtrNazev.Text;
			description = edAtrDescription.Text;

			return result;
		}

		/// <summary>
		/// Same as CreateScaleAtribute, but the button reads Update and the mode is AtributeUpdate.
		/// </summary>
		public DialogResult UpdateScaleAtribute(Form parent, ref string nazev, ref string description)
		{
			this.Text = "Actualize scale attribute";
			m_Stav = StavEnum.AtributeUpdate;
			btnCreate.Text = "Update";

			paAtribut.Visible = true;

			edAtrNazev.Text = nazev;
			edAtrDescription.Text = description;

			edAtrNazev.Focus();
			DialogResult result = this.ShowDialog(parent);

			nazev = edAtrNazev.Text;
			description = edAtrDescription.Text;

			return result;
		}

		/// <summary>
		/// Creates the three editors for typValue inside the value panel, with tab order 5 to 7.
		/// Strings get editable combo boxes and dates or times get DateTimePickers. Long and Double
		/// get NumericUpDowns that SetupScaleValueEdits configures next. Boolean gets only a single
		/// check box, and any other type throws ArgumentException.
		/// </summary>
		private void CreateScaleEdits(string typValue)
		{
			if (typValue == ScaleClass.coString)
			{
				m_SingleValue = new ComboBox();
				paScaleValue.Controls.Add((Control)m_SingleValue);
				((ComboBox)m_SingleValue).Left = co_SingleEdX;
				((ComboBox)m_SingleValue).Top = co_SingleEdY;
				((ComboBox)m_SingleValue).Width = co_SingleEdWidth;
				((ComboBox)m_SingleValue).DropDownStyle = ComboBoxStyle.DropDown;
				((Control)m_SingleValue).TabIndex = 5;

				m_FromValue = new ComboBox();
				paScaleValue.Controls.Add((Control)m_FromValue);
				((ComboBox)m_FromValue).Left = co_SingleEdFromX;
				((ComboBox)m_FromValue).Top = co_SingleEdFromY;
				((ComboBox)m_FromValue).Width = co_SingleEdFromWidth;
				((ComboBox)m_FromValue).DropDownStyle = ComboBoxStyle.DropDown;
				((Control)m_FromValue).TabIndex = 6;

				m_ToValue = new ComboBox();
				paScaleValue.Controls.Add((Control)m_ToValue);
				((ComboBox)m_ToValue).Left = co_SingleEdToX;
				((ComboBox)m_ToValue).Top = co_SingleEdToY;
				((ComboBox)m_ToValue).Width = co_SingleEdToWidth;
				((ComboBox)m_ToValue).DropDownStyle = ComboBoxStyle.DropDown;
				((Control)m_ToValue).TabIndex = 7;
			}
			else if (typValue == ScaleClass.coBoolean)
			{
				m_SingleValue = new CheckBox();
				paScaleValue.Controls.Add((Control)m_SingleValue);
				((CheckBox)m_SingleValue).Left = co_SingleEdX;
				((CheckBox)m_SingleValue).Top = co_SingleEdY;
				((CheckBox)m_SingleValue).Text = "Hodnota (ano/ne)";
				((Control)m_SingleValue).TabIndex = 5;

				// No interval editors exist for Boolean values; SetupEditsValueEnabled checks for
				// null, and the callers disable the interval choice for this type.
				m_FromValue = null;
				m_ToValue = null;
			}
			else if (typValue == ScaleClass.coCas || typValue == ScaleClass.coDatum)
			{ 
				m_SingleValue = new DateTimePicker();
				paScaleValue.Controls.Add((Control)m_SingleValue);
				((DateTimePicker)m_SingleValue).Left = co_SingleEdX;
				((DateTimePicker)m_SingleValue).Top = co_SingleEdY;
				((DateTimePicker)m_SingleValue).Width = co_SingleEdWidth;
				((Control)m_SingleValue).TabIndex = 5;

				m_FromValue = new DateTimePicker();
				paScaleValue.Controls.Add((Control)m_FromValue);
				((DateTimePicker)m_FromValue).Left = co_SingleEdFromX;
				((DateTimePicker)m_FromValue).Top = co_SingleEdFromY;
				((DateTimePicker)m_FromValue).Width = co_SingleEdFromWidth;
				((Control)m_FromValue).TabIndex = 6;

				m_ToValue = new DateTimePicker();
				paScaleValue.Controls.Add((Control)m_ToValue);
				((DateTimePicker)m_ToValue).Left = co_SingleEdToX;
				((DateTimePicker)m_ToValue).Top = co_SingleEdToY;
				((DateTimePicker)m_ToValue).Width = co_SingleEdToWidth;
				((Control)m_ToValue).TabIndex = 7;
			}
			else if (typValue == ScaleClass.coLong || typValue == ScaleClass.coDouble)
			{ 
				m_SingleValue = new NumericUpDown();
				paScaleValue.Controls.Add((Control)m_SingleValue);
				((NumericUpDown)m_SingleValue).Left = co_SingleEdX;
				((NumericUpDown)m_SingleValue).Top = co_SingleEdY;
				((NumericUpDown)m_SingleValue).Width = co_SingleEdWidth;
				((Control)m_SingleValue).TabIndex = 5;

				m_FromValue = new NumericUpDown();
				paScaleValue.Controls.Add((Control)m_FromValue);
				((NumericUpDown)m_FromValue).Left = co_SingleEdFromX;
				((NumericUpDown)m_FromValue).Top = co_SingleEdFromY;
				((NumericUpDown)m_FromValue).Width = co_SingleEdFromWidth;
				((Control)m_FromValue).TabIndex = 6;

				m_ToValue = new NumericUpDown();
				paScaleValue.Controls.Add((Control)m_ToValue);
				((NumericUpDown)m_ToValue).Left = co_SingleEdToX;
				((NumericUpDown)m_ToValue).Top = co_SingleEdToY;
				((NumericUpDown)m_ToValue).Width = co_SingleEdToWidth;
				((Control)m_ToValue).TabIndex = 7;
			}
			else
			{
				throw new ArgumentException("Values type", string.Format("Values type {0} not supported", typValue));
			}
		}

		/// <summary>
		/// Sets the numeric ranges and precision. Long editors cover the whole long range with no
		/// decimals. Double editors cover the whole decimal range with 4 decimal places. Other
		/// types are left alone. This must run before SetValueSingle, because the default
		/// NumericUpDown range is 0 to 100, and a stored value such as 250 would otherwise throw.
		/// </summary>
		private void SetupScaleValueEdits(string typValue)
		{
			if (typValue == ScaleClass.coLong)
			{	
				((NumericUpDown)m_SingleValue).Minimum = long.MinValue;
				((NumericUpDown)m_SingleValue).Maximum = long.MaxValue;
				((NumericUpDown)m_SingleValue).DecimalPlaces = 0;

				((NumericUpDown)m_FromValue).Minimum = long.MinValue;
				((NumericUpDown)m_FromValue).Maximum = long.MaxValue;
				((NumericUpDown)m_FromValue).DecimalPlaces = 0;

				((NumericUpDown)m_ToValue).Minimum = long.MinValue;
				((NumericUpDown)m_ToValue).Maximum = long.MaxValue;
				((NumericUpDown)m_ToValue).DecimalPlaces = 0;
			}
			else if (typValue == ScaleClass.coDouble)
			{
				((NumericUpDown)m_SingleValue).Minimum = decimal.MinValue;
				((NumericUpDown)m_SingleValue).Maximum = decimal.MaxValue;
				((NumericUpDown)m_SingleValue).DecimalPlaces = 4;

				((NumericUpDown)m_FromValue).Minimum = decimal.MinValue;
				((NumericUpDown)m_FromValue).Maximum = decimal.MaxValue;
				((NumericUpDown)m_FromValue).DecimalPlaces = 4;

				((NumericUpDown)m_ToValue).Minimum = decimal.MinValue;
				((NumericUpDown)m_ToValue).Maximum = decimal.MaxValue;
				((NumericUpDown)m_ToValue).DecimalPlaces = 4;
			}
		}

		/// <summary>
		/// Enables exactly one side: the single editor with its null box, or the from/to pair with
		/// their null boxes. A checked null box disables its own editor. For example, in interval
		/// mode with the from box's null checked, the from editor is off and the to editor is on.
		/// </summary>
		private void SetupEditsValueEnabled()
		{
			if (rbSingleValue.Checked)
			{
				lblSingleValue.Enabled = true;
				chkOneNull.Enabled = true;
				lblScaleDo.Enabled = false;
				lblScaleOd.Enabled = false;

				chkKINull.Enabled = false;
				chkPINull.Enabled = false;

				((Control)m_SingleValue).Enabled = !chkOneNull.Checked;
				if(m_FromValue != null)
					((Control)m_FromValue).Enabled = false;
				if(m_ToValue != null)
					((Control)m_ToValue).Enabled = false;
			}
			else
			{
				lblSingleValue.Enabled = false;
				chkOneNull.Enabled = false;
				lblScaleDo.Enabled = true;
				lblScaleOd.Enabled = true;

				chkKINull.Enabled = true;
				chkPINull.Enabled = true;

				((Control)m_SingleValue).Enabled = false;
				if(m_FromValue != null)
					((Control)m_FromValue).Enabled = !chkPINull.Checked;
				if(m_ToValue != null)
					((Control)m_ToValue).Enabled = !chkKINull.Checked;
			}
		}

		/// <param name="args">from, to value. At one value is from value on index 0</param>
		public DialogResult CreateScaleValue<T>(Form parent, string typValue, bool fuzzyScale, EnumDateTimeFormat dtFormat, List<T> listValues,
			out bool oneValue, out string description, out object[] args)
		{
			this.Text = "Create scale value";
			lblScaleValueTyp.Text = typValue;
			paScaleValue.Visible = true;
			m_Stav = StavEnum.Value;

			// Compares against the CLR name of bool rather than ScaleClass.coBoolean, which
			// UpdateScaleValue uses for the same check.
			if (typValue == typeof(bool).Name)
			{
				rbIntervalValue.Enabled = false;
			}

			EnableButtonCreate();

			// Editors must exist before they are configured and enabled, which is why the order is
			// create, set range, then enable.
			CreateScaleEdits(typValue);
			SetupScaleValueEdits(typValue);
			SetupEditsValueEnabled();

			// Both radio handlers rerun the same setup, so toggling between single and interval
			// re-enables the right editors.
			rbSingleValue.CheckedChanged +=
				delegate
					{
						EnableButtonCreate();
						SetupScaleValueEdits(typValue);
						SetupEditsValueEnabled();
					};
			rbIntervalValue.CheckedChanged +=
				delegate
					{
						EnableButtonCreate();
						SetupScaleValueEdits(typValue);
						SetupEditsValueEnabled();
					};

			if (typValue == ScaleClass.coDatum || typValue == ScaleClass.coCas)
				SetupDateTimeEditFormat(dtFormat);

			// The suggestion list is applied through ComboBox casts, so a non-empty list works
			// only with the string editors.
			if (listValues != null && listValues.Count > 0)
				this.SetupValuesForScaleValue<T>(listValues);

			DialogResult result = this.ShowDialog(parent);

			if (result == DialogResult.OK)
			{
				if (rbIntervalValue.Checked)
				{
					oneValue = false;
					object[] arr = new object[2];
					arr[0] = GetValueSingle(typValue, m_FromValue, chkPINull);
					arr[1] = GetValueSingle(typValue, m_ToValue, chkKINull);
					args = arr;
				}
				else
				{
					oneValue = true;
					object[] arr = new object[1];
					arr[0] = GetValueSingle(typValue, m_SingleValue, chkOneNull);
					args = arr;
				}
				description = edValDescription.Text;
				return result;
			}
			else
			{
				oneValue = true;
				args = null;
				description = "";
				return DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Opens the dialog to edit a scale value, preloading the editors from oneValue, from, to
		/// and the empty flags. On OK, those parameters are overwritten from the editors; in single
		/// mode, to and toEmpty keep their old values. On cancel, only oneValue (forced to true)
		/// and description (cleared) change.
		/// </summary>
		public DialogResult UpdateScaleValue(Form parent, string typValue, EnumDateTimeFormat dtFormat, ArrayList listValues,
			ref bool oneValue, ref string description, ref bool fromEmpty, ref object from, ref bool toEmpty, ref object to)
		{
			this.Text = "Actualize scale value";
			lblScaleValueTyp.Text = typValue;
			paScaleValue.Visible = true;
			btnCreate.Text = "Update";
			m_Stav = StavEnum.ValueUpdate;

			edValDescription.Text = description;

			if (typValue == ScaleClass.coBoolean)
			{
				rbIntervalValue.Enabled = false;
			}

			EnableButtonCreate();

			CreateScaleEdits(typValue);
			SetupScaleValueEdits(typValue);
			SetupEditsValueEnabled();

			if (typValue == ScaleClass.coDatum || typValue == ScaleClass.coCas)
				SetupDateTimeEditFormat(dtFormat);

			if (listValues != null && listValues.Count > 0)
				SetupValuesForScaleValue(listValues);
			
			rbSingleValue.CheckedChanged +=
				delegate
					{
						EnableButtonCreate();
						SetupScaleValueEdits(typValue);
						SetupEditsValueEnabled();
					};

			rbIntervalValue.CheckedChanged +=
				delegate
					{
						EnableButtonCreate();
						SetupScaleValueEdits(typValue);
						SetupEditsValueEnabled();
					};
			// Runs after the handlers are attached, so a switch to interval fires them and enables
			// the from/to editors. When oneValue is true, single is already checked and nothing
			// fires, so the state from the earlier SetupEditsValueEnabled call stays.
			rbIntervalValue.Checked = !oneValue;

			// Loading values checks the null boxes, which fires ValueNullChange and refreshes
			// which editors are enabled.
			if (oneValue)
			{
				SetValueSingle(typValue, m_SingleValue, chkOneNull, from, fromEmpty);
			}
			else
			{
				SetValueSingle(typValue, m_FromValue, chkPINull, from, fromEmpty);
				SetValueSingle(typValue, m_ToValue, chkKINull, to, toEmpty);
			}

			DialogResult result = this.ShowDialog(parent);

			if (result == DialogResult.OK)
			{
				if (rbIntervalValue.Checked)
				{
					oneValue = false;
					from = GetValueSingle(typValue, m_FromValue, chkPINull);
					fromEmpty = chkPINull.Checked;
					to = GetValueSingle(typValue, m_ToValue, chkKINull);
					toEmpty = chkKINull.Checked;
				}
				else
				{
					oneValue = true;
					from = GetValueSingle(typValue, m_SingleValue, chkOneNull);
					fromEmpty = chkOneNull.Checked;
				}
				description = edValDescription.Text;
				return result;
			}
			else
			{
				oneValue = true;
				description = "";
				return DialogResult.Cancel;
			}
		}

		private void EnableButtonCreate()
		{
		}

		/// <summary>
		/// Puts the text of each suggested value into all three combo boxes, clearing them first.
		/// DropDown style keeps free typing, so values outside the list can still be entered.
		/// </summary>
		private void SetupValuesForScaleValue<T>(List<T> listValues)
		{
			((ComboBox)m_SingleValue).Items.Clear();
			((ComboBox)m_FromValue).Items.Clear();
			((ComboBox)m_ToValue).Items.Clear();
			foreach (T val in listValues)
			{
				((ComboBox)m_SingleValue).Items.Add(val.ToString());
				((ComboBox)m_FromValue).Items.Add(val.ToString());
				((ComboBox)m_ToValue).Items.Add(val.ToString());
			}
			((ComboBox)m_SingleValue).DropDownStyle = ComboBoxStyle.DropDown;
			((ComboBox)m_FromValue).DropDownStyle = ComboBoxStyle.DropDown;
			((ComboBox)m_ToValue).DropDownStyle = ComboBoxStyle.DropDown;
		}
		/// <summary>
		/// Same as the generic version, for an untyped ArrayList.
		/// </summary>
		private void SetupValuesForScaleValue(ArrayList listValues)
		{
			((ComboBox)m_SingleValue).Items.Clear();
			((ComboBox)m_FromValue).Items.Clear();
			((ComboBox)m_ToValue).Items.Clear();
			foreach (object val in listValues)
			{
				((ComboBox)m_SingleValue).Items.Add(val.ToString());
				((ComboBox)m_FromValue).Items.Add(val.ToString());
				((ComboBox)m_ToValue).Items.Add(val.ToString());
			}
			((ComboBox)m_SingleValue).DropDownStyle = ComboBoxStyle.DropDown;
			((ComboBox)m_FromValue).DropDownStyle = ComboBoxStyle.DropDown;
			((ComboBox)m_ToValue).DropDownStyle = ComboBoxStyle.DropDown;
		}

		/// <summary>
		/// Reads an editor's value boxed as object, or null when its null box is checked. Both Long
		/// and Double come back as decimal, because NumericUpDown.Value is decimal. For example, a
		/// Long editor showing 42 with null unchecked returns 42m. Unknown types return null.
		/// </summary>
		private object GetValueSingle(string typValue, object zdroj, CheckBox chkNull)
		{
			if (typValue == ScaleClass.coBoolean)
			{
				return !chkNull.Checked ? ((CheckBox)zdroj).Checked : (object)null;
			}
			else if (typValue == ScaleClass.coString)
			{
				return !chkNull.Checked ? ((ComboBox)zdroj).Text : (object)null;
			}
			else if (typValue == ScaleClass.coCas || typValue == ScaleClass.coDatum)
			{
				return !chkNull.Checked ? ((DateTimePicker)zdroj).Value : (object)null;
			}
			else if (typValue == ScaleClass.coLong || typValue == ScaleClass.coDouble)
			{
				return !chkNull.Checked ? ((NumericUpDown)zdroj).Value : (object) null;
			}
			return null;
		}
		/// <summary>
		/// Loads a value into an editor and sets its null box to inull when one is given. A null
		/// value clears a string editor and resets a number editor to 0. A date editor with a null
		/// value and inull false goes to the picker's MinDate. With inull true, date and number
		/// editors keep what they already show.
		/// </summary>
		private void SetValueSingle(string typValue, object zdroj, CheckBox chkNull, object value, bool inull)
		{
			if (typValue == ScaleClass.coBoolean)
			{
				if (chkNull != null)
					chkNull.Checked = inull;
				if (value != null)
					((CheckBox) zdroj).Checked = Convert.ToBoolean(value);
			}
			else if (typValue == ScaleClass.coString)
			{
				if (chkNull != null)
					chkNull.Checked = inull;
				if (value != null)
					((ComboBox) zdroj).Text = Convert.ToString(value);
				else
					((ComboBox) zdroj).Text = String.Empty;
			}
			else if (typValue == ScaleClass.coCas || typValue == ScaleClass.coDatum)
			{
				if (chkNull != null)
					chkNull.Checked = inull;
				if (!inull)
				{
					if (value != null)
						((DateTimePicker) zdroj).Value = Convert.ToDateTime(value);
					else
						((DateTimePicker) zdroj).Value = ((DateTimePicker) zdroj).MinDate;
				}
			}
			else if (typValue == ScaleClass.coLong || typValue == ScaleClass.coDouble)
			{
				if (chkNull != null)
					chkNull.Checked = inull;
				if (value != null)
				{
					if (!inull)
					{
						if(typValue == ScaleClass.coLong)
							((NumericUpDown) zdroj).Value = Convert.ToInt64(value);
						else
							((NumericUpDown) zdroj).Value = Convert.ToDecimal(value);
					}
				}
				else
				{
					if (typValue == ScaleClass.coLong)
						((NumericUpDown) zdroj).Value = 0;
					else
						((NumericUpDown) zdroj).Value = 0;
				}
			}
		}

		/// <summary>
		/// Switches all three pickers to a custom format: day.month.year for Date and 24-hour
		/// hours:minutes:seconds for Time. Any other format leaves CustomFormat unset. It casts all
		/// three editors, so it runs only for date or time types, where they all exist.
		/// </summary>
		private void SetupDateTimeEditFormat(EnumDateTimeFormat formatDT)
		{
			((DateTimePicker) m_SingleValue).Format = DateTimePickerFormat.Custom;
			((DateTimePicker) m_FromValue).Format = DateTimePickerFormat.Custom;
			((DateTimePicker) m_ToValue).Format = DateTimePickerFormat.Custom;

			if (formatDT == EnumDateTimeFormat.Date)
			{
				((DateTimePicker)m_SingleValue).CustomFormat = "dd.MM.yyyy";
				((DateTimePicker)m_FromValue).CustomFormat = "dd.MM.yyyy";
				((DateTimePicker)m_ToValue).CustomFormat = "dd.MM.yyyy";
			}
			else if (formatDT == EnumDateTimeFormat.Time)
			{
				((DateTimePicker)m_SingleValue).CustomFormat = "HH:mm:ss";
				((DateTimePicker)m_FromValue).CustomFormat = "HH:mm:ss";
				((DateTimePicker)m_ToValue).CustomFormat = "HH:mm:ss";
			}

		}
		#endregion // Create Dialogs

		#region Button actions

		/// <summary>
		/// Closes with Cancel; Cancel is also the form's CancelButton and has CausesValidation off,
		/// so it works while a required name box is empty.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Create keeps the default CausesValidation, so the empty-name Validating handlers can
		/// hold focus before this runs. Assigning DialogResult on a modal form closes it, and here
		/// it ends as OK in every mode.
		/// </summary>
		private void btnCreate_Click(object sender, EventArgs e)
		{
			switch (m_Stav)
			{
				case StavEnum.Attribute:
					break;
					
				case StavEnum.Scale:
					break;

				case StavEnum.MVA:
					break;

				case StavEnum.Value:
					break;

				case StavEnum.MVAUpdate:
					break;

				case StavEnum.AtributeUpdate:
					break;

				case StavEnum.ScaleUpdate:
					break;
				
				case StavEnum.ValueUpdate:
					break;

				default:
					this.DialogResult = DialogResult.Cancel;
					break;
			}

			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Shared by the three null check boxes, so ticking one at once disables or enables its
		/// editor.
		/// </summary>
		private void ValueNullChange(object sender, EventArgs e)
		{
			SetupEditsValueEnabled();
		}

		/// <summary>
		/// The Select button fetches truth values through the residual lattice editor.
		/// </summary>
		private void btnLoadTV_Click(object sender, EventArgs e)
		{
			GetListOfFuzzyValues();
		}
		#endregion // Button actions

		#region Methods for MenuItem

		/// <summary>
		/// Opens the residual lattice editor with no starting lattice. Only when it returns OK with
		/// a lattice are the chosen lattice's truth values copied into m_ScaleTruthValues,
		/// replacing its contents rather than the list object. The count box then shows the new
		/// size, which must be at least its Minimum (2 in fuzzy mode) and at most the default
		/// Maximum of 100.
		/// </summary>
		private void GetListOfFuzzyValues()
		{
			ResidualLattice residualLattice = null;
			DialogResult result = LANRERIA.ResidualLatticeEditor.Forms.EfmResidualEditor.ShowResidualEditorDetail(this, ref residualLattice);
			if (result == DialogResult.OK && residualLattice != null)
			{
				if (m_ScaleTruthValues != null)
				{
					m_ScaleTruthValues.Clear();
				}
				else
				{
					m_ScaleTruthValues = new List<TruthValue>();
				}
				foreach (TruthValue tv in residualLattice.AssignedTruthValues.TruthValues)
				{
					m_ScaleTruthValues.Add(tv);
				}
				edScaleTruthCount.Value = m_ScaleTruthValues.Count;
			}
		}


		/// <summary>
		/// Opens the dialog to edit a many-valued attribute. When childExists is true, the value
		/// type is locked. As in CreateMultiValueAtribute, the format combo stays disabled and
		/// follows the type through the handler. All outputs are read back whatever the result.
		/// </summary>
		public DialogResult UpdateManyValuedAtribute(Form parent, bool childExists, ref string valueType, ref string nazev, ref string description, ref EnumDateTimeFormat dtFormat)
		{
			this.Text = "Actualize many valued attribute";
			m_Stav = StavEnum.MVAUpdate;

			paManyValuedAtribut.Visible = true;
			btnCreate.Text = "Update";

			edMVANazev.Text = nazev;
			edMVADescription.Text = description;
			BindDataTypes(valueType, cmbMVAValueType);
			BindDTFormat(dtFormat, cmbMVAFormatDT);

			cmbMVAFormatDT.Enabled = false;
			cmbMVAValueType.SelectedIndexChanged += delegate { if (cmbMVAValueType.SelectedItem.ToString() == ScaleClass.coDatum || cmbMVAValueType.SelectedItem.ToString() == ScaleClass.coCas) { lblMVAFormatDT.Enabled = true; cmbMVAFormatDT.SelectedItem = cmbMVAValueType.SelectedItem.ToString() == ScaleClass.coDatum ? EnumDateTimeFormat.Date : EnumDateTimeFormat.Time; } else { lblMVAFormatDT.Enabled = false; cmbMVAFormatDT.SelectedItem = EnumDateTimeFormat.None; } };

			if (cmbMVAValueType.SelectedItem.ToString() == ScaleClass.coDatum || cmbMVAValueType.SelectedItem.ToString() == ScaleClass.coCas)
				cmbMVAFormatDT.Enabled = false;
			else
				cmbMVAFormatDT.Enabled = false;

			if (childExists)
			{
				cmbMVAValueType.Enabled = false;
				lblMVAFormatDT.Enabled = false;
			}

			edMVANazev.Focus();
			DialogResult result = this.ShowDialog(parent);

			valueType = cmbMVAValueType.Text;
			nazev = edMVANazev.Text;
			description = edMVADescription.Text;
			dtFormat = (LANRERIA.MVAController.Scale.EnumDateTimeFormat) cmbMVAFormatDT.SelectedValue;

			return result;
		}
		#endregion // Methods for MenuItem

		#region Methods

		private void btnNaSt_Click(object sender, EventArgs e)
		{
			LoadTruthValuesFromFile();
		}
		
		/// <summary>
		/// Asks for an XML file, starting in the executable's folder, and loads a TruthValuesGroup
		/// from it with PersistorManager. If loading succeeds, the group's values replace the
		/// contents of m_ScaleTruthValues and the count box is updated. Any exception during
		/// loading is reported in a message box, and the list keeps its previous contents.
		/// </summary>
		private void LoadTruthValuesFromFile()
		{
			this.openFileDialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
			if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				TruthValuesGroup gTruthValues = null;
				try
				{
					gTruthValues = PersistorManager.LoadObjectFromXML(typeof(TruthValuesGroup), this.openFileDialog.FileName, "") as TruthValuesGroup;
					if (gTruthValues != null)
					{
						m_ScaleTruthValues.Clear();
						foreach (TruthValue tv in gTruthValues.TruthValues)
						{
							m_ScaleTruthValues.Add(tv);
						}
					}
					this.edScaleTruthCount.Value = m_ScaleTruthValues.Count;
				}
				catch (Exception ex)
				{
					MessageBox.Show("Error reading truth values:\n" + ex.Message);
				}
			}
		}
		#endregion // Methods

		#region Validating

		/// <summary>
		/// Keeps focus in the scale name box while it is empty and shows the error icon; a
		/// non-empty name clears the icon.
		/// </summary>
		private void edScaleName_Validating(object sender, CancelEventArgs e)
		{
			if (edScaleName.Text != string.Empty)
			{
				errorProvider.SetError(edScaleName, "");
			}
			else
			{
				errorProvider.SetError(edScaleName, "Scale name can't be empty");
				e.Cancel = true;
			}
		}
		/// <summary>
		/// The same empty-name check for the many-valued attribute name.
		/// </summary>
		private void edMVANazev_Validating(object sender, CancelEventArgs e)
		{
			if (edMVANazev.Text != string.Empty)
			{
				errorProvider.SetError(edMVANazev, "");
			}
			else
			{
				errorProvider.SetError(edMVANazev, "Many valued attribute name can't be empty");
				e.Cancel = true;
			}
		}
		/// <summary>
		/// The same empty-name check for the scale attribute name.
		/// </summary>
		private void edAtrNazev_Validating(object sender, CancelEventArgs e)
		{
			if (edAtrNazev.Text != string.Empty)
			{
				errorProvider.SetError(edAtrNazev, "");
			}
			else
			{
				errorProvider.SetError(edAtrNazev, "Scale attribute name can't be empty");
				e.Cancel = true;
			}
		}
		#endregion // Validating
	}
	#region Stav
	/// <summary>
	/// Modes the dialog can be opened in, one create and one update per object kind; each public
	/// method sets one of them in m_Stav.
	/// </summary>
	public enum StavEnum { Attribute, Value, Scale, MVA, AtributeUpdate, ValueUpdate, ScaleUpdate, MVAUpdate };

	#endregion
}
