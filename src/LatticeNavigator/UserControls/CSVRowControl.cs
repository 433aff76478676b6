/*
 * Edits one CSV column definition (name, length and data type) inside a bordered panel and reports
 * Delete, Up and Down clicks to its owner. The owner assigns RowDef to load a CsvRowDef into the
 * editors and reads RowDef to copy the edited values back into that same object. Each link click
 * raises AkcePriClick with a UdalostLabelClick that carries the stored definition and a button ID.
 * The panel turns light blue while it or one of its editors has focus, and an error icon marks an
 * empty name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LANRERIA.DataExtractor.CSV;
using LatticeNavigator;

namespace LatticeNavigator.UserControls
{
	/// <summary>
	/// Ovládací prvek pro definici jednoho sloupce CSV
	/// </summary>
	public class CSVRowControl : UserControl
	{
		private Panel pnlpanel1;
		private LinkLabel llblDown;
		private LinkLabel llblUp;
		private LinkLabel llblDelee;
		private NumericUpDown edColWidth;
		private TextBox edColName;
		private Label lbllabel4;
		private Label lbllabel2;
		private Label lbllabel1;
		private ComboBox cmbColType;
		private ErrorProvider errorProvider;

		// Deklarace delegáta
		public delegate void ObsluhaUdalostiClick(UserControl sender, UdalostLabelClick arg);

		// Deklarace události AkcePriClick
		public event ObsluhaUdalostiClick AkcePriClick;

		/// <summary>
		/// Raises AkcePriClick only when a handler is attached. The sender passed on is this
		/// control, not the sender argument.
		/// </summary>
		protected void AkcePriKlikNaLabel(UserControl sender, UdalostLabelClick arg)
		{
			if (AkcePriClick != null)
				AkcePriClick(this, arg);
		}

		/// <summary>
		/// Metoda pro spuštění události při kliknutí uživatele na jeden z labelů
		/// </summary>
		/// <param name="button">ID naklikaného labelu</param>
		private void LabelClick(int button)
		{
			// Button IDs are 1 for Delete, 2 for Up and 3 for Down, as set by the three link
			// handlers below. The event carries m_Def as last assigned or read, not fresh editor
			// values.
			UdalostLabelClick udalost = new UdalostLabelClick(m_Def, button);
			AkcePriKlikNaLabel(this, udalost);
		}

		// Interní fieldy
		private CsvRowDef m_Def = null;

		private IContainer components = null;

		/// <summary>
		/// Definice aktuálního řádku v gridu
		/// </summary>
		public CsvRowDef RowDef
		{
			// Reading copies the editors' values into the stored definition and returns that same
			// object, so RowDef must be assigned before it is read.
			get
			{
				m_Def.ColumnName = edColName.Text;
				m_Def.ColumnWidth = (int)edColWidth.Value;
				// cmbColType is a drop-down list filled from Enum.GetNames, so its text is one of
				// the enum names that Enum.Parse accepts.
				m_Def.DataType = (CSVRowTypeEnum) Enum.Parse(typeof(CSVRowTypeEnum), cmbColType.Text);
				return m_Def;
			}
			set
			{
				// A null column name is shown as an empty box, which fails IsNameValid.
				edColName.Text = value.ColumnName ?? string.Empty;
				// NumericUpDown throws ArgumentOutOfRangeException for values outside 0 to 255, so
				// ColumnWidth must lie in that range.
				edColWidth.Value = value.ColumnWidth;
				cmbColType.Text = value.DataType.ToString();
				m_Def = value;
			}
		}

		/// <summary>
		/// Konstruktor ovládacího prvku
		/// </summary>
		public CSVRowControl()
		{
			InitializeComponent();
			// Filling the list from Enum.GetNames keeps the displayed text equal to the names that
			// the RowDef getter parses.
			cmbColType.DataSource = Enum.GetNames(typeof(CSVRowTypeEnum));
			errorProvider.SetIconAlignment(edColName, ErrorIconAlignment.MiddleRight);
			errorProvider.SetIconPadding(edColName, 2);
		}

		private void llblDelee_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LabelClick(1);
		}

		private void llblUp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LabelClick(2);
		}

		private void llblDown_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LabelClick(3);
		}

		/// <summary>
		/// Setting an empty message clears the error icon beside the name box, and a non-empty
		/// message shows it.
		/// </summary>
		private void edColName_Validated(object sender, EventArgs e)
		{
			if (IsNameValid())
				errorProvider.SetError(edColName, "");
			else
				errorProvider.SetError(edColName, "Name is required");
		}

		/// <summary>
		/// Vnitřní metoda ukazující, že byl umožněn zápis jména sloupce
		/// </summary>
		/// <returns>TRUE pokud je jméno validní</returns>
		private bool IsNameValid()
		{
			return edColName.Text.Length > 0;
		}

		/// <summary>
		/// Focus na jméno sloupce
		/// </summary>
		public void SelectEditName()
		{
			edColName.Focus();
		}

		/// <summary>
		/// Shared Enter handler for the panel and its editors. edColName_Leave is the matching
		/// shared Leave handler that restores the color.
		/// </summary>
		private void ControlEnter(object sender, EventArgs e)
		{
			pnlpanel1.BackColor = Color.LightBlue;
		}

		private void edColName_Leave(object sender, EventArgs e)
		{
			pnlpanel1.BackColor = SystemColors.Control;
		}

		/// <summary>
		/// Clicking empty panel space moves focus to the name box.
		/// </summary>
		private void pnlpanel1_MouseClick(object sender, MouseEventArgs e)
		{
			edColName.Focus();
		}

		/// <summary>
		/// Nastaví focus na jméno
		/// </summary>
		public void SetFocusToName()
		{
			edColName.Focus();
		}

		/// <summary>
		/// Builds the layout. The panel fills the 343 by 58 control, edColWidth is capped at 255,
		/// and the shared Enter and Leave handlers are wired to the panel and to the type, width
		/// and name editors.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlpanel1 = new System.Windows.Forms.Panel();
			this.cmbColType = new System.Windows.Forms.ComboBox();
			this.edColWidth = new System.Windows.Forms.NumericUpDown();
			this.edColName = new System.Windows.Forms.TextBox();
			this.lbllabel4 = new System.Windows.Forms.Label();
			this.lbllabel2 = new System.Windows.Forms.Label();
			this.lbllabel1 = new System.Windows.Forms.Label();
			this.llblDown = new System.Windows.Forms.LinkLabel();
			this.llblUp = new System.Windows.Forms.LinkLabel();
			this.llblDelee = new System.Windows.Forms.LinkLabel();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.pnlpanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edColWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlpanel1
			// 
			this.pnlpanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlpanel1.Controls.Add(this.cmbColType);
			this.pnlpanel1.Controls.Add(this.edColWidth);
			this.pnlpanel1.Controls.Add(this.edColName);
			this.pnlpanel1.Controls.Add(this.lbllabel4);
			this.pnlpanel1.Controls.Add(this.lbllabel2);
			this.pnlpanel1.Controls.Add(this.lbllabel1);
			this.pnlpanel1.Controls.Add(this.llblDown);
			this.pnlpanel1.Controls.Add(this.llblUp);
			this.pnlpanel1.Controls.Add(this.llblDelee);
			this.pnlpanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlpanel1.Location = new System.Drawing.Point(0, 0);
			this.pnlpanel1.Name = "pnlpanel1";
			this.pnlpanel1.Size = new System.Drawing.Size(343, 58);
			this.pnlpanel1.TabIndex = 0;
			this.pnlpanel1.Enter += new System.EventHandler(this.ControlEnter);
			this.pnlpanel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlpanel1_MouseClick);
			this.pnlpanel1.Leave += new System.EventHandler(this.edColName_Leave);
			// 
			// cmbColType
			// 
			this.cmbColType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbColType.FormattingEnabled = true;
			this.cmbColType.Location = new System.Drawing.Point(230, 4);
			this.cmbColType.Name = "cmbColType";
			this.cmbColType.Size = new System.Drawing.Size(103, 21);
			this.cmbColType.TabIndex = 1;
			this.cmbColType.Leave += new System.EventHandler(this.edColName_Leave);
			this.cmbColType.Enter += new System.EventHandler(this.ControlEnter);
			// 
			// edColWidth
			// 
			this.edColWidth.Location = new System.Drawing.Point(51, 31);
			this.edColWidth.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.edColWidth.Name = "edColWidth";
			this.edColWidth.Size = new System.Drawing.Size(51, 20);
			this.edColWidth.TabIndex = 2;
			this.edColWidth.Enter += new System.EventHandler(this.ControlEnter);
			this.edColWidth.Leave += new System.EventHandler(this.edColName_Leave);
			// 
			// edColName
			// 
			this.edColName.Location = new System.Drawing.Point(50, 4);
			this.edColName.Name = "edColName";
			this.edColName.Size = new System.Drawing.Size(134, 20);
			this.edColName.TabIndex = 0;
			this.edColName.Enter += new System.EventHandler(this.ControlEnter);
			this.edColName.Leave += new System.EventHandler(this.edColName_Leave);
			this.edColName.Validated += new System.EventHandler(this.edColName_Validated);
			// 
			// lbllabel4
			// 
			this.lbllabel4.AutoSize = true;
			this.lbllabel4.Location = new System.Drawing.Point(8, 33);
			this.lbllabel4.Name = "lbllabel4";
			this.lbllabel4.Size = new System.Drawing.Size(40, 13);
			this.lbllabel4.TabIndex = 6;
			this.lbllabel4.Text = "Length";
			// 
			// lbllabel2
			// 
			this.lbllabel2.AutoSize = true;
			this.lbllabel2.Location = new System.Drawing.Point(200, 8);
			this.lbllabel2.Name = "lbllabel2";
			this.lbllabel2.Size = new System.Drawing.Size(31, 13);
			this.lbllabel2.TabIndex = 4;
			this.lbllabel2.Text = "Type";
			// 
			// lbllabel1
			// 
			this.lbllabel1.AutoSize = true;
			this.lbllabel1.Location = new System.Drawing.Point(9, 7);
			this.lbllabel1.Name = "lbllabel1";
			this.lbllabel1.Size = new System.Drawing.Size(35, 13);
			this.lbllabel1.TabIndex = 3;
			this.lbllabel1.Text = "Name";
			// 
			// llblDown
			// 
			this.llblDown.AutoSize = true;
			this.llblDown.LinkColor = System.Drawing.Color.DodgerBlue;
			this.llblDown.Location = new System.Drawing.Point(298, 38);
			this.llblDown.Name = "llblDown";
			this.llblDown.Size = new System.Drawing.Size(35, 13);
			this.llblDown.TabIndex = 2;
			this.llblDown.TabStop = true;
			this.llblDown.Text = "Down";
			this.llblDown.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblDown_LinkClicked);
			// 
			// llblUp
			// 
			this.llblUp.AutoSize = true;
			this.llblUp.LinkColor = System.Drawing.Color.DodgerBlue;
			this.llblUp.Location = new System.Drawing.Point(271, 38);
			this.llblUp.Name = "llblUp";
			this.llblUp.Size = new System.Drawing.Size(21, 13);
			this.llblUp.TabIndex = 1;
			this.llblUp.TabStop = true;
			this.llblUp.Text = "Up";
			this.llblUp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblUp_LinkClicked);
			// 
			// llblDelee
			// 
			this.llblDelee.AutoSize = true;
			this.llblDelee.Location = new System.Drawing.Point(218, 38);
			this.llblDelee.Name = "llblDelee";
			this.llblDelee.Size = new System.Drawing.Size(38, 13);
			this.llblDelee.TabIndex = 0;
			this.llblDelee.TabStop = true;
			this.llblDelee.Text = "Delete";
			this.llblDelee.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblDelee_LinkClicked);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// CSVRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlpanel1);
			this.Name = "CSVRowControl";
			this.Size = new System.Drawing.Size(343, 58);
			this.pnlpanel1.ResumeLayout(false);
			this.pnlpanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edColWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// Vnitřní událost právě definovaná - kliknutí na prvek UI uživatelem
	/// </summary>
	public class UdalostLabelClick : EventArgs
	{
		// Fieldy události
		private CsvRowDef m_Def;
		/// <summary>
		/// 1 for Delete, 2 for Up, 3 for Down, as passed by CSVRowControl.LabelClick.
		/// </summary>
		private int m_ButtonID;

		/// <summary>
		/// Property na ID tlačítka
		/// </summary>
		public int ButtonID
		{
			get
			{
				return m_ButtonID;
			}
		}

		/// <summary>
		/// Property na Definici objektu v kliknutém prvku události
		/// </summary>
		public CsvRowDef Def
		{
			get
			{
				return m_Def;
			}
		}

		/// <summary>
		/// Konstruktor pro událost
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="button"></param>
		public UdalostLabelClick(CsvRowDef sender, int button)
		{
			// The sender argument is the row definition, not the control. The control itself goes
			// out as the event's sender.
			m_Def = sender;
			m_ButtonID = button;
		}
	}
}
