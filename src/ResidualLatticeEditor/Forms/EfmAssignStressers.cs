/*
 * A modal dialog that lets the user choose which of a residual lattice's stressers serves as the
 * objects stresser and which as the attributes stresser. The static AssignStressers method checks
 * the lattice, seeds the form with the caller's current pair and the lattice's stresser list,
 * shows the dialog, and writes the pair back through its ref parameters only on OK. On load the
 * form maps truth value ids to display strings, lists every stresser, and shows each stresser's
 * mappings as rows of those strings. The assign and clear buttons change m_StresserX or
 * m_StresserY after a yes/no prompt and then redraw both assigned panels through
 * UpdateSelectedStressers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ResidualLatticeEditor.Forms
{
    public class EfmAssignStressers : Form
    {
        private System.Windows.Forms.ListView lvStressers;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ListView lvMapping;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.TextBox edStresserObject;
        private System.Windows.Forms.TextBox edStresserAttributes;
        private System.Windows.Forms.Button btnAssignObjects;
        private System.Windows.Forms.Button btnAssignAtributes;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnStrEmptyObjects;
        private System.Windows.Forms.Button btnEmptyStrAttributes;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView lvMapObject;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ListView lvMapAttributes;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;

        /// <summary>
        /// The lattice's truth values, set before the dialog is shown; Load reads them to build
        /// m_TValuesString.
        /// </summary>
        private List<LANRERIA.TruthValues.TruthValue>                m_lstTruthValues    = null;
        /// <summary>
        /// Working choices for the objects (X) and attributes (Y) stressers, where null means none
        /// is assigned; they start as the caller's values and reach the caller only when the dialog
        /// ends with OK.
        /// </summary>
        private LANRERIA.ResidualLatticeNS.Operations.Stresser       m_StresserX         = null;
        private LANRERIA.ResidualLatticeNS.Operations.Stresser       m_StresserY         = null;
        /// <summary>
        /// Built in Load; maps TruthValueOID to ValueString so mapping rows can show readable
        /// values instead of ids.
        /// </summary>
        private Dictionary<long, string>                        m_TValuesString     = null;
        private List<LANRERIA.ResidualLatticeNS.Operations.Stresser> m_Stressers         = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>Costruktor</summary>
        /// <returns>None</returns>
        public EfmAssignStressers()
        {
            InitializeComponent();
        }

        /// <summary>Funkce ktery mi zpristupni do dailogu pro zobrazeni Stresseru z RL</summary>
        /// <returns>None</returns>
        public static DialogResult AssignStressers(Form owner, LANRERIA.ResidualLatticeNS.ResidualLattice residualLattice, ref LANRERIA.ResidualLatticeNS.Operations.Stresser stresserObjekty, ref LANRERIA.ResidualLatticeNS.Operations.Stresser stresserAtributy)
        {
            // Preconditions: with no assigned truth values, zero values or zero stressers, the
            // method returns Cancel without showing the form and leaves both ref arguments
            // untouched.
            if (residualLattice.AssignedTruthValues == null)
                return DialogResult.Cancel;

            if (residualLattice.AssignedTruthValues.ValuesCount <= 0)
                return DialogResult.Cancel;

            if (residualLattice.Stressers.Count <= 0)
                return DialogResult.Cancel;

            // The using block disposes the form, because a form shown with ShowDialog is hidden on
            // close rather than disposed.
            using (EfmAssignStressers frmAssignStressers = new EfmAssignStressers())
            {
                frmAssignStressers.m_lstTruthValues = residualLattice.AssignedTruthValues.TruthValues;
                frmAssignStressers.m_StresserX  = stresserObjekty;
                frmAssignStressers.m_StresserY  = stresserAtributy;
                frmAssignStressers.m_Stressers  = residualLattice.Stressers;

                // Any result other than OK, such as Cancel or closing the window, skips the
                // write-back, so the caller keeps its original stressers.
                var res = frmAssignStressers.ShowDialog(owner);
                if (res == DialogResult.OK)
                {
                    // naplnenej stresseru
                    stresserObjekty = frmAssignStressers.m_StresserX;
                    stresserAtributy = frmAssignStressers.m_StresserY;
                }

                return res;
            }
        }

        private void EfmAssignStressers_Load(object sender, EventArgs e)
        {
            // Load runs after AssignStressers has set the fields. Dictionary.Add throws on a
            // duplicate TruthValueOID, so each truth value id must be unique.
            m_TValuesString = new Dictionary<long, string>();

            foreach (LANRERIA.TruthValues.TruthValue tValue in m_lstTruthValues)
                m_TValuesString.Add(tValue.TruthValueOID, tValue.ValueString);

            ListViewItem item = null;

            foreach (LANRERIA.ResidualLatticeNS.Operations.Stresser ob in m_Stressers)
            {
                item = new ListViewItem(GetNameStresser(ob));
                // The Tag keeps the stresser object, so the selection and assign handlers can read
                // it back from the list item.
                item.Tag = ob;

                lvStressers.Items.Add(item);
            }

            UpdateSelectedStressers();

            // TopItem is the first visible row; its mappings fill lvMapping even though no row is
            // selected yet.
            item = lvStressers.TopItem;
            if (item != null)
                FillListViewByValues(lvMapping, item.Tag as LANRERIA.ResidualLatticeNS.Operations.Stresser);

            lvStressers.Focus();
        }

        /// <summary>
        /// Returns the name plus a kind suffix: Stresser_I gives " - Identity", Stresser_G gives "
        /// - Globalization", and any other kind gives " - User defined". For example, a Stresser_G
        /// named "S1" shows as "S1 - Globalization". A null stresser gives an empty string.
        /// </summary>
        private string GetNameStresser(LANRERIA.ResidualLatticeNS.Operations.Stresser streser)
        {
            string str = string.Empty;

            if (streser == null)
                return str;

            if (streser.Which == LANRERIA.ResidualLatticeNS.Operations.StresserTypeEnum.Stresser_I)
                str = " - Identity";
            else
            {
                if (streser.Which == LANRERIA.ResidualLatticeNS.Operations.StresserTypeEnum.Stresser_G)
                    str = " - Globalization";
                else
                    str = " - User defined";
            }

            return string.Format("{0}{1}", streser.Name, str);
        }

        /// <summary>
        /// Rebuilds lstView with one row per mapping, holding the from and to truth value strings.
        /// A null stresser leaves the list empty. Every FromDegreeId and ToDegreeId must be a key
        /// of m_TValuesString, or the indexer throws KeyNotFoundException.
        /// </summary>
        private void FillListViewByValues(ListView lstView, LANRERIA.ResidualLatticeNS.Operations.Stresser streser)
        {
            // BeginUpdate suppresses redraws while rows are replaced. EndUpdate in the finally
            // block resumes drawing even after the early return or an exception.
            lstView.BeginUpdate();
            lstView.Items.Clear();
            try
            {
                if (streser == null)
                {
                    lstView.Items.Clear();
                    return;
                }

                ListViewItem item = null;

                foreach (LANRERIA.ResidualLatticeNS.Operations.Maping m in streser.Mappings)
                {
                    item = new ListViewItem(new string[] { m_TValuesString[m.FromDegreeId], m_TValuesString[m.ToDegreeId] });
                    lstView.Items.Add(item);
                }
            }
            finally
            {
                lstView.EndUpdate();
            }
        }

        /// <summary>
        /// Brings both group boxes in line with m_StresserX and m_StresserY. In the null branches
        /// the text is cleared, and passing null to FillListViewByValues empties the mapping list.
        /// </summary>
        private void UpdateSelectedStressers()
        {
            if (m_StresserX != null)
            {
                edStresserObject.Text = GetNameStresser(m_StresserX);
                FillListViewByValues(lvMapObject, m_StresserX);
            }
            else
            {
                edStresserObject.Clear();
                FillListViewByValues(lvMapObject, m_StresserX);
            }

            if (m_StresserY != null)
            {
                edStresserAttributes.Text = GetNameStresser(m_StresserY);
                FillListViewByValues(lvMapAttributes, m_StresserY);
            }
            else
            {
                edStresserAttributes.Clear();
                FillListViewByValues(lvMapAttributes, m_StresserY);
            }
        }

        private void lvStressers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses FocusedItem rather than the selection collection. If a Tag is not a Stresser,
            // the as cast yields null and lvMapping is emptied.
            if ((lvStressers.FocusedItem != null) && (lvStressers.FocusedItem.Tag != null))
                FillListViewByValues(lvMapping, lvStressers.FocusedItem.Tag as LANRERIA.ResidualLatticeNS.Operations.Stresser);
        }
        
        private void btnStrEmptyObjects_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(this, "Do you want clear objects stresser", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // Only the working field is cleared; the lattice's stresser list is unchanged, and
                // the caller sees the change only after OK.
                m_StresserX = null;
                UpdateSelectedStressers();
            }
        }

        private void btnEmptyStrAttributes_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(this, "Do you want clear attributes stresser", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                m_StresserY = null;
                UpdateSelectedStressers();
            }
        }

        private void btnAssignObjects_Click(object sender, EventArgs e)
        {
            // Requires a focused stresser in lvStressers. Nothing stops the same stresser from
            // being assigned to both roles.
            if (lvStressers.FocusedItem != null)
                if (DialogResult.Yes == MessageBox.Show(this, "Do you want assign selected objects stresser to the project", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    m_StresserX = lvStressers.FocusedItem.Tag as LANRERIA.ResidualLatticeNS.Operations.Stresser;
                    UpdateSelectedStressers();
                }
        }

        private void btnAssignAtributes_Click(object sender, EventArgs e)
        {
            if (lvStressers.FocusedItem != null)
                if (DialogResult.Yes == MessageBox.Show(this, "Do you want assign selected attributes stresser to the project", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    m_StresserY = lvStressers.FocusedItem.Tag as LANRERIA.ResidualLatticeNS.Operations.Stresser;
                    UpdateSelectedStressers();
                }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container along with the form's controls.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the stresser list and its mapping view sit in the left panel, and the
        /// two assigned-stresser groups sit in the right. Because btnOk and btnCancel have
        /// DialogResult set, clicking them closes the modal form with that result without any click
        /// handler. The Load handler and the button handlers are wired up here as well.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EfmAssignStressers));
            this.lvStressers = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lvMapping = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lvMapObject = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.btnAssignObjects = new System.Windows.Forms.Button();
            this.edStresserObject = new System.Windows.Forms.TextBox();
            this.btnStrEmptyObjects = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvMapAttributes = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.edStresserAttributes = new System.Windows.Forms.TextBox();
            this.btnEmptyStrAttributes = new System.Windows.Forms.Button();
            this.btnAssignAtributes = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvStressers
            // 
            this.lvStressers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvStressers.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvStressers.FullRowSelect = true;
            this.lvStressers.GridLines = true;
            this.lvStressers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvStressers.HideSelection = false;
            this.lvStressers.Location = new System.Drawing.Point(0, 0);
            this.lvStressers.MultiSelect = false;
            this.lvStressers.Name = "lvStressers";
            this.lvStressers.Size = new System.Drawing.Size(256, 242);
            this.lvStressers.TabIndex = 1;
            this.lvStressers.UseCompatibleStateImageBehavior = false;
            this.lvStressers.View = System.Windows.Forms.View.Details;
            this.lvStressers.SelectedIndexChanged += new System.EventHandler(this.lvStressers_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "List stressers residual lattice";
            this.columnHeader1.Width = 251;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lvMapping);
            this.splitContainer1.Panel1.Controls.Add(this.splitter1);
            this.splitContainer1.Panel1.Controls.Add(this.lvStressers);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.btnOk);
            this.splitContainer1.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer1.Size = new System.Drawing.Size(598, 447);
            this.splitContainer1.SplitterDistance = 256;
            this.splitContainer1.TabIndex = 2;
            // 
            // lvMapping
            // 
            this.lvMapping.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
            this.lvMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMapping.FullRowSelect = true;
            this.lvMapping.GridLines = true;
            this.lvMapping.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvMapping.Location = new System.Drawing.Point(0, 248);
            this.lvMapping.MultiSelect = false;
            this.lvMapping.Name = "lvMapping";
            this.lvMapping.Size = new System.Drawing.Size(256, 199);
            this.lvMapping.TabIndex = 4;
            this.lvMapping.UseCompatibleStateImageBehavior = false;
            this.lvMapping.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Truh value from";
            this.columnHeader2.Width = 103;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Truth value to";
            this.columnHeader3.Width = 122;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 242);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(256, 6);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lvMapObject);
            this.groupBox2.Controls.Add(this.btnAssignObjects);
            this.groupBox2.Controls.Add(this.edStresserObject);
            this.groupBox2.Controls.Add(this.btnStrEmptyObjects);
            this.groupBox2.Location = new System.Drawing.Point(14, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(312, 192);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Assigned object stresser";
            // 
            // lvMapObject
            // 
            this.lvMapObject.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5});
            this.lvMapObject.FullRowSelect = true;
            this.lvMapObject.GridLines = true;
            this.lvMapObject.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvMapObject.Location = new System.Drawing.Point(36, 49);
            this.lvMapObject.Name = "lvMapObject";
            this.lvMapObject.Size = new System.Drawing.Size(269, 138);
            this.lvMapObject.TabIndex = 10;
            this.lvMapObject.UseCompatibleStateImageBehavior = false;
            this.lvMapObject.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Truth value from";
            this.columnHeader4.Width = 110;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Truth value to";
            this.columnHeader5.Width = 129;
            // 
            // btnAssignObjects
            // 
            this.btnAssignObjects.Image = ((System.Drawing.Image)(resources.GetObject("btnAssignObjects.Image")));
            this.btnAssignObjects.Location = new System.Drawing.Point(6, 19);
            this.btnAssignObjects.Name = "btnAssignObjects";
            this.btnAssignObjects.Size = new System.Drawing.Size(24, 24);
            this.btnAssignObjects.TabIndex = 1;
            this.btnAssignObjects.UseVisualStyleBackColor = true;
            this.btnAssignObjects.Click += new System.EventHandler(this.btnAssignObjects_Click);
            // 
            // edStresserObject
            // 
            this.edStresserObject.BackColor = System.Drawing.SystemColors.Window;
            this.edStresserObject.Location = new System.Drawing.Point(36, 22);
            this.edStresserObject.Name = "edStresserObject";
            this.edStresserObject.ReadOnly = true;
            this.edStresserObject.Size = new System.Drawing.Size(240, 20);
            this.edStresserObject.TabIndex = 5;
            // 
            // btnStrEmptyObjects
            // 
            this.btnStrEmptyObjects.Image = ((System.Drawing.Image)(resources.GetObject("btnStrEmptyObjects.Image")));
            this.btnStrEmptyObjects.Location = new System.Drawing.Point(281, 19);
            this.btnStrEmptyObjects.Name = "btnStrEmptyObjects";
            this.btnStrEmptyObjects.Size = new System.Drawing.Size(24, 24);
            this.btnStrEmptyObjects.TabIndex = 9;
            this.btnStrEmptyObjects.UseVisualStyleBackColor = true;
            this.btnStrEmptyObjects.Click += new System.EventHandler(this.btnStrEmptyObjects_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvMapAttributes);
            this.groupBox1.Controls.Add(this.edStresserAttributes);
            this.groupBox1.Controls.Add(this.btnEmptyStrAttributes);
            this.groupBox1.Controls.Add(this.btnAssignAtributes);
            this.groupBox1.Location = new System.Drawing.Point(14, 216);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(312, 190);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Assigned attributes stresser";
            // 
            // lvMapAttributes
            // 
            this.lvMapAttributes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7});
            this.lvMapAttributes.FullRowSelect = true;
            this.lvMapAttributes.GridLines = true;
            this.lvMapAttributes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvMapAttributes.Location = new System.Drawing.Point(37, 46);
            this.lvMapAttributes.MultiSelect = false;
            this.lvMapAttributes.Name = "lvMapAttributes";
            this.lvMapAttributes.Size = new System.Drawing.Size(269, 138);
            this.lvMapAttributes.TabIndex = 11;
            this.lvMapAttributes.UseCompatibleStateImageBehavior = false;
            this.lvMapAttributes.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Truth value from";
            this.columnHeader6.Width = 110;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Truth value to";
            this.columnHeader7.Width = 129;
            // 
            // edStresserAttributes
            // 
            this.edStresserAttributes.BackColor = System.Drawing.SystemColors.Window;
            this.edStresserAttributes.Location = new System.Drawing.Point(36, 18);
            this.edStresserAttributes.Name = "edStresserAttributes";
            this.edStresserAttributes.ReadOnly = true;
            this.edStresserAttributes.Size = new System.Drawing.Size(240, 20);
            this.edStresserAttributes.TabIndex = 4;
            // 
            // btnEmptyStrAttributes
            // 
            this.btnEmptyStrAttributes.Image = ((System.Drawing.Image)(resources.GetObject("btnEmptyStrAttributes.Image")));
            this.btnEmptyStrAttributes.Location = new System.Drawing.Point(281, 16);
            this.btnEmptyStrAttributes.Name = "btnEmptyStrAttributes";
            this.btnEmptyStrAttributes.Size = new System.Drawing.Size(24, 24);
            this.btnEmptyStrAttributes.TabIndex = 8;
            this.btnEmptyStrAttributes.UseVisualStyleBackColor = true;
            this.btnEmptyStrAttributes.Click += new System.EventHandler(this.btnEmptyStrAttributes_Click);
            // 
            // btnAssignAtributes
            // 
            this.btnAssignAtributes.Image = ((System.Drawing.Image)(resources.GetObject("btnAssignAtributes.Image")));
            this.btnAssignAtributes.Location = new System.Drawing.Point(6, 15);
            this.btnAssignAtributes.Name = "btnAssignAtributes";
            this.btnAssignAtributes.Size = new System.Drawing.Size(24, 24);
            this.btnAssignAtributes.TabIndex = 0;
            this.btnAssignAtributes.UseVisualStyleBackColor = true;
            this.btnAssignAtributes.Click += new System.EventHandler(this.btnAssignAtributes_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(170, 416);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(251, 416);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // EfmAssignStressers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 447);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EfmAssignStressers";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stressers in project";
            this.Load += new System.EventHandler(this.EfmAssignStressers_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
