/*
 * Shows a modal dialog for defining the categories of a categorized fuzzy context, which are held
 * by a CategorizedContextManager. ShowCategoryDefinition hands the manager to the form, and the
 * Load handler fills three lists from it: categories, attributes already assigned to the focused
 * category, and every attribute of the source context. The button handlers change the category
 * definitions in place as the user works, either as a flat attribute list or as named attribute
 * groups. OK checks the selection, rebuilds the groups from the visible list, and copies the check
 * state and the chosen residual lattice into every category.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;

using System.Windows.Forms;

using LANRERIA.ContextClasses;
using LANRERIA.BussinesLayer;
using LANRERIA.BussinesLayer.Managers;
using LANRERIA.CommonForms;
using LANRERIA.CommonForms.Forms;
using LANRERIA.ResidualLatticeNS;

namespace LatticeNavigator.Forms.Dialogs
{
	/// <summary>
	/// EfmCategorizedContext.
	/// </summary>
	public class EfmCategorizedContext : System.Windows.Forms.Form
	{
		#region Designer variables
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Read-only text describing the manager's current residual lattice, filled by
		/// ResidualLatticeUpdateText.
		/// </summary>
		private System.Windows.Forms.TextBox edResidualLattice;
		private System.Windows.Forms.Button btnVybratRL;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// One row per category; each item's Tag holds its CategorizedContextDefs and its check box
		/// mirrors the category's Selected flag.
		/// </summary>
		private System.Windows.Forms.ListView lvKategorie;
		/// <summary>
		/// Every attribute of the source context, with the ContextAtribut in each Tag; this is the
		/// list attributes are picked from.
		/// </summary>
		private System.Windows.Forms.ListView lvAllAttributes;
		/// <summary>
		/// Attributes of the focused category. In flat mode each Tag is a ContextAtribut; in group
		/// mode, as filled by FillAssignedAttributes, each Tag is the boxed int attribute id.
		/// </summary>
		private System.Windows.Forms.ListView lvAttributes;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Button btnAddAtribut;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button btnRemoveAttributes;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnRemove;
		/// <summary>
		/// Preview button that opens the categorized context built from the focused category.
		/// </summary>
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button btnMoveDown;
		private System.Windows.Forms.Button btnMoveUp;
		private System.Windows.Forms.CheckBox chkRemoveAtr;
		/// <summary>
		/// Switches the assigned list between flat and grouped display; it is enabled only while
		/// that list is empty.
		/// </summary>
		private System.Windows.Forms.CheckBox chkGroups;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.CheckBox chkShortNames;
			#region Components
		private System.ComponentModel.IContainer components = null;
			#endregion Components

		#endregion Designer variables

		/// <summary>
		/// Set by ShowCategoryDefinition before the dialog is shown; the Load handler dereferences
		/// it without a null check.
		/// </summary>
		private CategorizedContextManager m_Manager = null;
		private ListViewSorter m_ColumnSorter = null;

		#region Constructor + Destructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public EfmCategorizedContext()
		{
			#region Windows Forms Designer support
			InitializeComponent();
			#endregion Windows Forms Designer support

			// The column-click handler reads this sorter back as a ListViewSorter to flip its
			// column and order.
			lvAllAttributes.ListViewItemSorter = new ListViewColumnSorter();			
		}

		/// <summary>
		/// Uvolnuje prostredky alokovane aplikaci.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer's component container; the base call
			// runs in both cases.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion Constructor

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EfmCategorizedContext));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.edResidualLattice = new System.Windows.Forms.TextBox();
			this.btnVybratRL = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkShortNames = new System.Windows.Forms.CheckBox();
			this.chkGroups = new System.Windows.Forms.CheckBox();
			this.chkRemoveAtr = new System.Windows.Forms.CheckBox();
			this.btnMoveDown = new System.Windows.Forms.Button();
			this.btnMoveUp = new System.Windows.Forms.Button();
			this.btnRemoveAttributes = new System.Windows.Forms.Button();
			this.btnAddAtribut = new System.Windows.Forms.Button();
			this.lvAllAttributes = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.lvAttributes = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.lvKategorie = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.edResidualLattice);
			this.groupBox1.Controls.Add(this.btnVybratRL);
			this.groupBox1.Location = new System.Drawing.Point(9, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(696, 44);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Residual lattice";
			// 
			// edResidualLattice
			// 
			this.edResidualLattice.Location = new System.Drawing.Point(9, 16);
			this.edResidualLattice.Name = "edResidualLattice";
			this.edResidualLattice.ReadOnly = true;
			this.edResidualLattice.Size = new System.Drawing.Size(586, 20);
			this.edResidualLattice.TabIndex = 1;
			// 
			// btnVybratRL
			// 
			this.btnVybratRL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnVybratRL.Location = new System.Drawing.Point(614, 14);
			this.btnVybratRL.Name = "btnVybratRL";
			this.btnVybratRL.Size = new System.Drawing.Size(75, 23);
			this.btnVybratRL.TabIndex = 0;
			this.btnVybratRL.Text = "Select";
			this.btnVybratRL.UseVisualStyleBackColor = true;
			this.btnVybratRL.Click += new System.EventHandler(this.btnVybratRL_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chkShortNames);
			this.groupBox2.Controls.Add(this.chkGroups);
			this.groupBox2.Controls.Add(this.chkRemoveAtr);
			this.groupBox2.Controls.Add(this.btnMoveDown);
			this.groupBox2.Controls.Add(this.btnMoveUp);
			this.groupBox2.Controls.Add(this.btnRemoveAttributes);
			this.groupBox2.Controls.Add(this.btnAddAtribut);
			this.groupBox2.Controls.Add(this.lvAllAttributes);
			this.groupBox2.Controls.Add(this.lvAttributes);
			this.groupBox2.Controls.Add(this.lvKategorie);
			this.groupBox2.Location = new System.Drawing.Point(9, 62);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(696, 338);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Category definition";
			// 
			// chkShortNames
			// 
			this.chkShortNames.AutoSize = true;
			this.chkShortNames.Checked = true;
			this.chkShortNames.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShortNames.Location = new System.Drawing.Point(9, 318);
			this.chkShortNames.Name = "chkShortNames";
			this.chkShortNames.Size = new System.Drawing.Size(166, 17);
			this.chkShortNames.TabIndex = 9;
			this.chkShortNames.Text = "Create short names of objects";
			this.chkShortNames.UseVisualStyleBackColor = true;
			// 
			// chkGroups
			// 
			this.chkGroups.AutoSize = true;
			this.chkGroups.Location = new System.Drawing.Point(379, 299);
			this.chkGroups.Name = "chkGroups";
			this.chkGroups.Size = new System.Drawing.Size(60, 17);
			this.chkGroups.TabIndex = 8;
			this.chkGroups.Text = "Groups";
			this.toolTip1.SetToolTip(this.chkGroups, "Show exclusive attributes groups");
			this.chkGroups.UseVisualStyleBackColor = true;
			this.chkGroups.CheckedChanged += new System.EventHandler(this.chkGroups_CheckedChanged);
			// 
			// chkRemoveAtr
			// 
			this.chkRemoveAtr.AutoSize = true;
			this.chkRemoveAtr.Location = new System.Drawing.Point(9, 298);
			this.chkRemoveAtr.Name = "chkRemoveAtr";
			this.chkRemoveAtr.Size = new System.Drawing.Size(173, 17);
			this.chkRemoveAtr.TabIndex = 7;
			this.chkRemoveAtr.Text = "Remove attributes from context";
			this.chkRemoveAtr.UseVisualStyleBackColor = true;
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.Image")));
			this.btnMoveDown.Location = new System.Drawing.Point(248, 294);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(22, 22);
			this.btnMoveDown.TabIndex = 6;
			this.btnMoveDown.UseVisualStyleBackColor = true;
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.Image")));
			this.btnMoveUp.Location = new System.Drawing.Point(218, 294);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(22, 22);
			this.btnMoveUp.TabIndex = 5;
			this.btnMoveUp.UseVisualStyleBackColor = true;
			this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
			// 
			// btnRemoveAttributes
			// 
			this.btnRemoveAttributes.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveAttributes.Image")));
			this.btnRemoveAttributes.Location = new System.Drawing.Point(442, 163);
			this.btnRemoveAttributes.Name = "btnRemoveAttributes";
			this.btnRemoveAttributes.Size = new System.Drawing.Size(22, 22);
			this.btnRemoveAttributes.TabIndex = 4;
			this.btnRemoveAttributes.UseVisualStyleBackColor = true;
			this.btnRemoveAttributes.Click += new System.EventHandler(this.btnRemoveAttributes_Click);
			// 
			// btnAddAtribut
			// 
			this.btnAddAtribut.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAtribut.Image")));
			this.btnAddAtribut.Location = new System.Drawing.Point(442, 133);
			this.btnAddAtribut.Name = "btnAddAtribut";
			this.btnAddAtribut.Size = new System.Drawing.Size(22, 22);
			this.btnAddAtribut.TabIndex = 3;
			this.btnAddAtribut.UseVisualStyleBackColor = true;
			this.btnAddAtribut.Click += new System.EventHandler(this.btnAddAtribut_Click);
			// 
			// lvAllAttributes
			// 
			this.lvAllAttributes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader3});
			this.lvAllAttributes.FullRowSelect = true;
			this.lvAllAttributes.GridLines = true;
			this.lvAllAttributes.HideSelection = false;
			this.lvAllAttributes.Location = new System.Drawing.Point(475, 19);
			this.lvAllAttributes.Name = "lvAllAttributes";
			this.lvAllAttributes.Size = new System.Drawing.Size(214, 298);
			this.lvAllAttributes.TabIndex = 2;
			this.lvAllAttributes.UseCompatibleStateImageBehavior = false;
			this.lvAllAttributes.View = System.Windows.Forms.View.Details;
			this.lvAllAttributes.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvAllAttributes_ColumnClick);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Attribute name";
			this.columnHeader3.Width = 189;
			// 
			// lvAttributes
			// 
			this.lvAttributes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader2});
			this.lvAttributes.FullRowSelect = true;
			this.lvAttributes.GridLines = true;
			this.lvAttributes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvAttributes.HideSelection = false;
			this.lvAttributes.Location = new System.Drawing.Point(218, 20);
			this.lvAttributes.Name = "lvAttributes";
			this.lvAttributes.Size = new System.Drawing.Size(214, 271);
			this.lvAttributes.TabIndex = 1;
			this.lvAttributes.UseCompatibleStateImageBehavior = false;
			this.lvAttributes.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Attribute name";
			this.columnHeader2.Width = 189;
			// 
			// lvKategorie
			// 
			this.lvKategorie.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.lvKategorie.CheckBoxes = true;
			this.lvKategorie.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1});
			this.lvKategorie.FullRowSelect = true;
			this.lvKategorie.GridLines = true;
			this.lvKategorie.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvKategorie.HideSelection = false;
			this.lvKategorie.Location = new System.Drawing.Point(6, 19);
			this.lvKategorie.MultiSelect = false;
			this.lvKategorie.Name = "lvKategorie";
			this.lvKategorie.Size = new System.Drawing.Size(206, 272);
			this.lvKategorie.TabIndex = 0;
			this.lvKategorie.UseCompatibleStateImageBehavior = false;
			this.lvKategorie.View = System.Windows.Forms.View.Details;
			this.lvKategorie.SelectedIndexChanged += new System.EventHandler(this.lvKategorie_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Category name";
			this.columnHeader1.Width = 179;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(630, 406);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(553, 406);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(9, 406);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 4;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(90, 406);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(75, 23);
			this.btnRemove.TabIndex = 5;
			this.btnRemove.Text = "Remove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(171, 406);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 6;
			this.button1.Text = "Preview";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// EfmCategorizedContext
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(717, 436);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EfmCategorizedContext";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Definition of categorized fuzzy context";
			this.Load += new System.EventHandler(this.EfmCategorizedContext_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Opens the dialog only when a manager with a source context exists, otherwise returns
		/// Cancel without showing anything. The dialog edits the manager's category objects
		/// directly, so changes made by add, remove and assign handlers are already in the manager
		/// when this returns.
		/// </summary>
		public static DialogResult ShowCategoryDefinition(Form owner, ref CategorizedContextManager manager)
		{
			if(manager==null)
				return DialogResult.Cancel;
			if(manager.SourceContext==null)
				return DialogResult.Cancel;

			// The using block disposes the form once ShowDialog returns, after its result has been
			// read.
			using(EfmCategorizedContext frm = new EfmCategorizedContext())
			{
				frm.m_Manager = manager;
				return frm.ShowDialog(owner);
			}
		}

		#region Events
		/// <summary>
		/// Fills the dialog in order: lattice text, context attributes, then categories. The top
		/// category is then selected and its attributes and two option check boxes are loaded so
		/// that the lists agree from the start.
		/// </summary>
		private void EfmCategorizedContext_Load(object sender, EventArgs e)
		{
			if(m_Manager.Lattice!=null)
			{
				// Vybrana RL
				ResidualLatticeUpdateText(m_Manager.Lattice);
			}
			if(m_Manager.SourceContext!=null)
			{
				// Atributy v kontextu
				FillContextAttributes();
			}
			// With no categories the list stays empty and the block below is skipped, leaving the
			// attribute list blank.
			if(m_Manager.Kategorie.Count>0)
			{
				// Vypln kategorie
				FillKategorie();
			}
			// povoleni prispusobeni kategorie
			if(lvKategorie.Items.Count>0)
			{
				lvKategorie.TopItem.Selected = true;
				lvKategorie.TopItem.Focused = true;
				CategorizedContextDefs item = lvKategorie.TopItem.Tag as CategorizedContextDefs;
				if(item!=null)
				{
					FillAssignedAttributes(item);
					chkRemoveAtr.Checked = item.RemoveKategoryAttr;
					chkShortNames.Checked = item.UseShortNames;
				}
			}
		}

		/// <summary>
		/// Rebuilds the category list from the manager, keeping each definition in the item Tag so
		/// that handlers can reach it. EndUpdate sits in finally so a failure does not leave the
		/// list frozen.
		/// </summary>
		private void FillKategorie()
		{
			ListViewItem item = null;
			// naplneni kategorii
			lvKategorie.BeginUpdate();
			lvKategorie.Items.Clear();
			try
			{
				foreach (CategorizedContextDefs cdef in m_Manager.Kategorie)
				{
					item = new ListViewItem(cdef.CategoryName);
					item.Checked = cdef.Selected;
					item.Tag = cdef;
					lvKategorie.Items.Add(item);
				}
			}
			finally
			{
				lvKategorie.EndUpdate();
			}
		}


		/// <summary>
		/// Lists every attribute of the source context; the caller checks that SourceContext is not
		/// null.
		/// </summary>
		private void FillContextAttributes()
		{
			ListViewItem item = null;
			// vypln atributem v kontextu
			lvAllAttributes.BeginUpdate();
			lvAllAttributes.Items.Clear();
			try
			{
				foreach (ContextAtribut atr in m_Manager.SourceContext.CAtributes)
				{
					item = new ListViewItem(atr.AtributeName);
					item.Tag = atr;
					lvAllAttributes.Items.Add(item);
				}
			}
			finally
			{
				lvAllAttributes.EndUpdate();
			}
		}


		/// <summary>
		/// Shows the attributes of one category. Group mode is turned on when the category has at
		/// least one attribute group. Groups are then drawn from AttributeGroups, with item Tags
		/// holding the int id and text from the group's dictionary. Otherwise AssignedAttributes is
		/// listed with ContextAtribut Tags.
		/// </summary>
		private void FillAssignedAttributes(CategorizedContextDefs defs)
		{
			chkGroups.Checked = (defs.AttributeGroups.Count>0);
			chkGroups.Enabled = (lvAttributes.Items.Count==0);

			ListViewItem item = null;
			lvAttributes.BeginUpdate();
			lvAttributes.Items.Clear();
			// Groups are cleared as well as items, so groups from a previously shown category do
			// not remain.
			lvAttributes.Groups.Clear();
			try
			{
				if(!chkGroups.Checked)
				{
					foreach (ContextAtribut atr in defs.AssignedAttributes)
					{
						item = new ListViewItem(atr.AtributeName);
						item.Tag = atr;
						lvAttributes.Items.Add(item);
					}
				}
				else
				{
					foreach (CategoryAttributeGroup catgroup in defs.AttributeGroups)
					{
						ListViewGroup gr = new ListViewGroup(catgroup.GroupName);
						gr.Tag = catgroup;
						lvAttributes.Groups.Add(gr);
						foreach(int id in catgroup.Attributes.Keys)
						{
							item = new ListViewItem(catgroup.Attributes[id]);
							item.Tag = id;
							item.Group = gr;
							lvAttributes.Items.Add(item);
						}
					}
				}				
			}
			finally
			{
				lvAttributes.EndUpdate();
			}
			// Recomputed after filling: any shown attribute locks the grouping mode, so it cannot
			// be switched while items exist.
			chkGroups.Enabled = (lvAttributes.Items.Count==0);
		}


		/// <summary>
		/// Follows the focused item rather than the selection, because the add and remove handlers
		/// also work on FocusedItem.
		/// </summary>
		private void lvKategorie_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// vypln atributy patrici k dane kategorii
			if(lvKategorie.FocusedItem!=null)
			{
				if(lvKategorie.FocusedItem.Tag as CategorizedContextDefs !=null )
				{
					FillAssignedAttributes(lvKategorie.FocusedItem.Tag as CategorizedContextDefs);					
					chkRemoveAtr.Checked = (lvKategorie.FocusedItem.Tag as CategorizedContextDefs).RemoveKategoryAttr;
					chkShortNames.Checked = (lvKategorie.FocusedItem.Tag as CategorizedContextDefs).UseShortNames;

				}
			}
		}


		/// <summary>
		/// Assigns the selected context attributes to the focused category after confirmation. In
		/// group mode the user either adds to the group of the focused assigned attribute or names
		/// a new one. New group names must be non-empty and not already used as a header in the
		/// list.
		/// </summary>
		private void btnAddAtribut_Click(object sender, System.EventArgs e)
		{
			chkGroups.Enabled = (lvAttributes.Items.Count == 0);
			if(lvAllAttributes.SelectedItems.Count==0)
				return;
			if(lvKategorie.FocusedItem==null)
			{
				MessageBox.Show(this,"You must select category",this.Text,MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			if(DialogResult.Yes!=MessageBox.Show(this,"Do you want assign attributes to selected category",this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question))
			{
				return;
			}

			// zjisteni zda-li se maji atributy pridat do skupiny
			ListViewGroup focusedGroup = lvAttributes.FocusedItem==null?null:lvAttributes.FocusedItem.Group;
			string resGroupName = string.Empty;
			ListViewGroup lvGroup = null;
			bool newGroup = false;
			if(chkGroups.Checked)
			{
				if(focusedGroup!=null)
				{
					DialogResult res = MessageBox.Show(this,"Do you want add attributes to Attribute group: "+focusedGroup.Header,
															"Add to atttribute group",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					if(res==DialogResult.Yes)
					{
						lvGroup = focusedGroup;
					}
					else
					{
						newGroup = true;
					}
				}					
				else
				{
					newGroup = true;
				}
				if(newGroup)
				{
					// zjistit jmeno skupiny
					DialogResult res = EfmEditTextBox.MsgBoxAskForText(this,"Attribute group name","Create new atttribute group", ref resGroupName);
					if(res!=DialogResult.OK)
						return;
					// IsUnique returns true when the name is already a group header, so this
					// rejects empty and existing names alike.
					if(resGroupName==string.Empty || IsUnique(resGroupName, lvAttributes.Groups))
					{
						DialogResult res2 = MessageBox.Show(this,"Attribute group name must be filled and unique",this.Text,MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					else
					{
						lvGroup = new ListViewGroup(resGroupName);
						lvAttributes.Groups.Add(lvGroup);
					}
				}					
			}

			ContextAtribut ca = null;
			CategorizedContextDefs defs = lvKategorie.FocusedItem.Tag as CategorizedContextDefs;
			CategoryAttributeGroup catAttGroup = null;
			// Only a freshly named group gets a new CategoryAttributeGroup; when the user keeps
			// the focused group, the matching definition group is found by header text.
			if(lvGroup!=null && newGroup)
			{
				catAttGroup = new CategoryAttributeGroup();
				catAttGroup.GroupName = lvGroup.Header;
				// The id is the new object's hash code, so it is not guaranteed to be the same
				// across runs.
				catAttGroup.GroupID = catAttGroup.GetHashCode();
				defs.AttributeGroups.Add(catAttGroup);
			}
			else
			{
				catAttGroup = defs.AttributeGroups.Find(new Predicate<CategoryAttributeGroup>(delegate(CategoryAttributeGroup cig)
				{
					return (cig.GroupName == lvGroup.Header);
				}));
			}
			
			// Saves the two option check boxes into the category at this point, so they are kept
			// even if the user never presses OK.
			defs.RemoveKategoryAttr = chkRemoveAtr.Checked;
			defs.UseShortNames = chkShortNames.Checked;
			lvAttributes.BeginUpdate();
			try
			{
				ListViewItem item = null;
				
				foreach(ListViewItem itemAtr in lvAllAttributes.SelectedItems)
				{
					ca = itemAtr.Tag as ContextAtribut;
					if(defs==null)
						continue;
					// Attributes already in the category, matched by AID, are skipped, so
					// selecting one twice adds it once.
					if(defs.AssignedAttributes.Exists(new Predicate<ContextAtribut>(delegate(ContextAtribut cna)
					{
						return (cna.AID == ca.AID);
					})))
						continue;
					defs.AddAttribute(ca);
					if(chkGroups.Checked && lvGroup!=null) // vlozeni polozek do groupy
					{
						item = new ListViewItem(ca.AtributeName);
						item.Group = lvGroup;
						item.Tag = ca;
						lvAttributes.Items.Add(item);						
						// Group membership is keyed by the attribute id cast to int, the same key
						// FillAssignedAttributes later puts into item Tags.
						catAttGroup.Attributes.Add((int)ca.AID, ca.AtributeName);
					}
					
				}
				// In flat mode the list is simply redrawn from the definition instead of being
				// updated item by item.
				if(!chkGroups.Checked)
				{
					if(defs!=null)
						FillAssignedAttributes(defs);
				}
			}
			finally
			{
				lvAttributes.EndUpdate();
			}
			chkGroups.Enabled = (lvAttributes.Items.Count==0);
		}


		/// <summary>
		/// Returns true when some group header equals text exactly, case included; an empty
		/// collection gives false.
		/// </summary>
		private bool IsUnique(string text, ListViewGroupCollection listViewGroupCollection)
		{
			foreach (ListViewGroup lvg in listViewGroupCollection)
			{
				if(text==lvg.Header)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Removes the selected assigned attributes from the focused category and from every one of
		/// its attribute groups. Grouped items carry an int Tag instead of a ContextAtribut, so the
		/// id is read from the Tag and the attribute is removed by id.
		/// </summary>
		private void btnRemoveAttributes_Click(object sender, System.EventArgs e)
		{
			chkGroups.Enabled = (lvAttributes.Items.Count==0);
			if(lvAttributes.SelectedItems.Count==0)
				return;
			if(lvKategorie.FocusedItem==null)
			{
				MessageBox.Show(this,"You must select category",this.Text,MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			if(DialogResult.Yes!=MessageBox.Show(this,"Do you want remove attributes from selected category",this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question))
			{
				return;
			}
			ContextAtribut ca = null;
			CategorizedContextDefs defs = lvKategorie.FocusedItem.Tag as CategorizedContextDefs;
			defs.RemoveKategoryAttr = chkRemoveAtr.Checked;
			defs.UseShortNames = chkShortNames.Checked;
			foreach(ListViewItem item in lvAttributes.SelectedItems)
			{
				ca = item.Tag as ContextAtribut;
				if(defs!=null && ca!=null)
					defs.RemoveAttribute(ca);	
				if(defs!=null && defs.AttributeGroups.Count>0)
				{
					// Example: a grouped item with Tag 7 gives ca null and aid 7, so id 7 is
					// dropped from each group and then from the category through
					// RemoveAttributeByID.
					int aid = -1;
					if(ca!=null)
						aid = (int)ca.AID;
					else
						aid = (int)item.Tag;
					foreach (CategoryAttributeGroup cg in defs.AttributeGroups)
					{
						cg.Attributes.Remove(aid);
					}
					if(ca==null)
					{
						defs.RemoveAttributeByID(aid);
					}
				}
			}
			// Remove empty groups
			for(int j=lvAttributes.Groups.Count-1;j>-1;j--)
			{
				if(lvAttributes.Groups[j].Items.Count==0)
					lvAttributes.Groups.Remove( lvAttributes.Groups[j] );
			}
			// Groups left with no attributes are dropped from the definition too, so the next
			// FillAssignedAttributes does not draw empty headers.
			for (int j= defs.AttributeGroups.Count - 1; j > -1; j--)
			{
				if(defs.AttributeGroups[j].Attributes.Count==0)
					defs.AttributeGroups.Remove(defs.AttributeGroups[j]);
			}
			if(defs!=null)
				FillAssignedAttributes(defs);

			
		}

		/// <summary>
		/// Adds a category named by the user, bound to the manager's current lattice, then rebuilds
		/// the list. It focuses the new row and clears the attribute list because a new category
		/// has no attributes.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			DialogResult res = MessageBox.Show(this,"Do you want add category",this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			if(res==DialogResult.Yes)
			{
				string name = string.Empty;
				res = EfmEditTextBox.MsgBoxAskForText(this,"Category name","New category", ref name);
				if(res==DialogResult.OK)
				{
					CategorizedContextDefs newDefs = new CategorizedContextDefs(m_Manager.Lattice, name);
					m_Manager.Kategorie.Add(newDefs);
					FillKategorie();
					ListViewItem item = FindCategoryInLvKategorie(newDefs);
					item.Selected = true;
					item.Focused = true;
					lvAttributes.Items.Clear();
				}
			}
		}


		/// <summary>
		/// Matches by Equals on the Tag definition; returns null when no row holds it.
		/// </summary>
		private ListViewItem FindCategoryInLvKategorie(CategorizedContextDefs cdef)
		{
			foreach (ListViewItem item in lvKategorie.Items)
			{
				if((item.Tag as CategorizedContextDefs).Equals(cdef))
					return item;
			}
			return null;
		}

		/// <summary>
		/// Removes the focused category from the manager and the list, then refocuses the top row
		/// and shows its attributes, or clears the attribute list when none remain.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			if(lvKategorie.FocusedItem==null)
				return;
			DialogResult res = MessageBox.Show(this,"Do you want remove selected category",this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			if(res==DialogResult.Yes)
			{
				CategorizedContextDefs defs = lvKategorie.FocusedItem.Tag as CategorizedContextDefs;
				if(defs!=null)
					m_Manager.Kategorie.Remove(defs);
				lvKategorie.Items.Remove(lvKategorie.FocusedItem);
				FillKategorie();
				if(lvKategorie.Items.Count>0)
				{
					lvKategorie.TopItem.Selected = true;
					lvKategorie.TopItem.Focused = true;
					defs = lvKategorie.TopItem.Tag as CategorizedContextDefs;
					if(defs!=null)
					{
						FillAssignedAttributes(defs);
					}
				}
				else
				{
					lvAttributes.Items.Clear();
				}
			}
		}


		/// <summary>
		/// The lattice editor works on a clone, so cancelling it leaves the manager's lattice
		/// untouched; only OK replaces it.
		/// </summary>
		private void btnVybratRL_Click(object sender, System.EventArgs e)
		{
			// zmena residual lattice
			ResidualLattice rl = m_Manager.Lattice==null?null:m_Manager.Lattice.Clone();
			DialogResult res = LANRERIA.ResidualLatticeEditor.Forms.EfmResidualEditor.ShowResidualEditorDetail(this,ref rl);
			if(res==DialogResult.OK)
			{
				m_Manager.Lattice = rl;
				ResidualLatticeUpdateText(rl);
			}
		}


		/// <summary>
		/// A null lattice clears the text box; otherwise it shows the name, truth value count and
		/// operation type.
		/// </summary>
		private void ResidualLatticeUpdateText(LANRERIA.ResidualLatticeNS.ResidualLattice rlattice)
		{
			if(rlattice==null)
			{
				edResidualLattice.Clear();
			}
			else
			{
				edResidualLattice.Text = string.Format("Residual lattice {0}, truth values count {1}, operations {2}",
								rlattice.Name, rlattice.AssignedTruthValues.ValuesCount, rlattice.OperationType.ToString());
			}
		}


		/// <summary>
		/// Validates and commits the dialog. It accepts at most one checked category and requires a
		/// lattice. In group mode it rebuilds the selected category's groups from the visible list,
		/// then writes check state and lattice into every category. Setting DialogResult closes the
		/// modal form; the early returns keep it open.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// ulozeni promenych
			if(lvKategorie.SelectedItems.Count>0)
			{
				(lvKategorie.SelectedItems[0].Tag as CategorizedContextDefs).RemoveKategoryAttr = chkRemoveAtr.Checked;
				(lvKategorie.SelectedItems[0].Tag as CategorizedContextDefs).UseShortNames = chkShortNames.Checked;
			}
			// Zero checked categories is allowed; two or more are refused.
			if(lvKategorie.CheckedItems.Count>1)
			{
				MessageBox.Show(this, "You select more than one category.\nPlease select just only one or none category",
					this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			if(m_Manager.Lattice==null)
			{
				MessageBox.Show(this, "You must assign residual lattice to selected category", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			
			// ulozeni atributu groupy do vybrane kategorie
			if(chkGroups.Checked && lvKategorie.SelectedItems.Count>0)
			{
				CategorizedContextDefs defs = lvKategorie.SelectedItems[0].Tag as CategorizedContextDefs;
				// The definition's groups are replaced by what the list shows, so the list is the
				// source of truth for grouping when OK is pressed.
				defs.AttributeGroups.Clear();
				// Vytvoreni skupin z attributu
				foreach (ListViewGroup gr in lvAttributes.Groups)
				{
					CategoryAttributeGroup cg = new CategoryAttributeGroup();
					cg.GroupName = gr.Header;
					// As in btnAddAtribut_Click, the group id is a hash code, here the list
					// group's.
					cg.GroupID = gr.GetHashCode();
					foreach (ListViewItem item in gr.Items)
					{
						if(item.Tag is ContextAtribut)
						{
							cg.Attributes.Add((int)(item.Tag as ContextAtribut).AID, (item.Tag as ContextAtribut).AtributeName);
						}
						else
						{ // pokud nemame k dispozici puvodni atribut pak chceme aby se nam atribut aspon zachoval
							// Items loaded in group mode carry only an int id, so the id and
							// visible text are stored to keep the attribute in its group.
							cg.Attributes.Add((int)item.Tag, item.Text);
						}
					}	
					defs.AttributeGroups.Add(cg);
				}
			}

			// ulozeni Residual lattice do vybranych tridicich definic
			foreach (ListViewItem lvItem in lvKategorie.Items)
			{
				// nastaveni selektovanych kategorii
				(lvItem.Tag as CategorizedContextDefs).Selected = lvItem.Checked;
				(lvItem.Tag as CategorizedContextDefs).Lattice = m_Manager.Lattice;
			}
			// Ok vyber
			DialogResult = DialogResult.OK;
		}
		#endregion Events

		private void button1_Click(object sender, System.EventArgs e)
		{
			ShowCategorizedContext();
		}

		/// <summary>
		/// Builds and shows a preview of the focused category. It needs a focused category, a
		/// lattice on that category and at least one assigned attribute. The project's shared data
		/// map is cleared before being passed to the category manager, which returns the table that
		/// is displayed.
		/// </summary>
		private void ShowCategorizedContext()
		{
			if(lvKategorie.FocusedItem==null)
			{
				MessageBox.Show(this,
					"You must select category before show categorized context",
					this.Text,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return;
			}
			CategorizedContextDefs defs = lvKategorie.FocusedItem.Tag as CategorizedContextDefs;
			// The option check boxes are saved into the definition first so that the preview uses
			// the current settings.
			defs.RemoveKategoryAttr = chkRemoveAtr.Checked;
			defs.UseShortNames = chkShortNames.Checked;

			if(defs.Lattice==null)
			{
				MessageBox.Show(this,
					"You must assign residual lattice to selected category before show categorized context",
					this.Text,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return;
			}
			if(defs.AssignedAttributes.Count==0)
			{
				MessageBox.Show(this,
					"You must assign attributes to selected category before show categorized context",
					this.Text,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return;
			}

			// ziskani dat pro kategorizovane objekty
			BussinesManager.Instance().CurrentProject.CategorizedContextDataMap.Clear();
			DataTable map = BussinesManager.Instance().CurrentProject.CategorizedContextDataMap;
			DataTable dataForKategory = BussinesManager.Instance().CurrentProject.CategoryManager.GetCategorizedContextDataTable(defs, map);
			EfmProjectData.ExecuteShowDataK(this,
				dataForKategory,
				defs,
				"Selected categorized fuzzy context", 
				this.Text, 
				m_Manager.AllObjectsCount(defs.CategoryName));
		}

		private void btnMoveUp_Click(object sender, System.EventArgs e)
		{
			MoveValue(true);
		}

		/// <summary>
		/// Moves the single selected assigned attribute one row up or down and then rewrites the
		/// category's AssignedAttributes in the new order. Example: with 5 rows and row 3 selected,
		/// up moves it to row 2 and down to row 4. Row 0 cannot go up and row 4 cannot go down, so
		/// nothing changes.
		/// </summary>
		private void MoveValue(bool up)
		{
			if(lvAttributes.FocusedItem==null || lvAttributes.SelectedIndices.Count==0)
				return;
			if(lvAttributes.Items.Count<=0) // nema cenu nic presouvat
				return;
			if(lvAttributes.SelectedItems.Count>1)
			{
				MessageBox.Show(this,"You must select just one attribute row to move",this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}			
			// Only a single selected row reaches this point.
			int index = lvAttributes.SelectedIndices[0];
			ListViewItem item = lvAttributes.Items[index];
			ListViewGroup group =  item.Group;
			if(up)
			{
				if(lvAttributes.SelectedIndices[0]>0)
				{
					lvAttributes.Items.RemoveAt(index);
					lvAttributes.Items.Insert(--index,item);
					// The saved group is assigned again after the item is re-inserted, so it stays
					// in its original group.
					item.Group = group;
				}
			}
			else
			{
				if(lvAttributes.SelectedIndices[0]>=0 && lvAttributes.SelectedIndices[0]<lvAttributes.Items.Count-1)
				{
					lvAttributes.Items.RemoveAt(index);
					lvAttributes.Items.Insert(++index,item);
					item.Group = group;
				}
			}
			
			chkGroups.Enabled = (lvAttributes.Items.Count==0);
			// The visible order becomes the category's attribute order; the move buttons are
			// disabled in group mode, where Tags are ints.
			UpdateCurrentState();
		}


		/// <summary>
		/// Replaces the focused category's AssignedAttributes with the list items in display order,
		/// using each item's Tag cast to ContextAtribut.
		/// </summary>
		private void UpdateCurrentState()
		{
			if(lvKategorie.FocusedItem!=null)
			{
				CategorizedContextDefs defs = lvKategorie.FocusedItem.Tag as CategorizedContextDefs;
				defs.AssignedAttributes.Clear();
				foreach(ListViewItem item in lvAttributes.Items)
				{
					defs.AssignedAttributes.Add( item.Tag as ContextAtribut );
				}
			}
		}

		private void btnMoveDown_Click(object sender, System.EventArgs e)
		{
			MoveValue(false);
		}

		/// <summary>
		/// Clicking the sorted column again toggles ascending and descending order; clicking
		/// another column sorts it ascending.
		/// </summary>
		private void lvAllAttributes_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{					
			m_ColumnSorter = lvAllAttributes.ListViewItemSorter as ListViewSorter;
			if(e.Column==m_ColumnSorter.SortColumn)
			{
				if(m_ColumnSorter.Order==SortOrder.Ascending)
				{					
					m_ColumnSorter.Order=SortOrder.Descending;
				}
				else
				{					
					m_ColumnSorter.Order=SortOrder.Ascending;
				}
			}
			else
			{
				m_ColumnSorter.SortColumn=e.Column;				
				m_ColumnSorter.Order=SortOrder.Ascending;
			}
			lvAllAttributes.Sort();
		}

		/// <summary>
		/// Reordering is offered only in flat mode, since MoveValue and UpdateCurrentState rely on
		/// ContextAtribut Tags.
		/// </summary>
		private void chkGroups_CheckedChanged(object sender, System.EventArgs e)
		{
			btnMoveDown.Enabled = !chkGroups.Checked;
			btnMoveUp.Enabled = !chkGroups.Checked;
		}
	}
}
