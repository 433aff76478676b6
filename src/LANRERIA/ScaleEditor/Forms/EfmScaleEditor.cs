/*
 * Edits a MultiValueController through a tree whose node tags hold the model objects: attributes,
 * their scales, each scale's attributes and values, and each value's relations. Every action
 * follows the same path: it reads the selection from the node tags, asks a dialog, the wizard or
 * the truth value picker for input, changes the model objects, then rebuilds the whole tree with
 * RefreshTree. RefreshTree is passed the changed object, so that object's node is selected again.
 * RefreshTree also updates the status bar and calls SetupButtons, which enables only the actions
 * that fit the selected node. Files are read and written through PersistorManager as XML.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using LANRERIA.DataPersistor;
using LANRERIA.MVAController;
using LANRERIA.ResidualLatticeEditor.Forms;
using LANRERIA.ResidualLatticeNS;
using LANRERIA.MVAController.Scale;
using LANRERIA.TruthValues;
using ScaleClass = LANRERIA.MVAController.Scale.Scale;

#endregion

namespace LANRERIA.ScaleEditor.Forms
{
	/// <summary>
	/// Scales manager: shows the many valued attributes of a controller with their scales, scale
	/// attributes, values and relations in a tree, creates, edits and deletes them through
	/// EfmNewObject, creates a scale with the EfmMVAWizard (a fuzzy one with the truth values of a
	/// residual lattice), shows a scale in fmScaleDetail and loads and saves the controller file in
	/// the scales folder.
	/// </summary>
	public class EfmScaleEditor : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.TreeView tvAtributes;
		private System.Windows.Forms.Panel paTools;
		private System.Windows.Forms.Button btnNewMVA;
		private System.Windows.Forms.Button btnNewScale;
		private System.Windows.Forms.Button btnWizard;
		private System.Windows.Forms.Button btnFuzzyWizard;
		private System.Windows.Forms.Button btnNewScaleAtr;
		private System.Windows.Forms.Button btnNewValue;
		private System.Windows.Forms.Button btnRelation;
		private System.Windows.Forms.ContextMenuStrip cmRelation;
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

		/// <summary>
		/// Holds cmRelation, which is created with this container, so Dispose releases the menu
		/// together with the form.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// The controller being edited; loading a file replaces it, so the caller reads it back
		/// after the dialog closes.
		/// </summary>
		public MultiValueController m_MVAController = null;

		/// <summary>
		/// m_ScalesPath is the starting folder of both file dialogs and the status bar text.
		/// m_FileName stays empty until a load or save succeeds; after that, the status bar shows
		/// it and the dialogs propose its name.
		/// </summary>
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

		/// <summary>
		/// Disposes the container of non-control components before the base form disposes its
		/// controls.
		/// </summary>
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
			this.btnFuzzyWizard = new System.Windows.Forms.Button();
			this.btnNewScaleAtr = new System.Windows.Forms.Button();
			this.btnNewValue = new System.Windows.Forms.Button();
			this.btnRelation = new System.Windows.Forms.Button();
			this.cmRelation = new System.Windows.Forms.ContextMenuStrip(this.components);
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
			this.tvAtributes.Size = new System.Drawing.Size(372, 440);
			this.tvAtributes.TabIndex = 0;
			this.tvAtributes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvAtributes_AfterSelect);
			// 
			// paTools
			// 
			this.paTools.Controls.Add(this.btnNewMVA);
			this.paTools.Controls.Add(this.btnNewScale);
			this.paTools.Controls.Add(this.btnWizard);
			this.paTools.Controls.Add(this.btnFuzzyWizard);
			this.paTools.Controls.Add(this.btnNewScaleAtr);
			this.paTools.Controls.Add(this.btnNewValue);
			this.paTools.Controls.Add(this.btnRelation);
			this.paTools.Controls.Add(this.btnEdit);
			this.paTools.Controls.Add(this.btnDelete);
			this.paTools.Controls.Add(this.btnDetail);
			this.paTools.Controls.Add(this.btnLoad);
			this.paTools.Controls.Add(this.btnSave);
			this.paTools.Controls.Add(this.btnClose);
			this.paTools.Dock = System.Windows.Forms.DockStyle.Right;
			this.paTools.Location = new System.Drawing.Point(372, 0);
			this.paTools.Name = "paTools";
			this.paTools.Size = new System.Drawing.Size(140, 440);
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
			// btnFuzzyWizard
			// 
			this.btnFuzzyWizard.Location = new System.Drawing.Point(8, 95);
			this.btnFuzzyWizard.Name = "btnFuzzyWizard";
			this.btnFuzzyWizard.Size = new System.Drawing.Size(124, 23);
			this.btnFuzzyWizard.TabIndex = 3;
			this.btnFuzzyWizard.Text = "Fuzzy scale wizard...";
			this.btnFuzzyWizard.UseVisualStyleBackColor = true;
			this.btnFuzzyWizard.Click += new System.EventHandler(this.btnFuzzyWizard_Click);
			// 
			// btnNewScaleAtr
			// 
			this.btnNewScaleAtr.Location = new System.Drawing.Point(8, 133);
			this.btnNewScaleAtr.Name = "btnNewScaleAtr";
			this.btnNewScaleAtr.Size = new System.Drawing.Size(124, 23);
			this.btnNewScaleAtr.TabIndex = 4;
			this.btnNewScaleAtr.Text = "New scale attribute";
			this.btnNewScaleAtr.UseVisualStyleBackColor = true;
			this.btnNewScaleAtr.Click += new System.EventHandler(this.btnNewScaleAtr_Click);
			// 
			// btnNewValue
			// 
			this.btnNewValue.Location = new System.Drawing.Point(8, 162);
			this.btnNewValue.Name = "btnNewValue";
			this.btnNewValue.Size = new System.Drawing.Size(124, 23);
			this.btnNewValue.TabIndex = 5;
			this.btnNewValue.Text = "New scale value";
			this.btnNewValue.UseVisualStyleBackColor = true;
			this.btnNewValue.Click += new System.EventHandler(this.btnNewValue_Click);
			// 
			// btnRelation
			// 
			this.btnRelation.Location = new System.Drawing.Point(8, 191);
			this.btnRelation.Name = "btnRelation";
			this.btnRelation.Size = new System.Drawing.Size(124, 23);
			this.btnRelation.TabIndex = 6;
			this.btnRelation.Text = "Relate value...";
			this.btnRelation.UseVisualStyleBackColor = true;
			this.btnRelation.Click += new System.EventHandler(this.btnRelation_Click);
			// 
			// cmRelation
			// 
			this.cmRelation.Name = "cmRelation";
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(8, 229);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(124, 23);
			this.btnEdit.TabIndex = 7;
			this.btnEdit.Text = "Edit";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(8, 258);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(124, 23);
			this.btnDelete.TabIndex = 8;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnDetail
			// 
			this.btnDetail.Location = new System.Drawing.Point(8, 287);
			this.btnDetail.Name = "btnDetail";
			this.btnDetail.Size = new System.Drawing.Size(124, 23);
			this.btnDetail.TabIndex = 9;
			this.btnDetail.Text = "Scale detail...";
			this.btnDetail.UseVisualStyleBackColor = true;
			this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new System.Drawing.Point(8, 325);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(124, 23);
			this.btnLoad.TabIndex = 10;
			this.btnLoad.Text = "Load...";
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(8, 354);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(124, 23);
			this.btnSave.TabIndex = 11;
			this.btnSave.Text = "Save...";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(8, 409);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(124, 23);
			this.btnClose.TabIndex = 12;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// sbMain
			// 
			this.sbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.sbpaFile,
			this.sbpaCount});
			this.sbMain.Location = new System.Drawing.Point(0, 440);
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
			this.ClientSize = new System.Drawing.Size(512, 462);
			this.Controls.Add(this.tvAtributes);
			this.Controls.Add(this.paTools);
			this.Controls.Add(this.sbMain);
			this.MinimumSize = new System.Drawing.Size(400, 500);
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
			// The state is reset on each showing, so one form instance can be shown again. Null
			// path and extension become empty strings because FileExt and SetupFileDialog read
			// their Length.
			m_MVAController = (controller != null) ? controller : new MultiValueController();
			m_ScalesPath = (path != null) ? path : "";
			m_ScalesExt = (ext != null) ? ext : "";
			m_FileName = "";
			// The tree is built before ShowDialog, so the dialog opens with the controller shown
			// and the buttons already set.
			RefreshTree(null);
			return this.ShowDialog(owner);
		}
		#endregion // Public methods

		#region Tree

		/// <summary>
		/// Rebuilds the tree from the controller and selects the node of toSelect when given. A
		/// scale node holds its attributes and its values; a value node holds its relations.
		/// </summary>
		private void RefreshTree(object toSelect)
		{
			// BeginUpdate suppresses redrawing while the tree is rebuilt; EndUpdate in the finally
			// block restores it even if the rebuild throws.
			tvAtributes.BeginUpdate();
			try
			{
				tvAtributes.Nodes.Clear();
				// selected stays null when toSelect is null or not found, and the tree then ends
				// with no selection.
				TreeNode selected = null;
				foreach (ManyValuedAtribute mva in m_MVAController.ManyValuedAtributes)
				{
					// Each node's Tag holds its model object; the Selected helpers and all
					// handlers read these tags back.
					TreeNode mvaNode = NewNode(mva.ToString(), mva, toSelect, ref selected);
					foreach (ScaleClass scale in mva.Scales)
					{
						// A FuzzyScale named Age is shown as "Age (fuzzy)"; any other scale is
						// shown as "Age (bivalent)".
						TreeNode scaleNode = NewNode(String.Format("{0} ({1})", scale.Name, (scale is FuzzyScale) ? "fuzzy" : "bivalent"), scale, toSelect, ref selected);
						foreach (ScaleAtribute atr in scale.ScaleAtributes)
							scaleNode.Nodes.Add(NewNode("Attribute: " + atr.Name, atr, toSelect, ref selected));
						foreach (ScaleValue val in scale.ScaleValues)
						{
							TreeNode valueNode = NewNode("Value: " + val.ToString(), val, toSelect, ref selected);
							foreach (ScaleRelation rel in val.ScaleRelations)
							{
								string text = "-> " + rel.ScaleAtribute.Name;
								// The truth value's ValueString is appended in brackets only for a
								// fuzzy scale whose relation has a truth value set.
								if (scale is FuzzyScale && rel.TruthValue != null)
									text += String.Format(" [{0}]", rel.TruthValue.ValueString);
								valueNode.Nodes.Add(NewNode(text, rel, toSelect, ref selected));
							}
							scaleNode.Nodes.Add(valueNode);
						}
						mvaNode.Nodes.Add(scaleNode);
					}
					tvAtributes.Nodes.Add(mvaNode);
				}
				// The tree is expanded before the selection is set, so the selected node is
				// visible.
				tvAtributes.ExpandAll();
				tvAtributes.SelectedNode = selected;
			}
			finally
			{
				tvAtributes.EndUpdate();
			}
			// The status bar shows the loaded or saved file, or the scales folder while no file
			// has been used.
			sbpaFile.Text = (m_FileName.Length > 0) ? m_FileName : m_ScalesPath;
			sbpaCount.Text = String.Format("Attributes: {0}", m_MVAController.MVACount);
			// The buttons are set here as well as in AfterSelect, so they match the rebuilt tree
			// whichever node ends up selected.
			SetupButtons();
		}

		private static TreeNode NewNode(string text, object tag, object toSelect, ref TreeNode selected)
		{
			TreeNode node = new TreeNode(text);
			node.Tag = tag;
			// The match is by reference, so a caller that replaces an object, as EditScale does,
			// must pass the new instance.
			if (tag == toSelect)
				selected = node;
			return node;
		}

		/// <summary>
		/// The first object of type T on the path from the selected node up to the root.
		/// </summary>
		private T SelectedOf<T>() where T : class
		{
			// The search starts at the selected node and walks up its parents. For a relation node
			// the path is relation, value, scale, attribute, so SelectedOf<ScaleClass> on a value
			// or relation node returns the scale above it.
			for (TreeNode node = tvAtributes.SelectedNode; node != null; node = node.Parent)
			{
				if (node.Tag is T)
					return (T)node.Tag;
			}
			return null;
		}

		/// <summary>
		/// The attribute of the selected node or of its scale.
		/// </summary>
		private ManyValuedAtribute SelectedMVA
		{
			get { return SelectedOf<ManyValuedAtribute>(); }
		}

		/// <summary>
		/// The scale of the selected node or of its attribute, value or relation.
		/// </summary>
		private ScaleClass SelectedScale
		{
			get { return SelectedOf<ScaleClass>(); }
		}

		/// <summary>
		/// Unlike SelectedOf, this looks only at the selected node itself, with no walk up to the
		/// root.
		/// </summary>
		private object SelectedTag
		{
			get { return tvAtributes.SelectedNode != null ? tvAtributes.SelectedNode.Tag : null; }
		}

		private void SetupButtons()
		{
			// An attribute node enables the new scale, wizard, edit and delete buttons. Any node
			// at or below a scale also enables new scale attribute, new value and detail. With no
			// selection, every button set here is disabled.
			bool mvaSelected = SelectedMVA != null;
			ScaleClass scale = SelectedScale;
			object tag = SelectedTag;
			btnNewScale.Enabled = mvaSelected;
			btnWizard.Enabled = mvaSelected;
			btnFuzzyWizard.Enabled = mvaSelected;
			btnNewScaleAtr.Enabled = scale != null;
			btnNewValue.Enabled = scale != null;
			// The relation button needs a value node, which always lies under a scale node, and a
			// scale with at least one attribute to relate to.
			btnRelation.Enabled = tag is ScaleValue && scale.ScaleAtributes.Count > 0;
			// Relation nodes can be deleted but not edited.
			btnEdit.Enabled = mvaSelected && !(tag is ScaleRelation);
			btnDelete.Enabled = mvaSelected;
			btnDetail.Enabled = scale != null;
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
				// Cancelling leaves the controller unchanged; the dialog is disposed before any
				// model change.
				if (dlg.CreateMultiValueAtribute(this, ref valueType, ref nazev, ref description, ref dtFormat) != DialogResult.OK)
					return;
			}
			// The new attribute is filled in from the dialog before AddMVAtribute is called.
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
			// The dialog starts from the attribute's value type and date format, as a non-fuzzy
			// scale with 2 truth values of the User type.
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
			// The attribute provides the scale's identifier through GetNewOID.
			ScaleClass scale = BuildScale(mva.GetNewOID(), nazev, scaleValueType, dtFormat, fuzzy, fvCount, scaleType, description, truthValues);
			mva.AddScale(scale);
			RefreshTree(scale);
		}

		private void btnWizard_Click(object sender, EventArgs e)
		{
			RunWizard(null);
		}

		/// <summary>
		/// The wizard makes a fuzzy scale only with given truth values, so they are taken from a
		/// residual lattice chosen in the residual lattice editor.
		/// </summary>
		private void btnFuzzyWizard_Click(object sender, EventArgs e)
		{
			ResidualLattice lattice = null;
			// Cancelling the lattice editor, or leaving it without a lattice, ends the action.
			if (EfmResidualEditor.ShowResidualEditorDetailNoStresser(this, ref lattice) != DialogResult.OK || lattice == null)
				return;
			TruthValuesGroup tvGroup = lattice.AssignedTruthValues;
			// A lattice with 2 truth values, or one without assigned truth values, is refused with
			// a message.
			if (tvGroup == null || tvGroup.ValuesCount < 3)
			{
				MessageBox.Show(this, "A fuzzy scale needs a residual lattice with at least 3 truth values", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// The plain wizard passes null here; this handler passes the lattice's truth values.
			RunWizard(tvGroup);
		}

		private void RunWizard(TruthValuesGroup tvGroup)
		{
			ManyValuedAtribute mva = SelectedMVA;
			if (mva == null)
				return;
			// The wizard returns null when it is cancelled, and then nothing is added.
			ScaleClass scale = EfmMVAWizard.CreateScaleForMVAWizzard(this, mva.ValueType, null, null, tvGroup, null, mva.Name);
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
			// The node types are tested from the most specific to the most general. The owning
			// scale or attribute is found by walking up from the node. A relation node matches
			// none of the tests and does nothing.
			object tag = SelectedTag;
			if (tag is ScaleAtribute)
				EditScaleAtribute(SelectedScale, (ScaleAtribute)tag);
			else if (tag is ScaleValue)
				EditScaleValue(SelectedScale, (ScaleValue)tag);
			else if (tag is ScaleClass)
				EditScale(SelectedMVA, (ScaleClass)tag);
			else if (tag is ManyValuedAtribute)
				EditMVA((ManyValuedAtribute)tag);
		}

		private void EditMVA(ManyValuedAtribute mva)
		{
			string valueType = mva.ValueType;
			string nazev = mva.Name;
			string description = mva.Description != null ? mva.Description : "";
			EnumDateTimeFormat dtFormat = mva.DTFormat;
			using (EfmNewObject dlg = new EfmNewObject())
			{
				// The dialog is told whether the attribute already has scales.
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
			// A bivalent scale enters the dialog with 1 truth value, no truth values and tv01
			// true.
			int fvCount = fuzzy ? fuzzyScale.TruthValuesCount : 1;
			EnumScaleType scaleType = scale.ScaleType;
			string description = scale.Description != null ? scale.Description : "";
			// The dialog receives a copy of the list, so its edits do not touch the scale's own
			// list unless accepted.
			List<TruthValue> truthValues = fuzzy ? new List<TruthValue>(fuzzyScale.TruthValues) : new List<TruthValue>();
			bool tv01 = fuzzy ? fuzzyScale.IsFuzzyScaleTV01() : true;
			using (EfmNewObject dlg = new EfmNewObject())
			{
				if (dlg.UpdateScale(this, childExists, ref nazev, scale.ValueType, scale.DTFormat, ref fuzzy, ref fvCount,
					ref scaleType, ref description, ref truthValues, ref tv01) != DialogResult.OK)
					return;
			}
			// With children present, only the name, type and description are applied; the fuzzy
			// choice, count and truth values from the dialog are ignored.
			if (childExists)
			{
				scale.Name = nazev;
				scale.ScaleType = scaleType;
				scale.Description = description;
				RefreshTree(scale);
			}
			else
			{
				// The new scale keeps the old ScaleOID. The old scale is still needed as the
				// reference for InsertScale, so it is deleted only afterward.
				ScaleClass newScale = BuildScale(scale.ScaleOID, nazev, scale.ValueType, scale.DTFormat, fuzzy, fvCount, scaleType, description, truthValues);
				mva.InsertScale(scale, newScale);
				mva.DeleteScale(scale);
				// The new instance is passed, since the old object no longer has a node.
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
				// A non-empty list is copied into the scale, so later changes to the caller's list
				// do not reach it.
				if (truthValues != null && truthValues.Count > 0)
					fuzzyScale.TruthValues = new List<TruthValue>(truthValues);
				scale = fuzzyScale;
			}
			else
			{
				scale = new ScaleClass(oid, nazev, valueType, scaleType);
			}
			// The date format and description are set the same way for both kinds of scale after
			// construction.
			scale.DTFormat = dtFormat;
			scale.Description = description;
			return scale;
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			object tag = SelectedTag;
			// The selection is read before the message box, and these values drive both the
			// question and the deletion.
			ScaleClass scale = SelectedScale;
			ManyValuedAtribute mva = SelectedMVA;
			if (mva == null)
				return;
			string text;
			// The message comes from the most specific node. scale != null is reached only on a
			// scale node, and the final branch only on an attribute node.
			if (tag is ScaleRelation)
				text = "Delete the relation of the value to the attribute?";
			else if (tag is ScaleValue)
				text = String.Format("Delete value {0} with its relations?", tag);
			else if (tag is ScaleAtribute)
				text = String.Format("Delete scale attribute '{0}' with its relations?", ((ScaleAtribute)tag).Name);
			else if (scale != null)
				text = String.Format("Delete scale '{0}'?", scale.Name);
			else
				text = String.Format("Delete attribute '{0}' with its scales?", mva.Name);
			if (MessageBox.Show(this, text, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			if (tag is ScaleRelation)
			{
				// Relations, values and scale attributes are deleted through their scale, and the
				// scale node is then selected.
				scale.DeleteScaleRelation((ScaleRelation)tag);
				RefreshTree(scale);
			}
			else if (tag is ScaleValue)
			{
				scale.DeleteScaleValue((ScaleValue)tag);
				RefreshTree(scale);
			}
			else if (tag is ScaleAtribute)
			{
				scale.DeleteScaleAtribute((ScaleAtribute)tag);
				RefreshTree(scale);
			}
			else if (scale != null)
			{
				// Deleting a scale selects its attribute; deleting an attribute leaves no
				// selection.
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

		#region Scale attributes, values and relations

		private void btnNewScaleAtr_Click(object sender, EventArgs e)
		{
			ScaleClass scale = SelectedScale;
			if (scale == null)
				return;
			string nazev = "";
			string description = "";
			using (EfmNewObject dlg = new EfmNewObject())
			{
				if (dlg.CreateScaleAtribute(this, ref nazev, ref description) != DialogResult.OK)
					return;
			}
			ScaleAtribute atr = scale.CreateNewScaleAtribute();
			atr.Name = nazev;
			atr.Description = description;
			scale.AddScaleAtribute(null, atr);
			RefreshTree(atr);
		}

		private void EditScaleAtribute(ScaleClass scale, ScaleAtribute atr)
		{
			string nazev = atr.Name;
			string description = atr.Description != null ? atr.Description : "";
			using (EfmNewObject dlg = new EfmNewObject())
			{
				if (dlg.UpdateScaleAtribute(this, ref nazev, ref description) != DialogResult.OK)
					return;
			}
			atr.Name = nazev;
			atr.Description = description;
			RefreshTree(atr);
		}

		private void btnNewValue_Click(object sender, EventArgs e)
		{
			ScaleClass scale = SelectedScale;
			if (scale == null)
				return;
			bool oneValue;
			string description;
			object[] args;
			using (EfmNewObject dlg = new EfmNewObject())
			{
				// The dialog returns the bounds in args: args[0] is the single value or lower
				// bound, and args[1] is used only for an interval.
				if (dlg.CreateScaleValue<object>(this, scale.ValueType, scale is FuzzyScale, scale.DTFormat, null,
					out oneValue, out description, out args) != DialogResult.OK)
					return;
			}
			// The first argument is true for an interval value.
			ScaleValue val = scale.CreateNewScaleValue(!oneValue, scale.ValueType);
			// For a single value, "to" is null and ignored. For an interval whose args[1] is null,
			// toEmpty is true and the upper bound stays empty.
			SetScaleValue(scale.ValueType, val, args[0], args[0] == null, oneValue ? null : args[1], !oneValue && args[1] == null);
			val.Description = description;
			scale.AddScaleValue(null, val);
			RefreshTree(val);
		}

		/// <summary>
		/// A value that changes between single and interval is replaced by a new one with the same
		/// identifier, and its relations are linked to the new value again.
		/// </summary>
		private void EditScaleValue(ScaleClass scale, ScaleValue val)
		{
			string typ = scale.ValueType;
			bool oneValue = !IsInterval(val);
			string description = val.Description != null ? val.Description : "";
			bool fromEmpty, toEmpty;
			object from, to;
			// The bounds are read by reflection, because the value's type parameter is not known
			// here.
			GetScaleValue(val, out from, out fromEmpty, out to, out toEmpty);
			using (EfmNewObject dlg = new EfmNewObject())
			{
				if (dlg.UpdateScaleValue(this, typ, scale.DTFormat, null, ref oneValue, ref description,
					ref fromEmpty, ref from, ref toEmpty, ref to) != DialogResult.OK)
					return;
			}
			// Equality means the kind changed. An interval (IsInterval true) that the user turned
			// into a single value (oneValue true) is replaced.
			if (oneValue == IsInterval(val))
			{
				ScaleValue newVal = scale.CreateNewScaleValue(!oneValue, typ);
				newVal.ScaleValueOID = val.ScaleValueOID;
				// The new value takes the old one's position in the list, so the order of values
				// is kept.
				scale.ScaleValues[scale.ScaleValues.IndexOf(val)] = newVal;
				scale.InitScaleRelations();
				val = newVal;
			}
			// The bounds are written to the current value, which after a replacement is the new
			// one.
			SetScaleValue(typ, val, from, fromEmpty, to, toEmpty);
			val.Description = description;
			RefreshTree(val);
		}

		private static bool IsInterval(ScaleValue val)
		{
			// The open generic comparison matches an interval of any type, so
			// IntervalScaleValue<long> counts as an interval.
			return val.GetType().GetGenericTypeDefinition() == typeof(IntervalScaleValue<>);
		}

		/// <summary>
		/// Writes the dialog's values (numbers come as decimal) into a value of the scale's type;
		/// to is used only by an interval.
		/// </summary>
		private static void SetScaleValue(string typ, ScaleValue val, object from, bool fromEmpty, object to, bool toEmpty)
		{
			// The scale's value type constant selects T; any other type string is treated as
			// DateTime.
			if (typ == ScaleClass.coString)
				SetScaleValue<string>(val, from, fromEmpty, to, toEmpty);
			else if (typ == ScaleClass.coLong)
				SetScaleValue<long>(val, from, fromEmpty, to, toEmpty);
			else if (typ == ScaleClass.coDouble)
				SetScaleValue<double>(val, from, fromEmpty, to, toEmpty);
			else if (typ == ScaleClass.coBoolean)
				SetScaleValue<bool>(val, from, fromEmpty, to, toEmpty);
			else
				SetScaleValue<DateTime>(val, from, fromEmpty, to, toEmpty);
		}

		private static void SetScaleValue<T>(ScaleValue val, object from, bool fromEmpty, object to, bool toEmpty)
		{
			SingleScaleValue<T> single = val as SingleScaleValue<T>;
			if (single != null)
			{
				// A value is empty when it is flagged or null. An empty value stores default(T),
				// such as 0 or null. Otherwise, a dialog decimal of 5 becomes 5L for long through
				// Convert.ChangeType.
				single.Empty = fromEmpty || from == null;
				single.Value = single.Empty ? default(T) : (T)Convert.ChangeType(from, typeof(T));
				return;
			}
			// A value that is not a single value of T is cast as an interval of T; a value of
			// neither kind throws InvalidCastException.
			IntervalScaleValue<T> interval = (IntervalScaleValue<T>)val;
			interval.EmptyFrom = fromEmpty || from == null;
			interval.ValueFrom = interval.EmptyFrom ? default(T) : (T)Convert.ChangeType(from, typeof(T));
			interval.EmptyTo = toEmpty || to == null;
			interval.ValueTo = interval.EmptyTo ? default(T) : (T)Convert.ChangeType(to, typeof(T));
		}

		/// <summary>
		/// Reads the bounds of a value (a single value gives only from) through its properties.
		/// </summary>
		private static void GetScaleValue(ScaleValue val, out object from, out bool fromEmpty, out object to, out bool toEmpty)
		{
			Type type = val.GetType();
			if (IsInterval(val))
			{
				// These property names must match those of IntervalScaleValue<T> and
				// SingleScaleValue<T>, or GetProperty returns null.
				from = type.GetProperty("ValueFrom").GetValue(val, null);
				fromEmpty = (bool)type.GetProperty("EmptyFrom").GetValue(val, null);
				to = type.GetProperty("ValueTo").GetValue(val, null);
				toEmpty = (bool)type.GetProperty("EmptyTo").GetValue(val, null);
			}
			else
			{
				from = type.GetProperty("Value").GetValue(val, null);
				fromEmpty = (bool)type.GetProperty("Empty").GetValue(val, null);
				to = null;
				// A single value has no upper bound, so it is reported as empty.
				toEmpty = true;
			}
		}

		/// <summary>
		/// Offers the scale attributes the selected value is not yet related to.
		/// </summary>
		private void btnRelation_Click(object sender, EventArgs e)
		{
			ScaleValue val = SelectedTag as ScaleValue;
			ScaleClass scale = SelectedScale;
			if (val == null || scale == null)
				return;
			// The menu is rebuilt on every click from the scale's current attributes.
			cmRelation.Items.Clear();
			foreach (ScaleAtribute atr in scale.ScaleAtributes)
			{
				// Attributes the value is already related to are skipped, so a duplicate relation
				// is never offered.
				if (val.ScaleRelations.Exists(r => r.ScaleAtribute == atr))
					continue;
				ToolStripItem item = cmRelation.Items.Add(atr.Name);
				item.Tag = atr;
				item.Click += new EventHandler(RelationItem_Click);
			}
			if (cmRelation.Items.Count == 0)
			{
				MessageBox.Show(this, "The value is related to every scale attribute", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// The menu opens just below the button.
			cmRelation.Show(btnRelation, new System.Drawing.Point(0, btnRelation.Height));
		}

		/// <summary>
		/// Relates the selected value to the chosen attribute; a fuzzy scale asks for the truth
		/// value of the relation.
		/// </summary>
		private void RelationItem_Click(object sender, EventArgs e)
		{
			// The selection is read again when the item is clicked.
			ScaleValue val = SelectedTag as ScaleValue;
			ScaleClass scale = SelectedScale;
			ScaleAtribute atr = ((ToolStripItem)sender).Tag as ScaleAtribute;
			if (val == null || scale == null || atr == null)
				return;
			FuzzyScale fuzzy = scale as FuzzyScale;
			ScaleRelation rel;
			if (fuzzy != null)
			{
				object selected;
				// The picker shows each truth value's ValueString and returns its TruthValueOID;
				// cancelling or choosing nothing ends the action.
				if (global::CommonForms.Forms.EfmTruthValue.ShowComboValueSelect(this, "Truth value of the relation", this.Text,
					fuzzy.TruthValues.ToArray(), "ValueString", "TruthValueOID", -1, out selected) != DialogResult.OK || selected == null)
					return;
				// The returned identifier is converted to int and resolved back to the truth value
				// by FindTruthValue.
				rel = fuzzy.AddScaleRelation(val, atr, fuzzy.FindTruthValue(Convert.ToInt32(selected)));
			}
			else
			{
				rel = scale.AddScaleRelation(val, atr);
			}
			RefreshTree(rel);
		}
		#endregion // Scale attributes, values and relations

		#region Load and save

		/// <summary>
		/// The scales extension with a leading dot; .xml when none is set.
		/// </summary>
		private string FileExt
		{
			get
			{
				// An extension sca becomes .sca, .sca is kept as it is, and an empty one gives
				// .xml.
				if (m_ScalesExt.Length == 0)
					return ".xml";
				return m_ScalesExt.StartsWith(".") ? m_ScalesExt : "." + m_ScalesExt;
			}
		}

		private void SetupFileDialog(FileDialog dialog)
		{
			// DefaultExt takes the extension without its leading dot.
			dialog.DefaultExt = FileExt.Substring(1);
			dialog.Filter = String.Format("Scales file (*{0})|*{0}|All files (*.*)|*.*", FileExt);
			if (m_ScalesPath.Length > 0 && Directory.Exists(m_ScalesPath))
				dialog.InitialDirectory = m_ScalesPath;
			// The dialog proposes the last loaded or saved file name, or Scales plus the
			// extension.
			dialog.FileName = (m_FileName.Length > 0) ? Path.GetFileName(m_FileName) : "Scales" + FileExt;
		}

		private void btnLoad_Click(object sender, EventArgs e)
		{
			SetupFileDialog(openFileDialog);
			if (openFileDialog.ShowDialog(this) != DialogResult.OK)
				return;
			// On failure the current controller stays, because LoadController replaces it only
			// after the load and its initialization succeed.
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
			// A scale without attributes gives no context attributes, so it is not saved.
			foreach (ManyValuedAtribute mva in m_MVAController.ManyValuedAtributes)
			{
				foreach (ScaleClass scale in mva.Scales)
				{
					// Saving stops at the first scale without attributes, and that scale is
					// selected before the message is shown.
					if (scale.ScaleAtributes.Count == 0)
					{
						RefreshTree(scale);
						MessageBox.Show(this, String.Format("Scale '{0}' of attribute '{1}' has no attributes.\nAdd scale attributes to it or delete it before saving.", scale.Name, mva.Name),
							this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
				}
			}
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
			// The controller is initialized by InitConrollerAfterLoad before it replaces the
			// edited one.
			controller.InitConrollerAfterLoad();
			m_MVAController = controller;
			m_FileName = fileName;
			// Nothing is selected, since the old tree's objects belong to the replaced controller.
			RefreshTree(null);
		}

		private void SaveController(string fileName)
		{
			string folder = Path.GetDirectoryName(fileName);
			// A missing target folder is created; a bare file name has an empty folder and is
			// saved as it is.
			if (folder.Length > 0 && !Directory.Exists(folder))
				Directory.CreateDirectory(folder);
			PersistorManager.SaveObjectToXML(m_MVAController, fileName, null);
			m_FileName = fileName;
			// The selected scale, or else the selected attribute, is read before the rebuild and
			// selected again; a value or relation selection falls back to its scale.
			RefreshTree(SelectedScale != null ? (object)SelectedScale : SelectedMVA);
		}
		#endregion // Load and save
	}
}
