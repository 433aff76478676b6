/*
 * A modal dialog edits the storage folders and file extensions for projects, constraints, scales
 * and residual lattices. Each text box is data-bound to its property on
 * Properties.Settings.Default with OnPropertyChanged, so every edit is written into the settings
 * object at once. The path boxes are read-only and change only through the Path buttons, which
 * share one folder browser. ShowSettings reloads the stored settings and fills any empty path with
 * a folder under the startup directory. It then shows the dialog and, on OK, saves the settings
 * and copies all eight values into SharedParams.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using LANRERIA.CommonClasses;

using LatticeNavigator.Properties;


namespace LatticeNavigator.Forms.Dialogs
{
    public partial class EfmApplicationSettings : Form
    {
        Button btnCancel;
        Button btnOK;
        /// <summary>
        /// Read-only, so the matching folder-browser handler is the only way its text, and through
        /// the binding ProjectPath, changes.
        /// </summary>
        TextBox edProjectPath;
        Label label1;
        Button btnOpenProject;
        Label label2;
        TextBox edProjectExt;
        TextBox edConstrainsExt;
        Label label3;
        Button btnPathConstraints;
        Label label4;
        TextBox edConctrainsPath;
        Button btnPathLists;
        Label label5;
        TextBox edScalesPath;
        TextBox edResidualExt;
        Label label6;
        TextBox edScalesExt;
        Label label7;
        /// <summary>
        /// Shared by all four Path buttons; each handler sets its own Description and starting
        /// folder before showing it.
        /// </summary>
        FolderBrowserDialog folderBrowser;
        Button button1;
        Label label8;
        TextBox edResidualPath;
        private System.ComponentModel.IContainer components = null;

        public EfmApplicationSettings()
        {
            // The bindings read Settings.Default when the controls are created, so the values must
            // be prepared before construction.
            InitializeComponent();
        }

        public static DialogResult ShowSettings(Form owner)
        {
            // Reload drops unsaved in-memory changes, so the dialog starts from the stored values.
            Properties.Settings.Default.Reload();
            // An empty path becomes a subfolder of the startup folder, e.g. startup C:\App gives
            // C:\App\Constrains. It stays in memory only until an OK Save.
            if (Properties.Settings.Default.ConstrainPath == string.Empty)
            {
                Properties.Settings.Default.ConstrainPath = Application.StartupPath + @"\Constrains";
            }
            if (Properties.Settings.Default.ProjectPath == string.Empty)
            {
                Properties.Settings.Default.ProjectPath = Application.StartupPath + @"\Projects";
            }
            if (Properties.Settings.Default.ScalesPath == string.Empty)
            {
                Properties.Settings.Default.ScalesPath = Application.StartupPath + @"\Scales";
            }
            if (Properties.Settings.Default.ResidualPath == string.Empty)
            {
                Properties.Settings.Default.ResidualPath = Application.StartupPath + @"\ResidualLattices";
            }

            // Constructed only after the defaults are filled in, so the bound boxes show them.
            using (EfmApplicationSettings fm = new EfmApplicationSettings())
            {
                DialogResult dr = fm.ShowDialog(owner);
                if (dr == DialogResult.OK)
                {
                    Properties.Settings.Default.Save();
                    // SharedParams changes only on OK and receives the values the bindings already
                    // wrote into Settings.Default.
                    SharedParams.ConstrainsExt = Properties.Settings.Default.ConstrainExt;
                    SharedParams.ConstrainsPath = Properties.Settings.Default.ConstrainPath;
                    SharedParams.ProjectPath = Properties.Settings.Default.ProjectPath;
                    SharedParams.ProjectExt = Properties.Settings.Default.ProjectExt;
                    SharedParams.ResidualPath = Properties.Settings.Default.ResidualPath;
                    SharedParams.ResidualExt = Properties.Settings.Default.ResidualExt;
                    SharedParams.ScalesPath = Properties.Settings.Default.ScalesPath;
                    SharedParams.ScalesExt = Properties.Settings.Default.ScalesExt;
                    Properties.Settings.Default.Save();
                }
                // On Cancel nothing is saved and SharedParams is left unchanged.
                return dr;
            }
        }

        private void btnOpenProject_Click(object sender, EventArgs e)
        {
            folderBrowser.Description = "Select path for projects";
            // The browser opens at the current path. An accepted choice set on Text is pushed into
            // the bound setting immediately.
            folderBrowser.SelectedPath = edProjectPath.Text;
            if (folderBrowser.ShowDialog(this) == DialogResult.OK)
            {
                edProjectPath.Text = folderBrowser.SelectedPath;
            }
        }

        private void btnPathConstraints_Click(object sender, EventArgs e)
        {
            folderBrowser.Description = "Select path for the constrains";
            folderBrowser.SelectedPath = edConctrainsPath.Text;
            if (folderBrowser.ShowDialog(this) == DialogResult.OK)
            {
                edConctrainsPath.Text = folderBrowser.SelectedPath;
            }
        }

        private void btnPathLists_Click(object sender, EventArgs e)
        {
            folderBrowser.Description = "Select path for the scales";
            folderBrowser.SelectedPath = edScalesPath.Text;
            if (folderBrowser.ShowDialog(this) == DialogResult.OK)
            {
                edScalesPath.Text = folderBrowser.SelectedPath;
            }
        }

        /// <summary>
        /// Picks the residual lattices folder into edResidualPath and, through its binding,
        /// ResidualPath.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            folderBrowser.Description = "Select path for the residual lattices";
            folderBrowser.SelectedPath = edResidualPath.Text;
            if (folderBrowser.ShowDialog(this) == DialogResult.OK)
            {
                edResidualPath.Text = folderBrowser.SelectedPath;
            }
        }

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.edProjectPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOpenProject = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.edProjectExt = new System.Windows.Forms.TextBox();
            this.edConstrainsExt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnPathConstraints = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.edConctrainsPath = new System.Windows.Forms.TextBox();
            this.btnPathLists = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.edScalesPath = new System.Windows.Forms.TextBox();
            this.edResidualExt = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.edScalesExt = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.button1 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.edResidualPath = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(370, 291);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(289, 291);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // edProjectPath
            // 
            this.edProjectPath.BackColor = System.Drawing.SystemColors.Window;
            this.edProjectPath.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::LatticeNavigator.Properties.Settings.Default, "ProjectPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edProjectPath.Location = new System.Drawing.Point(24, 29);
            this.edProjectPath.Name = "edProjectPath";
            this.edProjectPath.ReadOnly = true;
            this.edProjectPath.Size = new System.Drawing.Size(338, 20);
            this.edProjectPath.TabIndex = 1;
            this.edProjectPath.Text = global::LatticeNavigator.Properties.Settings.Default.ProjectPath;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Project store path";
            // 
            // btnOpenProject
            // 
            this.btnOpenProject.Location = new System.Drawing.Point(368, 28);
            this.btnOpenProject.Name = "btnOpenProject";
            this.btnOpenProject.Size = new System.Drawing.Size(75, 23);
            this.btnOpenProject.TabIndex = 0;
            this.btnOpenProject.Text = "Path";
            this.btnOpenProject.UseVisualStyleBackColor = true;
            this.btnOpenProject.Click += new System.EventHandler(this.btnOpenProject_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(214, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Project files extension";
            // 
            // edProjectExt
            // 
            this.edProjectExt.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::LatticeNavigator.Properties.Settings.Default, "ProjectExt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edProjectExt.Location = new System.Drawing.Point(329, 52);
            this.edProjectExt.MaxLength = 4;
            this.edProjectExt.Name = "edProjectExt";
            this.edProjectExt.Size = new System.Drawing.Size(33, 20);
            this.edProjectExt.TabIndex = 2;
            this.edProjectExt.Text = global::LatticeNavigator.Properties.Settings.Default.ProjectExt;
            // 
            // edConstrainsExt
            // 
            this.edConstrainsExt.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::LatticeNavigator.Properties.Settings.Default, "ConstrainExt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edConstrainsExt.Location = new System.Drawing.Point(329, 114);
            this.edConstrainsExt.MaxLength = 4;
            this.edConstrainsExt.Name = "edConstrainsExt";
            this.edConstrainsExt.Size = new System.Drawing.Size(33, 20);
            this.edConstrainsExt.TabIndex = 5;
            this.edConstrainsExt.Text = global::LatticeNavigator.Properties.Settings.Default.ConstrainExt;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(198, 117);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(123, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Constraint files extension";
            // 
            // btnPathConstraints
            // 
            this.btnPathConstraints.Location = new System.Drawing.Point(368, 90);
            this.btnPathConstraints.Name = "btnPathConstraints";
            this.btnPathConstraints.Size = new System.Drawing.Size(75, 23);
            this.btnPathConstraints.TabIndex = 3;
            this.btnPathConstraints.Text = "Path";
            this.btnPathConstraints.UseVisualStyleBackColor = true;
            this.btnPathConstraints.Click += new System.EventHandler(this.btnPathConstraints_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Constraints store path";
            // 
            // edConctrainsPath
            // 
            this.edConctrainsPath.BackColor = System.Drawing.SystemColors.Window;
            this.edConctrainsPath.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::LatticeNavigator.Properties.Settings.Default, "ConstrainPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edConctrainsPath.Location = new System.Drawing.Point(24, 91);
            this.edConctrainsPath.Name = "edConctrainsPath";
            this.edConctrainsPath.ReadOnly = true;
            this.edConctrainsPath.Size = new System.Drawing.Size(338, 20);
            this.edConctrainsPath.TabIndex = 4;
            this.edConctrainsPath.Text = global::LatticeNavigator.Properties.Settings.Default.ConstrainPath;
            // 
            // btnPathLists
            // 
            this.btnPathLists.Location = new System.Drawing.Point(368, 152);
            this.btnPathLists.Name = "btnPathLists";
            this.btnPathLists.Size = new System.Drawing.Size(75, 23);
            this.btnPathLists.TabIndex = 6;
            this.btnPathLists.Text = "Path";
            this.btnPathLists.UseVisualStyleBackColor = true;
            this.btnPathLists.Click += new System.EventHandler(this.btnPathLists_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 137);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Scales store path";
            // 
            // edScalesPath
            // 
            this.edScalesPath.BackColor = System.Drawing.SystemColors.Window;
            this.edScalesPath.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::LatticeNavigator.Properties.Settings.Default, "ScalesPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edScalesPath.Location = new System.Drawing.Point(24, 153);
            this.edScalesPath.Name = "edScalesPath";
            this.edScalesPath.ReadOnly = true;
            this.edScalesPath.Size = new System.Drawing.Size(338, 20);
            this.edScalesPath.TabIndex = 7;
            this.edScalesPath.Text = global::LatticeNavigator.Properties.Settings.Default.ScalesPath;
            // 
            // edResidualExt
            // 
            this.edResidualExt.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::LatticeNavigator.Properties.Settings.Default, "ResidualExt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edResidualExt.Location = new System.Drawing.Point(329, 239);
            this.edResidualExt.MaxLength = 4;
            this.edResidualExt.Name = "edResidualExt";
            this.edResidualExt.Size = new System.Drawing.Size(33, 20);
            this.edResidualExt.TabIndex = 11;
            this.edResidualExt.Text = global::LatticeNavigator.Properties.Settings.Default.ResidualExt;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(175, 242);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(148, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Residual lattice files extension";
            // 
            // edScalesExt
            // 
            this.edScalesExt.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::LatticeNavigator.Properties.Settings.Default, "ScalesExt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edScalesExt.Location = new System.Drawing.Point(329, 179);
            this.edScalesExt.MaxLength = 4;
            this.edScalesExt.Name = "edScalesExt";
            this.edScalesExt.Size = new System.Drawing.Size(33, 20);
            this.edScalesExt.TabIndex = 8;
            this.edScalesExt.Text = global::LatticeNavigator.Properties.Settings.Default.ScalesExt;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(214, 185);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(103, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Scale files extension";
            // 
            // folderBrowser
            // 
            this.folderBrowser.Description = "Select the proper forlder";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(370, 212);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 9;
            this.button1.Text = "Path";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(23, 197);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(108, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "Residual lattices path";
            // 
            // edResidualPath
            // 
            this.edResidualPath.BackColor = System.Drawing.SystemColors.Window;
            this.edResidualPath.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::LatticeNavigator.Properties.Settings.Default, "ResidualPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.edResidualPath.Location = new System.Drawing.Point(26, 213);
            this.edResidualPath.Name = "edResidualPath";
            this.edResidualPath.ReadOnly = true;
            this.edResidualPath.Size = new System.Drawing.Size(338, 20);
            this.edResidualPath.TabIndex = 10;
            this.edResidualPath.Text = global::LatticeNavigator.Properties.Settings.Default.ResidualPath;
            // 
            // EfmApplicationSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(457, 322);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.edResidualPath);
            this.Controls.Add(this.edScalesExt);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.edResidualExt);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnPathLists);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.edScalesPath);
            this.Controls.Add(this.edConstrainsExt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnPathConstraints);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.edConctrainsPath);
            this.Controls.Add(this.edProjectExt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOpenProject);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edProjectPath);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EfmApplicationSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Application settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
