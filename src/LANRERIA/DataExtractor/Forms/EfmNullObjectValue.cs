/*
 * Modal dialog that asks for the value to use in place of a null, showing one editor chosen by a
 * type name string such as "String", "Double", "Int64", "DateTime" or "Boolean". Execute hands the
 * type and current value to the form before ShowDialog, so the Load handler can show the matching
 * editor and prefill it. After OK, Execute reads the result back from that editor into the
 * caller's reference.
 */
using System;

namespace LANRERIA.DataExtractor.Forms
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class EfmNullObjectValue : System.Windows.Forms.Form
    {
        #region Controls
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lbl01;
        private System.Windows.Forms.TextBox edText;
        private System.Windows.Forms.CheckBox chkNull;
        private System.Windows.Forms.CheckBox chkBoolean;
        private System.Windows.Forms.NumericUpDown edNumber;
        private System.Windows.Forms.DateTimePicker edDate;
        #endregion

        #region Variables
        private string m_Typ = string.Empty;
        private Object m_Value = null;
        #endregion

        private System.ComponentModel.IContainer components = null;

        public EfmNullObjectValue()
        {
            InitializeComponent();
        }

        #region Static
        /// <summary>
        /// Returns true only on OK, and value changes only then: to null when "Don't change null"
        /// is checked or the type is not a handled name, otherwise to the editor's content. For
        /// Double and Int64 the result is the NumericUpDown's decimal, not a double or long.
        /// </summary>
        public static bool Execute(string typ, ref Object value)
        {
            using (EfmNullObjectValue dialog = new EfmNullObjectValue())
            {
                dialog.m_Typ = typ;
                dialog.m_Value = value;
                bool ret = (dialog.ShowDialog() == DialogResult.OK);
                if (ret)
                {
                    if (dialog.chkNull.Checked) 
                        value = null;
                    else if (typ == typeof(string).Name)
                        value = dialog.edText.Text;
                    else if (typ == typeof(double).Name || typ == typeof(Int64).Name)
                        value = dialog.edNumber.Value;
                    else if (typ == typeof(DateTime).Name)
                        value = dialog.edDate.Value;
                    else if (typ == typeof(bool).Name)
                        value = dialog.chkBoolean.Checked;
                    else
                        value = null;
                }
                return ret;
            }

        }
        #endregion

        #region Events
        /// <summary>
        /// The editors sit at the same position in the designer layout, so each branch hides all
        /// but one; for an unhandled type name nothing is hidden.
        /// </summary>
        private void EfmNullObjectValue_Load(object sender, System.EventArgs e)
        {
            if (m_Typ == typeof(string).Name)
            {
                edDate.Visible = false;
                edNumber.Visible = false;
                chkBoolean.Visible = false;
                edText.Visible = true;
                edText.Clear();
                edText.Focus();
                if (m_Value != null)
                    edText.Text = m_Value.ToString();
            }
            else if (m_Typ == typeof(double).Name)
            {
                edDate.Visible = false;
                edNumber.Visible = true;
                chkBoolean.Visible = false;
                edText.Visible = false;
                edNumber.Focus();
                // The value is reset to 0 before the range is widened, and the incoming value is
                // assigned only afterwards, because NumericUpDown rejects a Value outside
                // Minimum..Maximum, which start at 0..100.
                edNumber.Value = 0;
                edNumber.DecimalPlaces = 2;
                edNumber.Minimum = Decimal.MinValue;
                edNumber.Maximum = Decimal.MaxValue;
                if (m_Value != null)
                    edNumber.Value = Convert.ToDecimal(m_Value);
            }
            else if (m_Typ == typeof(Int64).Name)
            {
                edDate.Visible = false;
                edNumber.Visible = true;
                chkBoolean.Visible = false;
                edText.Visible = false;
                edNumber.Focus();
                edNumber.Value = 0;
                // No decimal places and the Int64 range make the same control display whole
                // numbers.
                edNumber.DecimalPlaces = 0;
                edNumber.Minimum = Int64.MinValue;
                edNumber.Maximum = Int64.MaxValue;
                if (m_Value != null)
                    edNumber.Value = Convert.ToInt64(m_Value);
            }
            else if (m_Typ == typeof(DateTime).Name)
            {
                edDate.Visible = true;
                edNumber.Visible = false;
                chkBoolean.Visible = false;
                edText.Visible = false;
                // Today is what is shown when no current value is passed.
                edDate.Value = DateTime.Today;
                edDate.Focus();
                if (m_Value != null)
                    edDate.Value = Convert.ToDateTime(m_Value);
            }
            else if (m_Typ == typeof(bool).Name)
            {
                edDate.Visible = false;
                edNumber.Visible = false;
                chkBoolean.Visible = true;
                edText.Visible = false;
                chkBoolean.Focus();
                if (m_Value != null)
                    chkBoolean.Checked = Convert.ToBoolean(m_Value);
            }
        }

        /// <summary>
        /// ShowDialog returns the DialogResult set here, and Execute uses it to decide whether to
        /// write the value back.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lbl01 = new System.Windows.Forms.Label();
            this.edText = new System.Windows.Forms.TextBox();
            this.chkNull = new System.Windows.Forms.CheckBox();
            this.chkBoolean = new System.Windows.Forms.CheckBox();
            this.edNumber = new System.Windows.Forms.NumericUpDown();
            this.edDate = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.edNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(148, 86);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(229, 86);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lbl01
            // 
            this.lbl01.AutoSize = true;
            this.lbl01.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl01.Location = new System.Drawing.Point(9, 9);
            this.lbl01.Name = "lbl01";
            this.lbl01.Size = new System.Drawing.Size(153, 14);
            this.lbl01.TabIndex = 2;
            this.lbl01.Text = "Null value convert to value:";
            // 
            // edText
            // 
            this.edText.Location = new System.Drawing.Point(12, 42);
            this.edText.Name = "edText";
            this.edText.Size = new System.Drawing.Size(187, 20);
            this.edText.TabIndex = 3;
            // 
            // chkNull
            // 
            this.chkNull.AutoSize = true;
            this.chkNull.Location = new System.Drawing.Point(12, 90);
            this.chkNull.Name = "chkNull";
            this.chkNull.Size = new System.Drawing.Size(109, 17);
            this.chkNull.TabIndex = 4;
            this.chkNull.Text = "Don\'t change null";
            this.chkNull.UseVisualStyleBackColor = true;
            // 
            // chkBoolean
            // 
            this.chkBoolean.AutoSize = true;
            this.chkBoolean.Location = new System.Drawing.Point(12, 44);
            this.chkBoolean.Name = "chkBoolean";
            this.chkBoolean.Size = new System.Drawing.Size(67, 17);
            this.chkBoolean.TabIndex = 5;
            this.chkBoolean.Text = "Hodnota";
            this.chkBoolean.UseVisualStyleBackColor = true;
            // 
            // edNumber
            // 
            this.edNumber.Location = new System.Drawing.Point(12, 42);
            this.edNumber.Name = "edNumber";
            this.edNumber.Size = new System.Drawing.Size(187, 20);
            this.edNumber.TabIndex = 6;
            // 
            // edDate
            // 
            this.edDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edDate.Location = new System.Drawing.Point(12, 42);
            this.edDate.Name = "edDate";
            this.edDate.Size = new System.Drawing.Size(187, 20);
            this.edDate.TabIndex = 7;
            // 
            // EfmNullObjectValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 118);
            this.Controls.Add(this.edText);
            this.Controls.Add(this.edNumber);
            this.Controls.Add(this.edDate);
            this.Controls.Add(this.chkBoolean);
            this.Controls.Add(this.chkNull);
            this.Controls.Add(this.lbl01);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EfmNullObjectValue";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assign not assigned value";
            this.Load += new System.EventHandler(this.EfmNullObjectValue_Load);
            ((System.ComponentModel.ISupportInitialize)(this.edNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
