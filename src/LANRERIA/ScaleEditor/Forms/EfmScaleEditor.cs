#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using LANRERIA.DataPersistor;
using LANRERIA.MVAController;
using LANRERIA.MVAController.Scale;
using LANRERIA.TruthValues;
using ScaleClass = LANRERIA.MVAController.Scale.Scale;

#endregion

namespace LANRERIA.ScaleEditor.Forms
{
	/// <summary>
	/// Scales manager: shows the many valued attributes of a controller with their scales in a
	/// tree, creates, edits and deletes them through EfmNewObject, creates a scale with the
	/// EfmMVAWizard, shows a scale in fmScaleDetail and loads and saves the controller file in the
	/// scales folder.
	/// </summary>
	public class EfmScaleEditor : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.TreeView tvAtributes;
		private System.Windows.Forms.Panel paTools;
		private System.Windows.Forms.Button btnNewMVA;
		private System.Windows.Forms.Button btnNewScale;
		private System.Windows.Forms.Button btnWizard;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnDetail;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.StatusStrip sbMain;
		private System.Windows.Forms.ToolStripStatusLabel sbpaFile;
		private System.Windows.Forms.ToolStripStatusLabel sbpaCount;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;

		private IContainer components = null;

		/// <summary>
		/// The controller being edited; loading a file replaces it, so the caller reads it back
		/// after the dialog closes.
		/// </summary>
		public MultiValueController m_MVAController = null;

		private string m_ScalesPath = "";
		private string m_ScalesExt = "";
		private string m_FileName = "";

		#endregion // Fields

		#region Constructor

		public EfmScaleEditor()
		{
			// this call is required by the Windows Form Designer
			InitializeComponent();
		}
		#endregion // Constructor

		#region Windows Forms Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tvAtributes = new System.Windows.Forms.TreeView();
			this.paTools = new System.Windows.Forms.Panel();
			this.btnNewMVA = new System.Windows.Forms.Button();
			this.btnNewScale = new System.Windows.Forms.Button();
			this.btnWizard = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnDetail = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.sbMain = new System.Windows.Forms.StatusStrip();
			this.sbpaFile = new System.Windows.Forms.ToolStripStatusLabel();
			this.sbpaCount = new System.Windows.Forms.ToolStripStatusLabel();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.paTools.SuspendLayout();
			this.sbMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvAtributes
			// 
			this.tvAtributes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvAtributes.HideSelection = false;
			this.tvAtributes.Location = new System.Drawing.Point(0, 0);
			this.tvAtributes.Name = "tvAtributes";
			this.tvAtributes.Size = new System.Drawing.Size(372, 400);
			this.tvAtributes.TabIndex = 0;
			this.tvAtributes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvAtributes_AfterSelect);
			// 
			// paTools
			// 
			this.paTools.Controls.Add(this.btnNewMVA);
			this.paTools.Controls.Add(this.btnNewScale);
			this.paTools.Controls.Add(this.btnWizard);
			this.paTools.Controls.Add(this.btnEdit);
			this.paTools.Controls.Add(this.btnDelete);
			this.paTools.Controls.Add(this.btnDetail);
			this.paTools.Controls.Add(this.btnLoad);
			this.paTools.Controls.Add(this.btnSave);
			this.paTools.Controls.Add(this.btnClose);
			this.paTools.Dock = System.Windows.Forms.DockStyle.Right;
			this.paTools.Location = new System.Drawing.Point(372, 0);
			this.paTools.Name = "paTools";
			this.paTools.Size = new System.Drawing.Size(140, 400);
			this.paTools.TabIndex = 1;
			// 
			// btnNewMVA
			// 
			this.btnNewMVA.Location = new System.Drawing.Point(8, 8);
			this.btnNewMVA.Name = "btnNewMVA";
			this.btnNewMVA.Size = new System.Drawing.Size(124, 23);
			this.btnNewMVA.TabIndex = 0;
			this.btnNewMVA.Text = "New attribute";
			this.btnNewMVA.UseVisualStyleBackColor = true;
			this.btnNewMVA.Click += new System.EventHandler(this.btnNewMVA_Click);
			// 
			// btnNewScale
			// 
			this.btnNewScale.Location = new System.Drawing.Point(8, 37);
			this.btnNewScale.Name = "btnNewScale";
			this.btnNewScale.Size = new System.Drawing.Size(124, 23);
			this.btnNewScale.TabIndex = 1;
			this.btnNewScale.Text = "New scale";
			this.btnNewScale.UseVisualStyleBackColor = true;
			this.btnNewScale.Click += new System.EventHandler(this.btnNewScale_Click);
			// 
			// btnWizard
			// 
			this.btnWizard.Location = new System.Drawing.Point(8, 66);
			this.btnWizard.Name = "btnWizard";
			this.btnWizard.Size = new System.Drawing.Size(124, 23);
			this.btnWizard.TabIndex = 2;
			this.btnWizard.Text = "Scale wizard...";
			this.btnWizard.UseVisualStyleBackColor = true;
			this.btnWizard.Click += new System.EventHandler(this.btnWizard_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(8, 104);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(124, 23);
			this.btnEdit.TabIndex = 3;
			this.btnEdit.Text = "Edit";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(8, 133);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(124, 23);
			this.btnDelete.TabIndex = 4;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnDetail
			// 
			this.btnDetail.Location = new System.Drawing.Point(8, 162);
			this.btnDetail.Name = "btnDetail";
			this.btnDetail.Size = new System.Drawing.Size(124, 23);
			this.btnDetail.TabIndex = 5;
			this.btnDetail.Text = "Scale detail...";
			this.btnDetail.UseVisualStyleBackColor = true;
			this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new System.Drawing.Point(8, 200);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(124, 23);
			this.btnLoad.TabIndex = 6;
			this.btnLoad.Text = "Load...";
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(8, 229);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(124, 23);
			this.btnSave.TabIndex = 7;
			this.btnSave.Text = "Save...";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(8, 369);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(124, 23);
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// sbMain
			// 
			this.sbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.sbpaFile,
			this.sbpaCount});
			this.sbMain.Location = new System.Drawing.Point(0, 400);
			this.sbMain.Name = "sbMain";
			this.sbMain.Size = new System.Drawing.Size(512, 22);
			this.sbMain.TabIndex = 2;
			// 
			// sbpaFile
			// 
			this.sbpaFile.Name = "sbpaFile";
			this.sbpaFile.Spring = true;
			this.sbpaFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sbpaCount
			// 
			this.sbpaCount.Name = "sbpaCount";
			// 
			// openFileDialog
			// 
			this.openFileDialog.Title = "Load scales";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Title = "Save scales";
			// 
			// EfmScaleEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(512, 422);
			this.Controls.Add(this.tvAtributes);
			this.Controls.Add(this.paTools);
			this.Controls.Add(this.sbMain);
			this.MinimumSize = new System.Drawing.Size(400, 340);
			this.Name = "EfmScaleEditor";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Scales manager";
			this.paTools.ResumeLayout(false);
			this.sbMain.ResumeLayout(false);
			this.sbMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion // Windows Forms Designer generated code

		#region Public methods

		/// <summary>
		/// Shows the editor over the given controller (a new one when null); files are loaded
		/// from and saved to the path folder with the ext extension.
		/// </summary>
		public DialogResult ShowFormMVA(IWin32Window owner, MultiValueController controller, string path, string ext)
		{
			m_MVAController = (controller != null) ? controller : new MultiValueController();
			m_ScalesPath = (path != null) ? path : "";
			m_ScalesExt = (ext != null) ? ext : "";
			m_FileName = "";
			RefreshTree(null);
			return this.ShowDialog(owner);
		}
		#endregion // Public methods

		#region Tree

		/// <summary>
		/// Rebuilds the tree from the controller and selects the node of toSelect when given.
		/// </summary>
		private void RefreshTree(object toSelect)
		{
			tvAtributes.BeginUpdate();
			try
			{
				tvAtributes.Nodes.Clear();
				TreeNode selected = null;
				foreach (ManyValuedAtribute mva in m_MVAController.ManyValuedAtributes)
				{
					TreeNode mvaNode = new TreeNode(mva.ToString());
					mvaNode.Tag = mva;
					if (mva == toSelect)
						selected = mvaNode;
					foreach (ScaleClass scale in mva.Scales)
					{
						TreeNode scaleNode = new TreeNode(String.Format("{0} ({1})", scale.Name, (scale is FuzzyScale) ? "fuzzy" : "bivalent"));
						scaleNode.Tag = scale;
						mvaNode.Nodes.Add(scaleNode);
						if (scale == toSelect)
							selected = scaleNode;
					}
					tvAtributes.Nodes.Add(mvaNode);
				}
				tvAtributes.ExpandAll();
				tvAtributes.SelectedNode = selected;
			}
			finally
			{
				tvAtributes.EndUpdate();
			}
			sbpaFile.Text = (m_FileName.Length > 0) ? m_FileName : m_ScalesPath;
			sbpaCount.Text = String.Format("Attributes: {0}", m_MVAController.MVACount);
			SetupButtons();
		}

		/// <summary>
		/// The attribute of the selected node: the node itself or the parent of a scale node.
		/// </summary>
		private ManyValuedAtribute SelectedMVA
		{
			get
			{
				TreeNode node = tvAtributes.SelectedNode;
				if (node == null)
					return null;
				if (node.Tag is ScaleClass)
					node = node.Parent;
				return node.Tag as ManyValuedAtribute;
			}
		}

		private ScaleClass SelectedScale
		{
			get
			{
				TreeNode node = tvAtributes.SelectedNode;
				return (node != null) ? node.Tag as ScaleClass : null;
			}
		}

		private void SetupButtons()
		{
			bool mvaSelected = SelectedMVA != null;
			bool scaleSelected = SelectedScale != null;
			btnNewScale.Enabled = mvaSelected;
			btnWizard.Enabled = mvaSelected;
			btnEdit.Enabled = mvaSelected;
			btnDelete.Enabled = mvaSelected;
			btnDetail.Enabled = scaleSelected;
		}

		private void tvAtributes_AfterSelect(object sender, TreeViewEventArgs e)
		{
			SetupButtons();
		}
		#endregion // Tree

		#region Attributes and scales

		private void btnNewMVA_Click(object sender, EventArgs e)
		{
			string valueType = "";
			string nazev = "";
			string description = "";
			EnumDateTimeFormat dtFormat = EnumDateTimeFormat.None;
			using (EfmNewObject dlg = new EfmNewObject())
			{
				if (dlg.CreateMultiValueAtribute(this, ref valueType, ref nazev, ref description, ref dtFormat) != DialogResult.OK)
					return;
			}
			ManyValuedAtribute mva = m_MVAController.CreateNewMVAAtribute();
			mva.Name = nazev;
			mva.ValueType = valueType;
			mva.Description = description;
			mva.DTFormat = dtFormat;
			m_MVAController.AddMVAtribute(mva);
			RefreshTree(mva);
		}

		private void btnNewScale_Click(object sender, EventArgs e)
		{
			ManyValuedAtribute mva = SelectedMVA;
			if (mva == null)
				return;
			string nazev = "";
			string scaleValueType = mva.ValueType;
			EnumDateTimeFormat dtFormat = mva.DTFormat;
			bool fuzzy = false;
			int fvCount = 2;
			EnumScaleType scaleType = EnumScaleType.User;
			string description = "";
			List<TruthValue> truthValues = null;
			using (EfmNewObject dlg = new EfmNewObject())
			{
				if (dlg.CreateScale(this, mva, ref nazev, ref scaleValueType, ref dtFormat, ref fuzzy, ref fvCount, ref scaleType, ref description, ref truthValues) != DialogResult.OK)
					return;
			}
			ScaleClass scale = BuildScale(mva.GetNewOID(), nazev, scaleValueType, dtFormat, fuzzy, fvCount, scaleType, description, truthValues);
			mva.AddScale(scale);
			RefreshTree(scale);
		}

		private void btnWizard_Click(object sender, EventArgs e)
		{
			ManyValuedAtribute mva = SelectedMVA;
			if (mva == null)
				return;
			ScaleClass scale = EfmMVAWizard.CreateScaleForMVAWizzard(this, mva.ValueType, null, null, null, null, mva.Name);
			if (scale == null)
				return;
			// The wizard leaves the scale without an identifier and the attribute's format unset.
			scale.ScaleOID = mva.GetNewOID();
			scale.DTFormat = mva.DTFormat;
			mva.AddScale(scale);
			RefreshTree(scale);
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			ScaleClass scale = SelectedScale;
			if (scale != null)
				EditScale(SelectedMVA, scale);
			else if (SelectedMVA != null)
				EditMVA(SelectedMVA);
		}

		private void EditMVA(ManyValuedAtribute mva)
		{
			string valueType = mva.ValueType;
			string nazev = mva.Name;
			string description = mva.Description != null ? mva.Description : "";
			EnumDateTimeFormat dtFormat = mva.DTFormat;
			using (EfmNewObject dlg = new EfmNewObject())
			{
				if (dlg.UpdateManyValuedAtribute(this, mva.ScalesCount > 0, ref valueType, ref nazev, ref description, ref dtFormat) != DialogResult.OK)
					return;
			}
			mva.Name = nazev;
			mva.ValueType = valueType;
			mva.Description = description;
			mva.DTFormat = dtFormat;
			RefreshTree(mva);
		}

		/// <summary>
		/// A scale with values or attributes keeps its kind and truth values, so only its name,
		/// type and description change; an empty scale is rebuilt from the dialog and replaces the
		/// old one in place.
		/// </summary>
		private void EditScale(ManyValuedAtribute mva, ScaleClass scale)
		{
			FuzzyScale fuzzyScale = scale as FuzzyScale;
			bool childExists = scale.ScaleValues.Count > 0 || scale.ScaleAtributes.Count > 0;
			string nazev = scale.Name;
			bool fuzzy = fuzzyScale != null;
			int fvCount = fuzzy ? fuzzyScale.TruthValuesCount : 1;
			EnumScaleType scaleType = scale.ScaleType;
			string description = scale.Description != null ? scale.Description : "";
			List<TruthValue> truthValues = fuzzy ? new List<TruthValue>(fuzzyScale.TruthValues) : new List<TruthValue>();
			bool tv01 = fuzzy ? fuzzyScale.IsFuzzyScaleTV01() : true;
			using (EfmNewObject dlg = new EfmNewObject())
			{
				if (dlg.UpdateScale(this, childExists, ref nazev, scale.ValueType, scale.DTFormat, ref fuzzy, ref fvCount,
					ref scaleType, ref description, ref truthValues, ref tv01) != DialogResult.OK)
					return;
			}
			if (childExists)
			{
				scale.Name = nazev;
				scale.ScaleType = scaleType;
				scale.Description = description;
				RefreshTree(scale);
			}
			else
			{
				ScaleClass newScale = BuildScale(scale.ScaleOID, nazev, scale.ValueType, scale.DTFormat, fuzzy, fvCount, scaleType, description, truthValues);
				mva.InsertScale(scale, newScale);
				mva.DeleteScale(scale);
				RefreshTree(newScale);
			}
		}

		/// <summary>
		/// A fuzzy scale gets the given truth values, or fvCount values of [0 .. 1] when the list
		/// is null or empty.
		/// </summary>
		private static ScaleClass BuildScale(int oid, string nazev, string valueType, EnumDateTimeFormat dtFormat, bool fuzzy, int fvCount,
			EnumScaleType scaleType, string description, List<TruthValue> truthValues)
		{
			ScaleClass scale;
			if (fuzzy)
			{
				FuzzyScale fuzzyScale = new FuzzyScale(oid, nazev, valueType, fvCount, scaleType);
				if (truthValues != null && truthValues.Count > 0)
					fuzzyScale.TruthValues = new List<TruthValue>(truthValues);
				scale = fuzzyScale;
			}
			else
			{
				scale = new ScaleClass(oid, nazev, valueType, scaleType);
			}
			scale.DTFormat = dtFormat;
			scale.Description = description;
			return scale;
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			ScaleClass scale = SelectedScale;
			ManyValuedAtribute mva = SelectedMVA;
			if (mva == null)
				return;
			string text = (scale != null) ? String.Format("Delete scale '{0}'?", scale.Name) : String.Format("Delete attribute '{0}' with its scales?", mva.Name);
			if (MessageBox.Show(this, text, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			if (scale != null)
			{
				mva.DeleteScale(scale);
				RefreshTree(mva);
			}
			else
			{
				m_MVAController.DeleteMVAtribute(mva);
				RefreshTree(null);
			}
		}

		private void btnDetail_Click(object sender, EventArgs e)
		{
			ScaleClass scale = SelectedScale;
			if (scale != null)
				fmScaleDetail.ShowScaleDetail(scale);
		}
		#endregion // Attributes and scales

		#region Load and save

		/// <summary>
		/// The scales extension with a leading dot; .xml when none is set.
		/// </summary>
		private string FileExt
		{
			get
			{
				if (m_ScalesExt.Length == 0)
					return ".xml";
				return m_ScalesExt.StartsWith(".") ? m_ScalesExt : "." + m_ScalesExt;
			}
		}

		private void SetupFileDialog(FileDialog dialog)
		{
			dialog.DefaultExt = FileExt.Substring(1);
			dialog.Filter = String.Format("Scales file (*{0})|*{0}|All files (*.*)|*.*", FileExt);
			if (m_ScalesPath.Length > 0 && Directory.Exists(m_ScalesPath))
				dialog.InitialDirectory = m_ScalesPath;
			dialog.FileName = (m_FileName.Length > 0) ? Path.GetFileName(m_FileName) : "Scales" + FileExt;
		}

		private void btnLoad_Click(object sender, EventArgs e)
		{
			SetupFileDialog(openFileDialog);
			if (openFileDialog.ShowDialog(this) != DialogResult.OK)
				return;
			try
			{
				LoadController(openFileDialog.FileName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Scales can't be loaded: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			SetupFileDialog(saveFileDialog);
			if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
				return;
			try
			{
				SaveController(saveFileDialog.FileName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Scales can't be saved: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Replaces the edited controller by the one in the file.
		/// </summary>
		private void LoadController(string fileName)
		{
			MultiValueController controller = (MultiValueController)PersistorManager.LoadObjectFromXML(typeof(MultiValueController), fileName, null);
			controller.InitConrollerAfterLoad();
			m_MVAController = controller;
			m_FileName = fileName;
			RefreshTree(null);
		}

		private void SaveController(string fileName)
		{
			string folder = Path.GetDirectoryName(fileName);
			if (folder.Length > 0 && !Directory.Exists(folder))
				Directory.CreateDirectory(folder);
			PersistorManager.SaveObjectToXML(m_MVAController, fileName, null);
			m_FileName = fileName;
			RefreshTree(SelectedScale != null ? (object)SelectedScale : SelectedMVA);
		}
		#endregion // Load and save
	}
}
