/*
 * A modal dialog for editing a column expression. Execute loads the given text and fills the
 * column drop-down from the shared ColumsList.ColumnsList when that list has entries. It writes
 * the edited text back only when the user confirms with OK. The two Add buttons insert the chosen
 * function name or a bracketed column name at the caret. Choosing a function shows a short usage
 * note for the functions that have one.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace LANRERIA.DataExtractor.Forms
{
	public class EfmExpressionEditor : System.Windows.Forms.Form
	{

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.TextBox edExpression;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnAddFunc;
		private System.Windows.Forms.ComboBox cmbFunctions;
		private System.Windows.Forms.Label laHelp;
		private System.Windows.Forms.Button btnAddColumn;
		private System.Windows.Forms.ComboBox cmbColumns;
		private System.Windows.Forms.ToolTip ttptoolTip;

		private System.ComponentModel.IContainer components = null;

		public EfmExpressionEditor()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.edExpression = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAddFunc = new System.Windows.Forms.Button();
            this.cmbFunctions = new System.Windows.Forms.ComboBox();
            this.laHelp = new System.Windows.Forms.Label();
            this.btnAddColumn = new System.Windows.Forms.Button();
            this.cmbColumns = new System.Windows.Forms.ComboBox();
            this.ttptoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(335, 246);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(254, 246);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // edExpression
            // 
            this.edExpression.Location = new System.Drawing.Point(11, 123);
            this.edExpression.Multiline = true;
            this.edExpression.Name = "edExpression";
            this.edExpression.Size = new System.Drawing.Size(395, 117);
            this.edExpression.TabIndex = 2;
            this.ttptoolTip.SetToolTip(this.edExpression, "Výraz použitý k výpočtu sloupce");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Expression";
            // 
            // btnAddFunc
            // 
            this.btnAddFunc.Location = new System.Drawing.Point(129, 6);
            this.btnAddFunc.Name = "btnAddFunc";
            this.btnAddFunc.Size = new System.Drawing.Size(75, 23);
            this.btnAddFunc.TabIndex = 4;
            this.btnAddFunc.Text = "Add function";
            this.ttptoolTip.SetToolTip(this.btnAddFunc, "Přidat funkci do textu výrazu");
            this.btnAddFunc.UseVisualStyleBackColor = true;
            this.btnAddFunc.Click += new System.EventHandler(this.btnAddFunc_Click);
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
            this.cmbFunctions.Location = new System.Drawing.Point(14, 7);
            this.cmbFunctions.Name = "cmbFunctions";
            this.cmbFunctions.Size = new System.Drawing.Size(112, 21);
            this.cmbFunctions.TabIndex = 5;
            this.ttptoolTip.SetToolTip(this.cmbFunctions, "Seznam použitelných funkcí");
            this.cmbFunctions.TextChanged += new System.EventHandler(this.cmbFunctions_SelectedIndexChanged);
            // 
            // laHelp
            // 
            this.laHelp.BackColor = System.Drawing.SystemColors.Info;
            this.laHelp.Location = new System.Drawing.Point(14, 34);
            this.laHelp.Name = "laHelp";
            this.laHelp.Size = new System.Drawing.Size(390, 64);
            this.laHelp.TabIndex = 6;
            // 
            // btnAddColumn
            // 
            this.btnAddColumn.Location = new System.Drawing.Point(329, 6);
            this.btnAddColumn.Name = "btnAddColumn";
            this.btnAddColumn.Size = new System.Drawing.Size(75, 23);
            this.btnAddColumn.TabIndex = 7;
            this.btnAddColumn.Text = "Add column";
            this.ttptoolTip.SetToolTip(this.btnAddColumn, "Vložit sloupce do výrazu");
            this.btnAddColumn.UseVisualStyleBackColor = true;
            this.btnAddColumn.Click += new System.EventHandler(this.btnAddColumn_Click);
            // 
            // cmbColumns
            // 
            this.cmbColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColumns.FormattingEnabled = true;
            this.cmbColumns.Location = new System.Drawing.Point(213, 7);
            this.cmbColumns.Name = "cmbColumns";
            this.cmbColumns.Size = new System.Drawing.Size(113, 21);
            this.cmbColumns.TabIndex = 8;
            this.ttptoolTip.SetToolTip(this.cmbColumns, "Seznam sloupců použitelných ve výrazu");
            // 
            // EfmExpressionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 276);
            this.Controls.Add(this.cmbColumns);
            this.Controls.Add(this.btnAddColumn);
            this.Controls.Add(this.laHelp);
            this.Controls.Add(this.cmbFunctions);
            this.Controls.Add(this.btnAddFunc);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edExpression);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EfmExpressionEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Column Expression editor";
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// Returns true and overwrites expression only on OK. On Cancel or when the dialog is
		/// closed from the title bar, ShowDialog does not return OK and expression keeps its value.
		/// The dialog is disposed in finally either way.
		/// </summary>
		public static bool Execute(ref string expression)
		{
			EfmExpressionEditor dialog = new EfmExpressionEditor();
			try
			{
				string originalExpr = expression;

				dialog.edExpression.Text = originalExpr;
				dialog.edExpression.Select();
				dialog.edExpression.Focus();

				// IsListExist is checked first because merely reading ColumnsList would create the
				// shared list. The drop-down is hidden when the list is absent or empty, which
				// makes AddColumnToMemo insert a placeholder.
				if (ColumsList.IsListExist)
				{
					if (ColumsList.ColumnsList.Count > 0)
					{
						dialog.cmbColumns.Visible = true;
						dialog.cmbColumns.Items.Clear();
						dialog.cmbColumns.DataSource = ColumsList.ColumnsList;
					}
					else
					{
						dialog.cmbColumns.Visible = false;
					}
				}
				else
				{
					dialog.cmbColumns.Visible = false;
				}

                bool result = ( dialog.ShowDialog() == DialogResult.OK );
				if ( result )
				{
					expression = dialog.edExpression.Text;
				}
					
                return result;
           }
			finally
			{
				if ( dialog != null )
					dialog.Dispose();
			}
		}
	
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Wired to the function combo's TextChanged event, so the help label follows every change
		/// of the chosen function.
		/// </summary>
		private void cmbFunctions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ShowHelpForFunction();
		}

		/// <summary>
		/// Only the names with a case below get help; other entries from the list, such as Exp() or
		/// Mod(), clear the label.
		/// </summary>
		private void ShowHelpForFunction()
		{
			string funcName = cmbFunctions.Text;

            if (funcName == "") 
			{
                laHelp.Text = "";
			}
            else if (funcName == "Sin()") 
			{
				laHelp.Text = "Function: Result = Sin(Input)\nInput: double\nResult: double";
			}
            else if (funcName == "Cos()") 
			{
				laHelp.Text = "Function: Result = Cos(Input)\nInput: double\nResult: double";
			}
            else if (funcName == "DayOfWeek()") 
			{
				laHelp.Text = "Function: Result = DayOfWeek(Input)\nInput: Date\nResult: Number <1..7> day of week <Mo..Su>";
			}
			else if (funcName == "TrimStart()") 
			{
				laHelp.Text = "Function: Result = TrimStart(Input)\nInput: string\nResult: string";
			}
			else if (funcName == "TrimEnd()") 
			{
				laHelp.Text = "Function: Result = TrimEnd(Input)\nInput: string\nResult: string";
			}
			else if (funcName == "If()") 
			{
				laHelp.Text = "Function: If(condition, outputTrue, outputFalse )\ncondition: bool\noutputTrue: any type\noutputFalse: any type";
			}
			else if (funcName == "Year()") 
			{
				laHelp.Text = "Function: Result = Year(Input)\nInput: date\nResult: integer";
			}
			else if (funcName == "Substr()") 
			{
				laHelp.Text = "Function: Result = Substr(Input, From, Length)\nInput: string\nFrom: integer\nLength: integer\nResult: string";
			}
            else
			{
				laHelp.Text = "";
			}

		}

		private void btnAddFunc_Click(object sender, System.EventArgs e)
		{
			AddFunctionToMemo();
		}

		/// <summary>
		/// Inserts the chosen entry as it stands, e.g. "Round()" with empty parentheses, at
		/// SelectionStart. Selected text is not replaced and ends up after the insertion. Nothing
		/// happens when no function is chosen.
		/// </summary>
		private void AddFunctionToMemo()
		{
			if ( cmbFunctions.Text != "" ) 
			{
				string newWholeText = edExpression.Text.Insert( edExpression.SelectionStart, cmbFunctions.Text );
				edExpression.Text = newWholeText;
            }
		}

		private void btnAddColumn_Click(object sender, System.EventArgs e)
		{
			AddColumnToMemo();
		}

		/// <summary>
		/// With the drop-down hidden, the placeholder "[col_name]" is inserted; otherwise the
		/// chosen name is bracketed, so Price becomes [Price], at SelectionStart.
		/// </summary>
		private void AddColumnToMemo()
		{
			string newWholeText;

            if ( ! cmbColumns.Visible ) 
			{
				newWholeText = edExpression.Text.Insert( edExpression.SelectionStart, "[col_name]" );
			}
			else 
			{
				newWholeText = edExpression.Text.Insert( edExpression.SelectionStart, string.Format( "[{0}]", cmbColumns.Text ) );
			}

			edExpression.Text = newWholeText;
		}
	}
}
