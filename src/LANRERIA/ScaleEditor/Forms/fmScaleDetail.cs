/*
 * Read-only modal dialog that shows one scale: its values in a list box and its attributes in a
 * list view. ShowScaleDetail stores the scale in m_Scale before the dialog opens. The Load handler
 * fills both lists from it and selects the first value. Each selection change then clears earlier
 * highlights and marks the attributes related to the chosen value, appending any truth value in
 * brackets.
 */
namespace LANRERIA.ScaleEditor.Forms
{
    using LANRERIA.MVAController.Scale;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class fmScaleDetail : Form
    {
        private IContainer components = null;
        private BindingSource bindingSource;
        private Button btnCancel;
        private ColumnHeader columnHeader1;
        private Label label2;
        private ListBox lstValues;
        /// <summary>
        /// Must be set before the form loads, because the Load handler and UpdateShowAssigment use
        /// it without a null check.
        /// </summary>
        private Scale m_Scale = null;
        private Panel panel1;
        private Panel panel3;
        private SplitContainer splitContainer2;
        private StatusStrip sbBar;
        private ToolStripStatusLabel sbpaText;
        private ListView lvAtributes;

        public fmScaleDetail()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The scale is assigned before ShowDialog so that Load can find it, and the using block
        /// disposes the form once the modal dialog closes.
        /// </summary>
        public static void ShowScaleDetail(Scale skala)
        {
            using (fmScaleDetail detail = new fmScaleDetail())
            {
                detail.m_Scale = skala;
                detail.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void EfmProjectScalings_Load(object sender, EventArgs e)
        {
            this.UpdateShowAssigment();
            // Setting index 0 raises SelectedIndexChanged, so the first value's relations are
            // highlighted on opening. With no values, nothing is selected and no attribute is
            // highlighted.
            if (this.m_Scale.ScaleValues.Count > 0)
            {
                this.lstValues.SelectedIndex = 0;
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.sbBar = new StatusStrip();
            this.sbpaText = new ToolStripStatusLabel();
            this.bindingSource = new BindingSource(this.components);
            this.btnCancel = new Button();
            this.label2 = new Label();
            this.splitContainer2 = new SplitContainer();
            this.lstValues = new ListBox();
            this.lvAtributes = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.sbBar.SuspendLayout();
            ((ISupportInitialize)this.bindingSource).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            base.SuspendLayout();
            this.sbBar.Items.AddRange(new ToolStripItem[] { this.sbpaText });
            this.sbBar.Location = new System.Drawing.Point(0, 0x162);
            this.sbBar.Name = "sbBar";
            this.sbBar.Size = new System.Drawing.Size(0x282, 0x16);
            this.sbBar.TabIndex = 0;
            this.sbBar.Text = "statusStrip1";
            this.sbpaText.BorderSides = ToolStripStatusLabelBorderSides.All;
            this.sbpaText.Name = "sbpaText";
            this.sbpaText.Size = new System.Drawing.Size(0x273, 0x11);
            this.sbpaText.Spring = true;
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(0x228, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.label2.ForeColor = SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x76, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "Assigned mappings";
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0x18);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.lstValues);
            this.splitContainer2.Panel2.Controls.Add(this.lvAtributes);
            this.splitContainer2.Size = new System.Drawing.Size(0x282, 0x124);
            this.splitContainer2.SplitterDistance = 0x131;
            this.splitContainer2.TabIndex = 6;
            this.lstValues.Dock = DockStyle.Fill;
            this.lstValues.FormattingEnabled = true;
            this.lstValues.Location = new System.Drawing.Point(0, 0);
            this.lstValues.Name = "lstValues";
            this.lstValues.Size = new System.Drawing.Size(0x131, 290);
            this.lstValues.TabIndex = 0;
            this.lstValues.SelectedIndexChanged += new EventHandler(this.lstValues_SelectedValueChanged);
            this.lvAtributes.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            this.lvAtributes.Dock = DockStyle.Fill;
            this.lvAtributes.FullRowSelect = true;
            this.lvAtributes.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvAtributes.Location = new System.Drawing.Point(0, 0);
            this.lvAtributes.Name = "lvAtributes";
            this.lvAtributes.Size = new System.Drawing.Size(0x14d, 0x124);
            this.lvAtributes.TabIndex = 1;
            this.lvAtributes.UseCompatibleStateImageBehavior = false;
            this.lvAtributes.View = System.Windows.Forms.View.Details;
            this.columnHeader1.Text = "Atributes";
            this.columnHeader1.Width = 0xd4;
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 0x13c);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0x282, 0x26);
            this.panel1.TabIndex = 4;
            this.panel3.BackColor = Color.Gainsboro;
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(0x282, 0x18);
            this.panel3.TabIndex = 5;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x282, 0x178);
            base.Controls.Add(this.splitContainer2);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel3);
            base.Controls.Add(this.sbBar);
            base.Name = "fmScaleDetail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Scale detail";
            base.Load += new EventHandler(this.EfmProjectScalings_Load);
            this.sbBar.ResumeLayout(false);
            this.sbBar.PerformLayout();
            ((ISupportInitialize)this.bindingSource).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void lstValues_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.lstValues.SelectedItem != null)
            {
                ScaleValue selectedItem = this.lstValues.SelectedItem as ScaleValue;
                this.lvAtributes.BeginUpdate();
                try
                {
                    // Resets each row to its background colour and to the attribute text held in
                    // Tag, so highlights and bracketed truth values from the previous selection do
                    // not pile up.
                    foreach (ListViewItem item in this.lvAtributes.Items)
                    {
                        item.BackColor = SystemColors.Window;
                        item.Text = item.Tag.ToString();
                    }
                    foreach (ScaleRelation relation in selectedItem.ScaleRelations)
                    {
                        foreach (ListViewItem item2 in this.lvAtributes.Items)
                        {
                            // Rows are matched with Equals against the attribute object kept in
                            // Tag. A matching row turns aqua, and its text gains the truth value
                            // in brackets when there is one.
                            if (item2.Tag.Equals(relation.ScaleAtribute))
                            {
                                item2.BackColor = Color.Aqua;
                                if (relation.TruthValue != null)
                                {
                                    item2.Text = item2.Text + " [" + relation.TruthValue.ToString() + "]";
                                }
                            }
                        }
                    }
                }
                finally
                {
                    this.lvAtributes.EndUpdate();
                }
            }
        }

        private void UpdateShowAssigment()
        {
            this.lstValues.BeginUpdate();
            // Both lists are cleared first, so calling this again rebuilds them instead of
            // appending.
            this.lstValues.Items.Clear();
            this.lvAtributes.BeginUpdate();
            this.lvAtributes.Items.Clear();
            try
            {
                foreach (ScaleValue value2 in this.m_Scale.ScaleValues)
                {
                    this.lstValues.Items.Add(value2);
                }
                ListViewItem item = null;
                foreach (ScaleAtribute atribute in this.m_Scale.ScaleAtributes)
                {
                    item = new ListViewItem(atribute.ToString());
                    // Tag keeps the attribute object, which is used for relation matching and for
                    // restoring the row text.
                    item.Tag = atribute;
                    this.lvAtributes.Items.Add(item);
                }
            }
            finally
            {
                this.lvAtributes.EndUpdate();
                this.lstValues.EndUpdate();
            }
        }
    }
}
