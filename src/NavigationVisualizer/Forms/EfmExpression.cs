/*
 * Modal helper dialog for editing an expression string. Execute puts the caller's expression in
 * the text box, lists the given column names and shows the form. It copies the edited text back
 * only when the dialog ends with OK. A function list shows short help for the chosen item, and
 * both lists insert text at the caret of the expression box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace NavigationVisualizer.Forms
{
	/// <summary>
	/// Summary description for EfmExpression.
	/// </summary>
	public class EfmExpression : System.Windows.Forms.Form
	{
        private System.Windows.Forms.ComboBox cmbColumns;
        private System.Windows.Forms.Button btnAddColumn;
        private System.Windows.Forms.Label laHelp;
        private System.Windows.Forms.ComboBox cmbFunctions;
        private System.Windows.Forms.Button btnAddFunc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox edExpression;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public EfmExpression()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
        /// <summary>
        /// Returns true only for OK; on any other result the ref expression keeps its old value.
        /// The result is read before the using block disposes the form.
        /// </summary>
        static public bool Execute(Form owner, ref string expression, List<string> listColumns)
        {
            using (EfmExpression expressionEditor = new EfmExpression())
            {
                string params_ = expression;
                expressionEditor.edExpression.Text = params_;
                expressionEditor.edExpression.Select();
                expressionEditor.edExpression.Focus();

                // With an empty column list the combo is hidden, and Add column then inserts a
                // placeholder instead of a name.
                if (listColumns.Count > 0)
                {
                    expressionEditor.cmbColumns.Visible = true;
                    expressionEditor.cmbColumns.Items.Clear();
                    expressionEditor.cmbColumns.DataSource = listColumns;
                }
                else
                    expressionEditor.cmbColumns.Visible = false;

                if (expressionEditor.ShowDialog(owner) == DialogResult.OK)
                    expression = expressionEditor.edExpression.Text;
                return expressionEditor.DialogResult == DialogResult.OK;
            }

        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Sets the result that Execute checks once ShowDialog returns.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        
        private void cmbFunctions_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ShowHelpForFunction();
        }

        private void ShowHelpForFunction()
        {
            // Matches the selected item exactly. Items with no entry here, such as Sin(), and an
            // empty selection clear the help label.
            string term = cmbFunctions.Text;
            if (term == "")
                laHelp.Text = "";
            else if (term == "All_Sum()")
                laHelp.Text = "Function: Result = All_Sum(Input column)\n" + 
                              "Input: column double value\n" + 
                              "Result: double";
            else if (term == "DayOfWeek()")
                laHelp.Text = "Function: Result = DayOfWeek(Input)\n" + 
                              "Input: Date\n" + 
                              "Result: Number <1..7> day of week <Mo..Su>";
            else if (term == "TrimStart()")
                laHelp.Text = "Function: Result = TrimStart(Input)\n" + 
                              "Input: string\n" + 
                              "Result: string";
            else if (term == "TrimEnd()")
                laHelp.Text = "Function: Result = TrimEnd(Input)\n" + 
                              "Input: string\n" + 
                              "Result: string";
            else if (term == "If()")
                laHelp.Text = "Function: If(condition, outputTrue, outputFalse )\n" + 
                              "condition: bool\n" + 
                              "outputTrue: any type\n" + 
                              "outputFalse: any type";
            else if (term == "Year()")
                laHelp.Text = "Function: Result = Year(Input)\n" + 
                              "Input: date\n"+
                              "Result: integer";
            else if (term == "Substr()")
                laHelp.Text = "Function: Result = Substr(Input, From, Length)\n" + 
                              "Input: string\n"+
                              "From: integer\n" +
                              "Length: integer\n" +
                              "Result: string";
            else
                laHelp.Text = "";
        }

        private void btnAddFunc_Click(object sender, System.EventArgs e)
        {
            AddFunctionToMemo();
        }
        private void AddFunctionToMemo()
        {
            if (cmbFunctions.Text != "")
            {
                // Inserts the function name at the caret: text "a+" with the caret at 2 and Year()
                // chosen becomes "a+Year()".
                string s = edExpression.Text.Insert(edExpression.SelectionStart, "" + cmbFunctions.Text);
                edExpression.Text = s;
            }
        }

        private void btnAddColumn_Click(object sender, System.EventArgs e)
        {
            AddColumnToMemo();
        }
        private void AddColumnToMemo()
        {
            string s;
            // Puts a column name in square brackets at the caret. A list entry is cut one
            // character before its first '[', so "Price [double]" becomes "[Price]". With no
            // column list, "[col_name]" goes in.
            if (!cmbColumns.Visible)
                s = edExpression.Text.Insert(edExpression.SelectionStart, "[col_name]");
            else
                s = edExpression.Text.Insert(edExpression.SelectionStart, String.Format("[{0}]", cmbColumns.Text.Substring(0, cmbColumns.Text.IndexOf('[') - 1)));
            edExpression.Text = s;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Both combos are drop-down lists, so only listed entries can be chosen. OK is the accept
        /// button and Cancel the cancel button with a preset Cancel result, so Enter and Escape end
        /// the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbColumns = new System.Windows.Forms.ComboBox();
            this.btnAddColumn = new System.Windows.Forms.Button();
            this.laHelp = new System.Windows.Forms.Label();
            this.cmbFunctions = new System.Windows.Forms.ComboBox();
            this.btnAddFunc = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.edExpression = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbColumns
            // 
            this.cmbColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColumns.FormattingEnabled = true;
            this.cmbColumns.Location = new System.Drawing.Point(211, 6);
            this.cmbColumns.Name = "cmbColumns";
            this.cmbColumns.Size = new System.Drawing.Size(113, 21);
            this.cmbColumns.TabIndex = 17;
            // 
            // btnAddColumn
            // 
            this.btnAddColumn.Location = new System.Drawing.Point(327, 5);
            this.btnAddColumn.Name = "btnAddColumn";
            this.btnAddColumn.Size = new System.Drawing.Size(75, 23);
            this.btnAddColumn.TabIndex = 16;
            this.btnAddColumn.Text = "Add column";
            this.btnAddColumn.UseVisualStyleBackColor = true;
            this.btnAddColumn.Click += new System.EventHandler(this.btnAddColumn_Click);
            // 
            // laHelp
            // 
            this.laHelp.BackColor = System.Drawing.SystemColors.Info;
            this.laHelp.Location = new System.Drawing.Point(12, 33);
            this.laHelp.Name = "laHelp";
            this.laHelp.Size = new System.Drawing.Size(390, 64);
            this.laHelp.TabIndex = 15;
            // 
            // cmbFunctions
            // 
            this.cmbFunctions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFunctions.FormattingEnabled = true;
            this.cmbFunctions.Items.AddRange(new object[] {
            "Sin()",
            "Cos()",
            "Exp()",
            "Sqrt()",
            "Abs()",
            "Int()",
            "Trunc()",
            "Dec()",
            "Mod()",
            "Power()",
            "Round()",
            "Date()",
            "Year()",
            "Month()",
            "Day()",
            "DayOfWeek()",
            "Now()",
            "Lower()",
            "Upper()",
            "Trim()",
            "LeftTrim()",
            "RightTrim()",
            "PadLeft()",
            "Length()",
            "Replace()",
            "Substr()",
            "Chr()",
            "Str()",
            "ChCR()",
            "ChCRLF()",
            "Split()",
            "DbNull()",
            "If()"});
            this.cmbFunctions.Location = new System.Drawing.Point(12, 6);
            this.cmbFunctions.Name = "cmbFunctions";
            this.cmbFunctions.Size = new System.Drawing.Size(112, 21);
            this.cmbFunctions.TabIndex = 14;
            this.cmbFunctions.SelectedIndexChanged += new System.EventHandler(this.cmbFunctions_SelectedIndexChanged);
            // 
            // btnAddFunc
            // 
            this.btnAddFunc.Location = new System.Drawing.Point(127, 5);
            this.btnAddFunc.Name = "btnAddFunc";
            this.btnAddFunc.Size = new System.Drawing.Size(75, 23);
            this.btnAddFunc.TabIndex = 13;
            this.btnAddFunc.Text = "Add function";
            this.btnAddFunc.UseVisualStyleBackColor = true;
            this.btnAddFunc.Click += new System.EventHandler(this.btnAddFunc_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Expression";
            // 
            // edExpression
            // 
            this.edExpression.Location = new System.Drawing.Point(9, 122);
            this.edExpression.Multiline = true;
            this.edExpression.Name = "edExpression";
            this.edExpression.Size = new System.Drawing.Size(395, 117);
            this.edExpression.TabIndex = 11;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(249, 251);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(327, 251);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // EfmExpression
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(414, 286);
            this.Controls.Add(this.cmbColumns);
            this.Controls.Add(this.btnAddColumn);
            this.Controls.Add(this.laHelp);
            this.Controls.Add(this.cmbFunctions);
            this.Controls.Add(this.btnAddFunc);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edExpression);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EfmExpression";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Expression helper";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
