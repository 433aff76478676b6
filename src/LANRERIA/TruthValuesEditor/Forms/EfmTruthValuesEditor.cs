/*
 * Shows and edits the truth value groups held by a TruthValuesController in a modal dialog. The
 * list view on the left holds one item per group, with the group in its Tag, and selecting an item
 * makes that group m_Group and rebuilds m_DataTable, which backs the single-column grid on the
 * right. The buttons move m_State between Preview, Edit and New, and SetupControls re-applies
 * which controls are enabled for the current state; SaveGrid copies the grid rows back into the
 * group only when changes are saved. Structural changes set m_ChangeState, and CloseEditor then
 * offers to save the whole controller to XML when the form is closed. SelectTruthValuesGroup
 * reuses the same form as a picker that returns the selected group when OK is pressed.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LANRERIA.TruthValues;

namespace LANRERIA.TruthValuesEditor.Forms
{
	/// <summary>
	/// Summary description for EfmTruthValuesEditor.
	/// </summary>
	public class EfmTruthValuesEditor : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView dataGridView;
		private System.Windows.Forms.Button btnNewTruthScale;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ContextMenuStrip pmMain;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.StatusStrip sbMain;
		private System.Windows.Forms.Panel paTools;
		private System.Windows.Forms.Button btnDelete;
		/// <summary>
		/// Replaced wholesale by LoadTVController and SelectTruthValuesGroup, so other code should
		/// not cache a reference to it across those calls.
		/// </summary>
		public LANRERIA.TruthValues.TruthValuesController m_TVController;
		/// <summary>
		/// The group whose values are currently in the grid, or null when nothing is selected.
		/// </summary>
		private LANRERIA.TruthValues.TruthValuesGroup m_Group;
		/// <summary>
		/// Holds one column named "Hodnota", typed from the group's Typ; the grid's designer column
		/// binds to it through DataPropertyName.
		/// </summary>
		private DataTable m_DataTable;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.ToolStripMenuItem miLoadGroup;
		private System.Windows.Forms.ToolStripMenuItem miSaveGroup;
		private System.Windows.Forms.Button btnSaveChange;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel paInfo;
		private System.Windows.Forms.Label lblPoznamka;
		private System.Windows.Forms.ToolStripStatusLabel sbLabel;
		private System.Windows.Forms.ListView lvTruthValues;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private FormStateEnum m_State;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTruthValue;
		private System.Windows.Forms.Button btnCancelChange;
		/// <summary>
		/// Path of the last controller file loaded; empty until then, which makes SaveTo fall back
		/// to the executable's folder.
		/// </summary>
		private string m_ControllerFile = "";
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel pnlpanel1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem miValuesWizzard;
		private System.Windows.Forms.ToolStripStatusLabel lblStav;
		private System.Windows.Forms.ToolStripStatusLabel sbpaStav;
		private System.Windows.Forms.ToolStripStatusLabel sbpaPocet;
		private System.Windows.Forms.ToolTip ttptoolTip;
		/// <summary>
		/// True when groups were added, removed or edited since the last load or successful save;
		/// CloseEditor prompts only when it is set.
		/// </summary>
		private bool m_ChangeState;
		private enum FormStateEnum
		{
		Preview,
		Edit,
		New,
		Select
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{   if( disposing )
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
            this.components = new System.ComponentModel.Container();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colTruthValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pmMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miLoadGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miValuesWizzard = new System.Windows.Forms.ToolStripMenuItem();
            this.btnNewTruthScale = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.sbMain = new System.Windows.Forms.StatusStrip();
            this.sbLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStav = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbpaStav = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbpaPocet = new System.Windows.Forms.ToolStripStatusLabel();
            this.paTools = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlpanel1 = new System.Windows.Forms.Panel();
            this.btnCancelChange = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSaveChange = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.paInfo = new System.Windows.Forms.Panel();
            this.lblPoznamka = new System.Windows.Forms.Label();
            this.lvTruthValues = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ttptoolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.pmMain.SuspendLayout();
            this.sbMain.SuspendLayout();
            this.paTools.SuspendLayout();
            this.paInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTruthValue});
            this.dataGridView.ContextMenuStrip = this.pmMain;
            this.dataGridView.Location = new System.Drawing.Point(353, 7);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.ShowCellErrors = false;
            this.dataGridView.ShowEditingIcon = false;
            this.dataGridView.ShowRowErrors = false;
            this.dataGridView.Size = new System.Drawing.Size(156, 342);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            // 
            // colTruthValue
            // 
            this.colTruthValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTruthValue.DataPropertyName = "Hodnota";
            this.colTruthValue.HeaderText = "Pravdivostní hodnota";
            this.colTruthValue.Name = "colTruthValue";
            this.colTruthValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colTruthValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pmMain
            // 
            this.pmMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miLoadGroup,
            this.miSaveGroup,
            this.toolStripMenuItem1,
            this.miValuesWizzard});
            this.pmMain.Name = "pmMain";
            this.pmMain.Size = new System.Drawing.Size(264, 76);
            this.pmMain.Opening += new System.ComponentModel.CancelEventHandler(this.pmMain_Opening);
            // 
            // miLoadGroup
            // 
            this.miLoadGroup.Name = "miLoadGroup";
            this.miLoadGroup.Size = new System.Drawing.Size(263, 22);
            this.miLoadGroup.Text = "Načíst skupinu pravdivostních hodnot";
            this.miLoadGroup.Click += new System.EventHandler(this.miLoadGroup_Click);
            // 
            // miSaveGroup
            // 
            this.miSaveGroup.Name = "miSaveGroup";
            this.miSaveGroup.Size = new System.Drawing.Size(263, 22);
            this.miSaveGroup.Text = "Uložit skupinu pravdivostních hodnot";
            this.miSaveGroup.Click += new System.EventHandler(this.miSaveGroup_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(260, 6);
            // 
            // miValuesWizzard
            // 
            this.miValuesWizzard.Name = "miValuesWizzard";
            this.miValuesWizzard.Size = new System.Drawing.Size(263, 22);
            this.miValuesWizzard.Text = "Vygenerování hodnot";
            // 
            // btnNewTruthScale
            // 
            this.btnNewTruthScale.Location = new System.Drawing.Point(13, 72);
            this.btnNewTruthScale.Name = "btnNewTruthScale";
            this.btnNewTruthScale.Size = new System.Drawing.Size(75, 23);
            this.btnNewTruthScale.TabIndex = 2;
            this.btnNewTruthScale.Text = "Nový";
            this.ttptoolTip.SetToolTip(this.btnNewTruthScale, "Nová skupina pravdivostních hodnot");
            this.btnNewTruthScale.UseVisualStyleBackColor = true;
            this.btnNewTruthScale.Click += new System.EventHandler(this.btnNewTruthScale_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(13, 327);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Zavřít";
            this.ttptoolTip.SetToolTip(this.btnCancel, "Zavření dialogu");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnOK.Location = new System.Drawing.Point(13, 296);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.ttptoolTip.SetToolTip(this.btnOK, "Vybrat skupinu pravdivostních hodnot");
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(13, 7);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 7;
            this.btnLoad.Text = "Načíst";
            this.ttptoolTip.SetToolTip(this.btnLoad, "Načtení skupin pravdivostních hodnot");
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(13, 33);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Uložit";
            this.ttptoolTip.SetToolTip(this.btnSave, "Uložení skupin pravdivostních hodnot");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(13, 99);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 13;
            this.btnEdit.Text = "Upravit";
            this.ttptoolTip.SetToolTip(this.btnEdit, "Upravit skupinu pravdivostních hodnot");
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(13, 253);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 14;
            this.btnRefresh.Text = "Refresh";
            this.ttptoolTip.SetToolTip(this.btnRefresh, "Obnovit zobrazení");
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // sbMain
            // 
            this.sbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbLabel,
            this.lblStav,
            this.sbpaStav,
            this.sbpaPocet});
            this.sbMain.Location = new System.Drawing.Point(0, 361);
            this.sbMain.Name = "sbMain";
            this.sbMain.Size = new System.Drawing.Size(610, 22);
            this.sbMain.TabIndex = 15;
            // 
            // sbLabel
            // 
            this.sbLabel.Name = "sbLabel";
            this.sbLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // lblStav
            // 
            this.lblStav.Name = "lblStav";
            this.lblStav.Size = new System.Drawing.Size(0, 17);
            // 
            // sbpaStav
            // 
            this.sbpaStav.AutoSize = false;
            this.sbpaStav.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.sbpaStav.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.sbpaStav.Name = "sbpaStav";
            this.sbpaStav.Size = new System.Drawing.Size(100, 17);
            // 
            // sbpaPocet
            // 
            this.sbpaPocet.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.sbpaPocet.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.sbpaPocet.Name = "sbpaPocet";
            this.sbpaPocet.Size = new System.Drawing.Size(495, 17);
            this.sbpaPocet.Spring = true;
            this.sbpaPocet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // paTools
            // 
            this.paTools.Controls.Add(this.panel2);
            this.paTools.Controls.Add(this.pnlpanel1);
            this.paTools.Controls.Add(this.btnCancelChange);
            this.paTools.Controls.Add(this.panel1);
            this.paTools.Controls.Add(this.btnSaveChange);
            this.paTools.Controls.Add(this.btnDelete);
            this.paTools.Controls.Add(this.btnCancel);
            this.paTools.Controls.Add(this.btnOK);
            this.paTools.Controls.Add(this.btnSave);
            this.paTools.Controls.Add(this.btnEdit);
            this.paTools.Controls.Add(this.btnRefresh);
            this.paTools.Controls.Add(this.btnLoad);
            this.paTools.Controls.Add(this.btnNewTruthScale);
            this.paTools.Dock = System.Windows.Forms.DockStyle.Right;
            this.paTools.Location = new System.Drawing.Point(510, 0);
            this.paTools.Name = "paTools";
            this.paTools.Size = new System.Drawing.Size(100, 361);
            this.paTools.TabIndex = 16;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Location = new System.Drawing.Point(9, 166);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(82, 4);
            this.panel2.TabIndex = 20;
            // 
            // pnlpanel1
            // 
            this.pnlpanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlpanel1.Location = new System.Drawing.Point(11, 286);
            this.pnlpanel1.Name = "pnlpanel1";
            this.pnlpanel1.Size = new System.Drawing.Size(82, 4);
            this.pnlpanel1.TabIndex = 19;
            // 
            // btnCancelChange
            // 
            this.btnCancelChange.Location = new System.Drawing.Point(13, 209);
            this.btnCancelChange.Name = "btnCancelChange";
            this.btnCancelChange.Size = new System.Drawing.Size(75, 23);
            this.btnCancelChange.TabIndex = 18;
            this.btnCancelChange.Text = "Zrušit změny";
            this.ttptoolTip.SetToolTip(this.btnCancelChange, "Zrušit změny provedené na skupině pravdivostních hodnot");
            this.btnCancelChange.UseVisualStyleBackColor = true;
            this.btnCancelChange.Click += new System.EventHandler(this.btnCancelChange_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(8, 62);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(82, 4);
            this.panel1.TabIndex = 16;
            // 
            // btnSaveChange
            // 
            this.btnSaveChange.Location = new System.Drawing.Point(13, 180);
            this.btnSaveChange.Name = "btnSaveChange";
            this.btnSaveChange.Size = new System.Drawing.Size(75, 23);
            this.btnSaveChange.TabIndex = 17;
            this.btnSaveChange.Text = "Uložit změny";
            this.ttptoolTip.SetToolTip(this.btnSaveChange, "Uložit provedené změny");
            this.btnSaveChange.UseVisualStyleBackColor = true;
            this.btnSaveChange.Click += new System.EventHandler(this.btnSaveChange_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(13, 128);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 16;
            this.btnDelete.Text = "Smazat";
            this.ttptoolTip.SetToolTip(this.btnDelete, "Smazat skupinu pravdivostních hodnot");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // paInfo
            // 
            this.paInfo.BackColor = System.Drawing.SystemColors.Info;
            this.paInfo.Controls.Add(this.lblPoznamka);
            this.paInfo.Location = new System.Drawing.Point(11, 238);
            this.paInfo.Name = "paInfo";
            this.paInfo.Size = new System.Drawing.Size(336, 111);
            this.paInfo.TabIndex = 18;
            // 
            // lblPoznamka
            // 
            this.lblPoznamka.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPoznamka.Location = new System.Drawing.Point(3, 5);
            this.lblPoznamka.Name = "lblPoznamka";
            this.lblPoznamka.Size = new System.Drawing.Size(330, 105);
            this.lblPoznamka.TabIndex = 0;
            this.lblPoznamka.Text = "label1";
            // 
            // lvTruthValues
            // 
            this.lvTruthValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvTruthValues.ContextMenuStrip = this.pmMain;
            this.lvTruthValues.FullRowSelect = true;
            this.lvTruthValues.GridLines = true;
            this.lvTruthValues.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvTruthValues.HideSelection = false;
            this.lvTruthValues.Location = new System.Drawing.Point(13, 7);
            this.lvTruthValues.MultiSelect = false;
            this.lvTruthValues.Name = "lvTruthValues";
            this.lvTruthValues.OwnerDraw = true;
            this.lvTruthValues.ShowGroups = false;
            this.lvTruthValues.Size = new System.Drawing.Size(334, 227);
            this.lvTruthValues.TabIndex = 19;
            this.lvTruthValues.UseCompatibleStateImageBehavior = false;
            this.lvTruthValues.View = System.Windows.Forms.View.Details;
            this.lvTruthValues.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvTruthValues_DrawItem);
            this.lvTruthValues.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvTruthValues_ItemSelectionChanged);
            this.lvTruthValues.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvTruthValues_DrawColumnHeader);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Skupiny pravdivostních hodnot";
            this.columnHeader1.Width = 328;
            // 
            // EfmTruthValuesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 383);
            this.Controls.Add(this.lvTruthValues);
            this.Controls.Add(this.paInfo);
            this.Controls.Add(this.paTools);
            this.Controls.Add(this.sbMain);
            this.Controls.Add(this.dataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EfmTruthValuesEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Editor pravdivostních hodnot";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EfmTruthValuesEditor_FormClosed);
            this.Load += new System.EventHandler(this.EfmTruthValuesEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.pmMain.ResumeLayout(false);
            this.sbMain.ResumeLayout(false);
            this.sbMain.PerformLayout();
            this.paTools.ResumeLayout(false);
            this.paInfo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Enables and disables controls for m_State and rewrites the state text in the status bar;
		/// it also clears lblPoznamka, so callers that want the group description shown must set it
		/// again afterwards, as btnSaveChange_Click does through UpdateHintLV.
		/// </summary>
		private void SetupControls()
		{   
			//Button load is active all time. 
			btnLoad.Enabled = true;

			//Button Save is active if the controller contains any group.
			btnSave.Enabled = m_TVController.GroupCount != 0;
			lblPoznamka.Text = "";
			switch ( m_State )
			{   
				case FormStateEnum.Preview:
				btnRefresh.Enabled = true;
				btnNewTruthScale.Enabled = true;
				// Delete and Edit need a current group, so they are enabled only when m_Group is
				// set.
				btnDelete.Enabled = ( m_Group != null );
				btnSaveChange.Enabled = false;
				btnEdit.Enabled = ( m_Group != null );
				btnCancel.Enabled = true;
				dataGridView.ReadOnly = true;
				dataGridView.AllowUserToAddRows = false;
				dataGridView.AllowUserToDeleteRows = false;
				btnCancelChange.Enabled = false;
				sbpaStav.Text = "Prohlížení";
				break;
				
				case FormStateEnum.Edit:
				//disable btnRefresh
				btnRefresh.Enabled = false;
				btnNewTruthScale.Enabled = false;
				btnSaveChange.Enabled = true;
				btnDelete.Enabled = false;
				btnCancel.Enabled = true;
				btnEdit.Enabled = false;
				dataGridView.ReadOnly = false;
				dataGridView.AllowUserToAddRows = true;
				dataGridView.AllowUserToDeleteRows = true;
				btnCancelChange.Enabled = true;
				sbpaStav.Text = "Opravy";
				break;
				
				case FormStateEnum.New:
				btnRefresh.Enabled = false;
				btnNewTruthScale.Enabled = false;
				btnSaveChange.Enabled = true;
				btnDelete.Enabled = false;
				btnCancel.Enabled = true;
				btnEdit.Enabled = false;
				dataGridView.ReadOnly = false;
				dataGridView.AllowUserToAddRows = true;
				dataGridView.AllowUserToDeleteRows = true;
				btnCancelChange.Enabled = true;
				sbpaStav.Text = "Pořizování";
                    break;

                // Unlike the other states this hides btnDelete instead of disabling it, and no
                // other case sets Visible back, so the button stays hidden for the rest of the
                // form's life.
                case FormStateEnum.Select:
                    btnRefresh.Enabled = false;
                    btnNewTruthScale.Enabled = false;
                    btnSaveChange.Enabled = true;
                    btnDelete.Visible = false;
                    btnCancel.Enabled = true;
                    btnEdit.Enabled = false;
                    dataGridView.ReadOnly = false;
                    dataGridView.AllowUserToAddRows = false;
                    dataGridView.AllowUserToDeleteRows = false;
                    btnCancelChange.Enabled = false;
                    sbpaStav.Text = "Výběr";
                    break;

			}

		}

		public EfmTruthValuesEditor()
		{
			//
			// Required for Windows Form Designer support
			//   

			InitializeComponent();
			// The table must exist before the grid is bound to it and before its events are wired
			// below.
			m_DataTable = new DataTable(); 

			m_State = FormStateEnum.Preview;
			m_TVController = new TruthValuesController();
			dataGridView.DataSource = m_DataTable;
			// Rows deleted in the grid and new rows created on the table both refresh the value
			// count in the status bar.
			m_DataTable.RowDeleted += new DataRowChangeEventHandler(m_DataTable_Change);
			m_DataTable.TableNewRow += new DataTableNewRowEventHandler(m_DataTable_TableNewRow);
		}


		private void m_DataTable_TableNewRow(object sender, System.Data.DataTableNewRowEventArgs e)
		{
			UpdateSbHodnotyCount();
		}

		private void m_DataTable_Change(object sender, DataRowChangeEventArgs e)
		{
			UpdateSbHodnotyCount();
		}

		private void btnNewTruthScale_Click(object sender, System.EventArgs e)
		{   
			if( m_TVController == null )
				throw new ArgumentNullException("Objekt správce skupin pravdivostních hodnot neexistuje");
			// The form enters New before the group dialog opens and falls back to Preview if that
			// dialog is not confirmed with OK.
			m_State = FormStateEnum.New;
			SetupControls();
			
			using( EfmNewGroup nwg = new EfmNewGroup() )
			{
				LANRERIA.TruthValues.TruthValuesGroup group;
				DialogResult dlgRes = nwg.GetNewTVGroup(this, out group);  
				if( dlgRes == DialogResult.OK )
				{   
					//disable list view control on left.
					lvTruthValues.Enabled = false;

					m_TVController.AddGroup( group );
					m_Group = group;
					ListViewItem newItem = new ListViewItem( group.ToString() );
					newItem.Tag = group;
					// The item's Tag holds the group itself, as in ListViewFill, so later handlers
					// can cast it back.
					lvTruthValues.Items.Add(newItem);
					newItem.Selected =true;
					dataGridView.Select();
				}
				else
				{   
					//enable ListView control
					
					lvTruthValues.Enabled = true;
					m_State = FormStateEnum.Preview;
					SetupControls();   
				}
			}
		}

		/// <summary>
		/// Maps the group's value type to the column type of m_DataTable: String to string, Integer
		/// to int, Double to double, and anything else to string.
		/// </summary>
		private Type GetTypeFromEnum( TypeTruthValueEnum enumType  )
		{
			if ( enumType == TypeTruthValueEnum.String)
				return typeof(string);
			if ( enumType == TypeTruthValueEnum.Integer)
				return typeof(int);
			if ( enumType == TypeTruthValueEnum.Double)
				return typeof(double);
			else
				return typeof(string);
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			RefreshDialog();
		}
		
		/// <summary>
		/// Rebuilds the group's value list from scratch out of the grid rows, so values left out of
		/// the grid are dropped from the group.
		/// </summary>
		private void SaveGrid()
		{   
			if ( m_Group == null )
				return;
			m_Group.TruthValues.Clear();
			TruthValue truthvalue = null;
			
			if ( m_DataTable.Rows.Count > 0 )
			{   
				foreach (DataRow row in m_DataTable.Rows)
				{   
					// Deleted rows stay in Rows until AcceptChanges, and reading their current
					// values would throw, so they are skipped here.
					if ( row.RowState != DataRowState.Deleted )
					{
						truthvalue = m_Group.CreateNewTruthValue();
						// Column 0 is the only column, "Hodnota", created by ReFillDataTable.
						truthvalue.Value = row[0];
						m_Group.TruthValues.Add( truthvalue );
					}
				}                                                 
			}   
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{   
			//if m_TVController s not empty save to xml
			if ( m_TVController.GroupCount == 0 )
				return; 

			if( SaveTo( m_TVController ) )
				MessageBox.Show( "Skupiny pravdivostních hodnot byly uloženy" );
		}

		/// <summary>
		/// Asks for a target file and writes the object to XML; it returns true only when the user
		/// confirms the dialog, and only then clears m_ChangeState.
		/// </summary>
		private bool SaveTo( object objectToSave )
		{   
			if ( objectToSave != null )
			{   
				// Defaults to the folder and name of the last loaded controller file, otherwise to
				// the executable's folder with the name TruthValuesGroups.xml.
				saveFileDialog.InitialDirectory = ( m_ControllerFile.Length > 0 ) ? Path.GetDirectoryName(m_ControllerFile) : Path.GetDirectoryName( Application.ExecutablePath );
				saveFileDialog.FileName = ( m_ControllerFile.Length > 0 ) ? Path.GetFileName(m_ControllerFile) : "TruthValuesGroups.xml";
				if( saveFileDialog.ShowDialog() == DialogResult.OK )
				{   
					LANRERIA.DataPersistor.PersistorManager.SaveObjectToXML( objectToSave, saveFileDialog.FileName, "" );
					// The shared last-file name is filled in only when it is still empty, so an
					// existing value is kept.
					if ( LANRERIA.CommonClasses.SharedParams.LastTVFileName.Length == 0 )
						LANRERIA.CommonClasses.SharedParams.LastTVFileName = saveFileDialog.FileName;
					m_ChangeState = false;
					return true;
				}
				else 
					return false;
			}
			else 
				return false;
		}

		/// <summary>
		/// Drops and re-creates the table's column for each group, because groups can store values
		/// of different types.
		/// </summary>
		private void ReFillDataTable()
		{   
			DataRow row = null;
			if ( m_Group != null )
			{   
				//create columns for selected truth value group
				m_DataTable.Columns.Clear();
				m_DataTable.Clear();
				m_DataTable.Columns.Add("Hodnota", GetTypeFromEnum( m_Group.Typ ) );
				dataGridView.DataSource = m_DataTable;
				// Clearing the grid columns and adding colTruthValue back keeps the designer
				// column as the grid's only column after the rebind.
				dataGridView.Columns.Clear();
				dataGridView.Columns.Add( colTruthValue );

				if (m_Group.ValuesCount > 0)
				{
					foreach(TruthValue tvalue in m_Group.TruthValues)
					{
						row = m_DataTable.NewRow();
						row[0] = tvalue.Value;
						m_DataTable.Rows.Add( row );
					}
					// Marks the loaded rows as unchanged, so a later RejectChanges in
					// btnCancelChange_Click returns the grid to exactly these values.
					m_DataTable.AcceptChanges();
				}
			}
			else
				m_DataTable.Clear();
			UpdateSbHodnotyCount();
		}

		/// <summary>
		/// Which menu items are usable depends on focus: with the list view focused only the group
		/// load and save items apply, and in the grid the value generation item applies only while
		/// editing or creating a group.
		/// </summary>
		private void pmMain_Opening(object sender, CancelEventArgs e)
		{   
			if ( lvTruthValues.Focused )
			{   
				miSaveGroup.Enabled = ( m_TVController != null );
				miLoadGroup.Enabled = ( m_TVController != null );
				miValuesWizzard.Enabled = false;
			}
			else
			{   
				miSaveGroup.Enabled = false;
				miLoadGroup.Enabled = false;
				if ((m_State == FormStateEnum.Edit ) || ( m_State == FormStateEnum.New ))
					miValuesWizzard.Enabled = true;
				else 
					miValuesWizzard.Enabled= false;
			}
		}

		private void ListViewFill()
		{   
			// After Clear there is no selection, so when any groups exist the first item is always
			// selected below, which raises ItemSelectionChanged and makes that group current.
			lvTruthValues.Items.Clear();
			if ( m_TVController == null)
				return;

			ListViewItem item = null;
			foreach(TruthValuesGroup group in m_TVController.TruthValuesGroup)
			{
				item = new ListViewItem( group.ToString() );
				item.Tag = group;
				lvTruthValues.Items.Add( item );
			}
			if ( lvTruthValues.Items.Count > 0 )
				if ( lvTruthValues.SelectedItems.Count == 0 )
					lvTruthValues.Items[0].Selected = true;
			if ( m_TVController.GroupCount == 0 )
				m_Group = null;
		}

		private void RefreshDialog()
		{   
			// The list is refilled before SetupControls so that Delete and Edit are enabled from
			// the newly selected m_Group.
			ListViewFill();
			if ( m_TVController.GroupCount == 0 )
				m_DataTable.Clear();
			SetupControls();   
			UpdateSbHodnotyCount();
		}
		private void LoadTVController()
		{   
			openFileDialog.FileName = "*.xml";
			openFileDialog.InitialDirectory = Path.GetDirectoryName( Application.ExecutablePath );
			if( openFileDialog.ShowDialog( this ) == DialogResult.OK )
			{
				//load seznamu skupin pravdivostních hodnot pomocí správce
				try
				{
					// If loading throws, the message is shown and m_TVController keeps its
					// previous value.
					m_TVController = LANRERIA.DataPersistor.PersistorManager.LoadObjectFromXML( typeof(LANRERIA.TruthValues.TruthValuesController), openFileDialog.FileName, "" ) as TruthValuesController;
				}
				catch( Exception ex )
				{
					MessageBox.Show( "Chyba načtení seznamu skupin pravdivostních hodnot:\n" + ex.Message);
				}
				// These steps run whether or not the load above succeeded, and the controller they
				// publish to SharedParams is whatever m_TVController holds now.
				m_Group = null;
				m_ControllerFile = openFileDialog.FileName;

				LANRERIA.CommonClasses.SharedParams.LastTVFileName = openFileDialog.FileName;
				LANRERIA.CommonClasses.SharedParams.GTruthValuesController = m_TVController;
				m_ChangeState = false;
			}
		}

		private void btnLoad_Click(object sender, System.EventArgs e)
		{   
			LoadTVController();
			RefreshDialog();
		}

		private void EfmTruthValuesEditor_Load(object sender, System.EventArgs e)
		{
			SetupControls();
			if ( m_TVController != null)
			    RefreshDialog();
		}
		
		private void UpdateHintLV()
		{   
			// The label is overwritten only for a non-empty description; otherwise it keeps what
			// SetupControls left, which is empty.
			if ( m_Group != null )
				if ( m_Group.Description != "")
					lblPoznamka.Text = m_Group.Description;
		}

		private void btnSaveChange_Click(object sender, System.EventArgs e)
		{
			// Pushes the edited rows into m_Group before the list item text is rebuilt from it.
			SaveGrid();
			
			foreach(ListViewItem item in lvTruthValues.Items )
			{
				// Finds the list item for the current group by its Tag, as set when the item was
				// created.
				if ( item.Tag.Equals(m_Group))
				{
					item.Text = m_Group.ToString();
					break;
				}
			}

			// Saving a group only updates it in memory, so the controller is marked as changed and
			// CloseEditor will offer to write it to disk.
			m_ChangeState = true;
			lvTruthValues.Enabled = true;
			m_State = FormStateEnum.Preview;
			SetupControls();
			UpdateSbHodnotyCount();
			UpdateHintLV();
		}

		private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{   
			MessageBox.Show( this, "Nastala chyba: " + e.Exception.Message, "Pravdivostní hodnoty", MessageBoxButtons.OK, MessageBoxIcon.Error );
		}

		private void dataGridView_UserAddedRow(object sender, DataGridViewRowEventArgs e)
		{
			UpdateSbHodnotyCount();
		}

		private void UpdateSbHodnotyCount()
		{   
			// Rows.Count also counts rows marked Deleted but not yet accepted.
			if (m_DataTable.Rows.Count > 0 )
				sbpaPocet.Text = string.Format("Počet pravdivostních hodnot ({0})", m_DataTable.Rows.Count);
			else
				sbpaPocet.Text = "";
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{			
			if ( lvTruthValues.SelectedItems.Count == 0 )
				return;
			if ( MessageBox.Show( this, "Chcete odstranit skupinu pravdivostních hodnot", "Pravdivostní hodnoty", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
			{   
				if ( m_Group != null )
				{   
					// The group is removed from the controller's list and from the list view;
					// RefreshDialog then selects the first remaining group or clears the grid when
					// none is left.
					m_TVController.TruthValuesGroup.Remove( m_Group );
					ListViewItem item = lvTruthValues.SelectedItems[0];
					lvTruthValues.Items.Remove(item);
                    m_Group = null;
                    m_ChangeState = true;
                    RefreshDialog();
                    MessageBox.Show("Skupina byla odstraněna");
				}
			}  
		}

		/// <summary>
		/// Offers to save the whole controller when there are unsaved changes; the result of SaveTo
		/// is ignored, so declining or cancelling the file dialog still lets the form close.
		/// </summary>
		private void CloseEditor()
		{   
			if ( m_ChangeState == true)
			{   
				if ( m_TVController != null )
				{   
					if ( MessageBox.Show( this, "Byly provedeny změny ve skupinách pravdivostních hodhot.\nChcete změny uložit", "Pravdivostní hodnoty", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						SaveTo( m_TVController );
					}
				}
			}
		} 

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// CloseEditor runs here and again from FormClosed; after a successful save
			// m_ChangeState is false, so the second call does not prompt.
			CloseEditor();
			this.DialogResult = DialogResult.Cancel;
			Close();
		}

		private void EfmTruthValuesEditor_FormClosed(object sender, FormClosedEventArgs e)
		{
			CloseEditor();
		}

		private void btnCancelChange_Click(object sender, EventArgs e)
		{
			if ( MessageBox.Show(this, "Chcete zrušit provedené změny.", "Pravdivostní hodnoty", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
			{
				// A group being created exists only because the New dialog added it, so cancelling
				// removes it from both the controller and the list; in Edit the group itself was
				// never changed, because SaveGrid has not run.
				if ( m_State == FormStateEnum.New )
				{   
					if ( lvTruthValues.SelectedItems.Count > 0)
					{   
						ListViewItem item = lvTruthValues.SelectedItems[0];
						m_TVController.DeleteGroup((TruthValuesGroup)item.Tag);
						lvTruthValues.Items.Remove( item );
						m_DataTable.Clear();
						dataGridView.Refresh();
					}
				}
				else
				{
					// Reverts the rows to the values accepted in ReFillDataTable: for example,
					// with three loaded values, one edited and one added, the added row is removed
					// and the edited one gets its old value back.
					m_DataTable.RejectChanges();
					dataGridView.Refresh();
                    
				}
				m_ChangeState = false;
				m_State = FormStateEnum.Preview;
				lvTruthValues.Enabled = true;
                RefreshDialog();
			}
		}

		/// <summary>
		/// Loads a single group from XML and appends it to the current controller; SetupControls
		/// runs at the end even when the file dialog is cancelled.
		/// </summary>
		private void miLoadGroup_Click(object sender, EventArgs e)
		{
			openFileDialog.FileName = "*.xml";
			openFileDialog.InitialDirectory = Path.GetDirectoryName( Application.ExecutablePath );
			if( openFileDialog.ShowDialog( this ) == DialogResult.OK )
			{
				//load seznamu skupin pravdivostních hodnot pomocí správce
				TruthValuesGroup group = null;
				try
				{
					group = LANRERIA.DataPersistor.PersistorManager.LoadObjectFromXML( typeof(LANRERIA.TruthValues.TruthValuesGroup), openFileDialog.FileName, "" ) as TruthValuesGroup;
				}
				catch( Exception ex )
				{
					MessageBox.Show( "Chyba načtení seznamu pravdivostních hodnot:\n" + ex.Message);
				}

				m_Group = null;

				if ( group != null )
				{
					m_TVController.AddGroup( group );
					m_ChangeState = true;
					ListViewItem item = new ListViewItem( group.ToString() );
					item.Tag = group;
					lvTruthValues.Items.Add(item);
					item.Selected = true;
				}
			}
			SetupControls();
		}

		private void miSaveGroup_Click(object sender, EventArgs e)
		{
			if ( lvTruthValues.SelectedItems.Count > 0 )
			{
				saveFileDialog.InitialDirectory = Path.GetDirectoryName( Application.ExecutablePath );
				saveFileDialog.FileName = "TruthValuesGroup.xml";
				if( saveFileDialog.ShowDialog() == DialogResult.OK )
				{   
					// Saves the group in the selected item's Tag, which is the current group only
					// while the selection and m_Group agree.
					LANRERIA.DataPersistor.PersistorManager.SaveObjectToXML( lvTruthValues.SelectedItems[0].Tag, saveFileDialog.FileName, "" );
					MessageBox.Show( "Skupina pravdivostních hodnot je uložena" );
				}
			}
			else
				return;
		}

		private void lvTruthValues_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{   
			// Deselection events are ignored, so m_Group keeps the last selected group until
			// another item is selected.
			if ( e.IsSelected == true )
			{   
				if (e.Item.Tag != null)
				{
					m_Group = (TruthValuesGroup)e.Item.Tag;
					// A group without a description shows an empty note panel.
					lblPoznamka.Text = m_Group.Description ?? string.Empty;
				}
				else
				{   
					m_Group = null;
				}
				ReFillDataTable();
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{   
			m_State = FormStateEnum.Edit;
			// The list is disabled so the current group cannot change while its rows are edited.
			lvTruthValues.Enabled = false;
			SetupControls();
		}

		private void lvTruthValues_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			// While the list is disabled during editing, the selected item is painted with
			// ControlDark so the group being edited stays marked; everything else uses default
			// drawing.
			if (lvTruthValues.Enabled == true || !e.Item.Selected)
				e.DrawDefault = true;
			else
			{   
				if((e.State & ListViewItemStates.Selected) != 0)
				{
					e.Graphics.FillRectangle(SystemBrushes.ControlDark, e.Bounds);
					e.DrawFocusRectangle(); 
					e.DrawText();
				}
			}
		}    

		private void lvTruthValues_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			// With OwnerDraw on, headers must be drawn by this handler, so default drawing is
			// requested.
			e.DrawDefault = true;
		}
		/// <summary>
		/// Opens the form modally as a group picker with the OK button shown, and returns the
		/// current group through group on OK or null otherwise.
		/// </summary>
		public System.Windows.Forms.DialogResult SelectTruthValuesGroup(Control owner, TruthValuesController tvctrl, out TruthValuesGroup group)
		{
			btnOK.Visible = true;
			if (tvctrl != null)
			{
				m_TVController = tvctrl;
				m_Group = null;

				RefreshDialog();
			}

			m_ChangeState = false;

			// m_State is set after RefreshDialog has already called SetupControls; the Load
			// handler applies the Preview layout when the form is shown.
			m_State = FormStateEnum.Preview;


			DialogResult res = this.ShowDialog(owner);

			if (res == DialogResult.OK)
			{
				group = this.m_Group;
				return res;
			}
			else
			{
				group = null;
				return res;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Closing raises FormClosed, so CloseEditor may still offer to save before the chosen
			// group is returned.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

	}
}
