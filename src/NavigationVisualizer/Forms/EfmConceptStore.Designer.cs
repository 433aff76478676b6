#pragma warning disable 1591 // Missing XML comment for publicly visible types or member

namespace NavigationVisualizer.Forms
{
    partial class EfmConceptStore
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EfmConceptStore));
            this.sbMain = new System.Windows.Forms.StatusStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lvConcepts = new System.Windows.Forms.ListView();
            this.cmMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmiRemoveConcepts = new System.Windows.Forms.ToolStripMenuItem();
            this.pmmiGotoConcept = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiCompareConcepts = new System.Windows.Forms.ToolStripMenuItem();
            this.DefaultImageList = new System.Windows.Forms.ImageList(this.components);
            this.lblDescription = new System.Windows.Forms.Label();
            this.paVizualizer = new System.Windows.Forms.Panel();
            this.gridViewMain = new System.Windows.Forms.DataGridView();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tbMain = new System.Windows.Forms.ToolStrip();
            this.tbBtnRemoveConcept = new System.Windows.Forms.ToolStripButton();
            this.tbBtnCompare = new System.Windows.Forms.ToolStripButton();
            this.tbbtnTrytoNavigate = new System.Windows.Forms.ToolStripButton();
            this.UserImgList = new System.Windows.Forms.ImageList(this.components);
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.cmMain.SuspendLayout();
            this.paVizualizer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.tbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // sbMain
            // 
            this.sbMain.Location = new System.Drawing.Point(0, 576);
            this.sbMain.Name = "sbMain";
            this.sbMain.Size = new System.Drawing.Size(909, 22);
            this.sbMain.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.paVizualizer);
            this.splitContainer1.Size = new System.Drawing.Size(909, 551);
            this.splitContainer1.SplitterDistance = 327;
            this.splitContainer1.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lvConcepts);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.lblDescription);
            this.splitContainer2.Size = new System.Drawing.Size(327, 551);
            this.splitContainer2.SplitterDistance = 407;
            this.splitContainer2.TabIndex = 0;
            // 
            // lvConcepts
            // 
            this.lvConcepts.ContextMenuStrip = this.cmMain;
            this.lvConcepts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvConcepts.HideSelection = false;
            this.lvConcepts.LargeImageList = this.DefaultImageList;
            this.lvConcepts.Location = new System.Drawing.Point(0, 0);
            this.lvConcepts.Name = "lvConcepts";
            this.lvConcepts.Size = new System.Drawing.Size(327, 407);
            this.lvConcepts.TabIndex = 0;
            this.lvConcepts.UseCompatibleStateImageBehavior = false;
            this.lvConcepts.SelectedIndexChanged += new System.EventHandler(this.lvConcepts_SelectedIndexChanged);
            this.lvConcepts.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvConcepts_ItemSelectionChanged);
            // 
            // cmMain
            // 
            this.cmMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmiRemoveConcepts,
            this.pmmiGotoConcept,
            this.pmiCompareConcepts});
            this.cmMain.Name = "cmMain";
            this.cmMain.Size = new System.Drawing.Size(241, 70);
            // 
            // pmiRemoveConcepts
            // 
            this.pmiRemoveConcepts.Name = "pmiRemoveConcepts";
            this.pmiRemoveConcepts.Size = new System.Drawing.Size(240, 22);
            this.pmiRemoveConcepts.Text = "Remove concept from favorites";
            this.pmiRemoveConcepts.Click += new System.EventHandler(this.pmiRemoveConcepts_Click);
            // 
            // pmmiGotoConcept
            // 
            this.pmmiGotoConcept.Name = "pmmiGotoConcept";
            this.pmmiGotoConcept.Size = new System.Drawing.Size(240, 22);
            this.pmmiGotoConcept.Text = "Goto to selected concept";
            this.pmmiGotoConcept.Click += new System.EventHandler(this.pmmiGotoConcept_Click);
            // 
            // pmiCompareConcepts
            // 
            this.pmiCompareConcepts.Name = "pmiCompareConcepts";
            this.pmiCompareConcepts.Size = new System.Drawing.Size(240, 22);
            this.pmiCompareConcepts.Text = "Compare selected concepts";
            this.pmiCompareConcepts.Click += new System.EventHandler(this.pmiCompareConcepts_Click);
            // 
            // DefaultImageList
            // 
            this.DefaultImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("DefaultImageList.SelectedBivalent"))));
            this.DefaultImageList.Images.Add(((System.Drawing.Image)(resources.GetObject("DefaultImageList.SaveSelectedFuzzy"))));
            this.DefaultImageList.TransparentColor = System.Drawing.Color.Fuchsia;
            this.DefaultImageList.Images.SetKeyName(0, "SelectedBivalent.bmp");
            this.DefaultImageList.Images.SetKeyName(1, "SaveSelectedFuzzy.bmp");
            // 
            // lblDescription
            // 
            this.lblDescription.AutoEllipsis = true;
            this.lblDescription.BackColor = System.Drawing.SystemColors.Info;
            this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescription.Location = new System.Drawing.Point(0, 0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(327, 140);
            this.lblDescription.TabIndex = 0;
            // 
            // paVizualizer
            // 
            this.paVizualizer.BackColor = System.Drawing.Color.White;
            this.paVizualizer.Controls.Add(this.gridViewMain);
            this.paVizualizer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paVizualizer.Location = new System.Drawing.Point(0, 0);
            this.paVizualizer.Name = "paVizualizer";
            this.paVizualizer.Size = new System.Drawing.Size(578, 551);
            this.paVizualizer.TabIndex = 0;
            // 
            // gridViewMain
            // 
            this.gridViewMain.AllowUserToAddRows = false;
            this.gridViewMain.AllowUserToDeleteRows = false;
            this.gridViewMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridViewMain.Location = new System.Drawing.Point(0, 0);
            this.gridViewMain.MultiSelect = false;
            this.gridViewMain.Name = "gridViewMain";
            this.gridViewMain.ReadOnly = true;
            this.gridViewMain.RowHeadersVisible = false;
            this.gridViewMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewMain.Size = new System.Drawing.Size(578, 551);
            this.gridViewMain.TabIndex = 2;
            // 
            // bindingSource
            // 
            this.bindingSource.AllowNew = false;
            // 
            // tbMain
            // 
            this.tbMain.AutoSize = false;
            this.tbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbBtnRemoveConcept,
            this.tbBtnCompare,
            this.tbbtnTrytoNavigate});
            this.tbMain.Location = new System.Drawing.Point(0, 0);
            this.tbMain.Name = "tbMain";
            this.tbMain.Size = new System.Drawing.Size(909, 25);
            this.tbMain.TabIndex = 2;
            // 
            // tbBtnRemoveConcept
            // 
            this.tbBtnRemoveConcept.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBtnRemoveConcept.Image = ((System.Drawing.Image)(resources.GetObject("tbBtnRemoveConcept.Image")));
            this.tbBtnRemoveConcept.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBtnRemoveConcept.Name = "tbBtnRemoveConcept";
            this.tbBtnRemoveConcept.Size = new System.Drawing.Size(23, 22);
            this.tbBtnRemoveConcept.Text = "Remove concept from favorites";
            this.tbBtnRemoveConcept.Click += new System.EventHandler(this.tbBtnRemoveConcept_Click);
            // 
            // tbBtnCompare
            // 
            this.tbBtnCompare.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBtnCompare.Image = ((System.Drawing.Image)(resources.GetObject("tbBtnCompare.Image")));
            this.tbBtnCompare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBtnCompare.Name = "tbBtnCompare";
            this.tbBtnCompare.Size = new System.Drawing.Size(23, 22);
            this.tbBtnCompare.Text = "Compare concepts";
            this.tbBtnCompare.ToolTipText = "Compare selected concepts";
            this.tbBtnCompare.Click += new System.EventHandler(this.tbBtnCompare_Click);
            // 
            // tbbtnTrytoNavigate
            // 
            this.tbbtnTrytoNavigate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbtnTrytoNavigate.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnTrytoNavigate.Image")));
            this.tbbtnTrytoNavigate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnTrytoNavigate.Name = "tbbtnTrytoNavigate";
            this.tbbtnTrytoNavigate.Size = new System.Drawing.Size(23, 22);
            this.tbbtnTrytoNavigate.Text = "Navigate to concept";
            this.tbbtnTrytoNavigate.Click += new System.EventHandler(this.tbbtnTrytoNavigate_Click);
            // 
            // UserImgList
            // 
            this.UserImgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.UserImgList.ImageSize = new System.Drawing.Size(32, 32);
            this.UserImgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // EfmConceptStore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 598);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.sbMain);
            this.Controls.Add(this.tbMain);
            this.DoubleBuffered = true;
            this.Name = "EfmConceptStore";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Favorites of selected concepts";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EfmConceptStore_FormClosed);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.cmMain.ResumeLayout(false);
            this.paVizualizer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.tbMain.ResumeLayout(false);
            this.tbMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip sbMain;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListView lvConcepts;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Panel paVizualizer;
        private System.Windows.Forms.ToolStrip tbMain;
        private System.Windows.Forms.ImageList UserImgList;
        private System.Windows.Forms.ImageList DefaultImageList;
        private System.Windows.Forms.ToolStripButton tbBtnRemoveConcept;
        private System.Windows.Forms.ToolStripButton tbBtnCompare;
        private System.Windows.Forms.ToolTip toolTipMain;

        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.ContextMenuStrip cmMain;
        private System.Windows.Forms.ToolStripMenuItem pmiRemoveConcepts;
        private System.Windows.Forms.ToolStripMenuItem pmiCompareConcepts;
        private System.Windows.Forms.ToolStripButton tbbtnTrytoNavigate;
        private System.Windows.Forms.DataGridView gridViewMain;
        private System.Windows.Forms.ToolStripMenuItem pmmiGotoConcept;
    }
}
#pragma warning restore 1591
