/*
 * Lets the user rename export columns for four tables, each given as a Hashtable that maps a
 * column name to its export name. ShowExportParams wraps each table in a list item, loads the
 * first table into the grid and shows the form as a modal dialog. Picking another list item
 * reloads the grid from that table and makes it m_Current. Each edit in the second column is
 * written straight into m_Current, so the caller's hashtables change while editing, whichever
 * button closes the dialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace LatticeNavigator.Forms {
    public class fmSaveSettings : Form {
        /// <summary>
        /// List item pairing a caption with its table; ToString returns the caption because the
        /// ListBox displays each item's ToString.
        /// </summary>
        class Dta {
            public String Text;
            public Hashtable table;
            public override string ToString() {
                return Text;
            }
        }
        private Button btnOK;
        private Button btnCancel;
        private ListBox lbItems;
        private DataGridView dataGridView;
        private Label lblTabulkaExportu;
        private Label lblSloupceExportu;
        private DataGridViewTextBoxColumn colAtribOrig;
        private DataGridViewTextBoxColumn ColNewName;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

            #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lbItems = new ListBox();
            this.dataGridView = new DataGridView();
            this.lblTabulkaExportu = new Label();
            this.lblSloupceExportu = new Label();
            this.colAtribOrig = new DataGridViewTextBoxColumn();
            this.ColNewName = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(319, 283);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(400, 283);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.lbItems.FormattingEnabled = true;
            this.lbItems.Location = new System.Drawing.Point(13, 26);
            this.lbItems.Name = "lbItems";
            this.lbItems.Size = new System.Drawing.Size(220, 251);
            this.lbItems.TabIndex = 3;
            this.lbItems.SelectedIndexChanged += new System.EventHandler(this.lbItems_SelectedIndexChanged);
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.colAtribOrig,
            this.ColNewName});
            this.dataGridView.Location = new System.Drawing.Point(246, 26);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.Size = new System.Drawing.Size(227, 251);
            this.dataGridView.TabIndex = 4;
            this.dataGridView.CellLeave += new DataGridViewCellEventHandler(this.dataGridView_CellLeave);
            this.dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            this.lblTabulkaExportu.AutoSize = true;
            this.lblTabulkaExportu.Location = new System.Drawing.Point(8, 10);
            this.lblTabulkaExportu.Name = "lblTabulkaExportu";
            this.lblTabulkaExportu.Size = new System.Drawing.Size(81, 13);
            this.lblTabulkaExportu.TabIndex = 5;
            this.lblTabulkaExportu.Text = "Table for export";
            this.lblSloupceExportu.AutoSize = true;
            this.lblSloupceExportu.Location = new System.Drawing.Point(247, 9);
            this.lblSloupceExportu.Name = "lblSloupceExportu";
            this.lblSloupceExportu.Size = new System.Drawing.Size(94, 13);
            this.lblSloupceExportu.TabIndex = 6;
            this.lblSloupceExportu.Text = "Columns for export";
            dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.colAtribOrig.DefaultCellStyle = dataGridViewCellStyle;
            this.colAtribOrig.HeaderText = "Column name";
            this.colAtribOrig.Name = "colAtribOrig";
            this.colAtribOrig.ReadOnly = true;
            this.colAtribOrig.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColNewName.HeaderText = "New name";
            this.ColNewName.Name = "ColNewName";
            this.ColNewName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(485, 314);
            this.Controls.Add(this.lblSloupceExportu);
            this.Controls.Add(this.lblTabulkaExportu);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.lbItems);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "fmSaveSettings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Settings names of columns";
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        /// <summary>
        /// Table that grid edits are written to; it must stay the table whose entries the grid
        /// shows, or edits land under the wrong keys.
        /// </summary>
        private Hashtable m_Current = null;
        /// <summary>
        /// True while FillNewValues adds rows: Mono raises CellValueChanged for them, and those
        /// values must not be written into m_Current (a new table's keys, a half-filled row).
        /// </summary>
        private bool m_Filling = false;

        public fmSaveSettings() {
            InitializeComponent();

        }
        static public DialogResult ShowExportParams(Form own,
           Hashtable h_Obj, Hashtable h_Atr, Hashtable h_TV, Hashtable h_Rel) {
            // The form is disposed once the dialog closes, so results exist only in the passed
            // hashtables.
            using (fmSaveSettings frm = new fmSaveSettings()) {
                Dta dta = new Dta();

                dta.table = h_Obj;
                dta.Text = "Table objects";
                frm.lbItems.Items.Add(dta);
                frm.m_Current = h_Obj;

                dta = new Dta();
                dta.table = h_Atr;
                dta.Text = "Table attributes";
                frm.lbItems.Items.Add(dta);

                dta = new Dta();
                dta.table = h_TV;
                dta.Text = "Table truth values";
                frm.lbItems.Items.Add(dta);

                dta = new Dta();
                dta.table = h_Rel;
                dta.Text = "Table relations";
                frm.lbItems.Items.Add(dta);
                // No list item is selected yet, so SelectedIndexChanged has not fired and the
                // first table is loaded by hand.
                frm.FillNewValues(frm.m_Current);
                DialogResult Ok = frm.ShowDialog(own);
                return Ok;
            }

        }
        /// <summary>
        /// The grid is reloaded before m_Current is switched; m_Filling keeps rows added meanwhile
        /// from being written into the previous table.
        /// </summary>
        private void lbItems_SelectedIndexChanged(object sender, EventArgs e) {
            if (lbItems.SelectedItem != null) {
                FillNewValues((lbItems.SelectedItem as Dta).table);
                m_Current = (lbItems.SelectedItem as Dta).table;
            }
        }
        private void PreserveValues(Hashtable current) {
            if (m_Current == null)
                return;
            foreach (DataGridViewRow row in dataGridView.Rows) {
                m_Current[row.Cells[0].ToString()] = row.Cells[1].ToString();
            }
        }
        /// <summary>
        /// Rows follow the Hashtable's enumeration order, which is unspecified. A null table leaves
        /// the grid empty, and the finally block clears m_Filling on that early return too.
        /// </summary>
        private void FillNewValues(Hashtable hashtable) {
            m_Filling = true;
            try {
                dataGridView.Rows.Clear();
                if (hashtable == null)
                    return;
                foreach (DictionaryEntry item in hashtable) {
                    dataGridView.Rows.Add(item.Key, item.Value);
                }
            } finally {
                m_Filling = false;
            }
        }
        private void dataGridView_CellLeave(object sender, DataGridViewCellEventArgs e) {

        }
        /// <summary>
        /// A RowIndex of -1 is the header row. Column 0 holds the read-only original name used as
        /// the key and column 1 the new name, so renaming row "Name" to "Title" sets
        /// m_Current["Name"] = "Title".
        /// </summary>
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex >= 0 && !m_Filling)
                m_Current[dataGridView.Rows[e.RowIndex].Cells[0].Value.ToString()] = dataGridView.Rows[e.RowIndex].Cells[1].Value.ToString();
        }

    }
}
