using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace LANRERIA.DataExtractor.DataProviders
{
	/// <summary>
	/// Seznam listů sešitu pro výběr jména listu
	/// </summary>
	public class DataSortConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			// Exclusivity is not overridden, so a name outside the list can still be typed.
			return true;
		}

		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// Without a BaseDataProvider instance, an empty list is offered instead.
			BaseDataProvider provider = context == null ? null : context.Instance as BaseDataProvider;
			if (provider == null)
				return new StandardValuesCollection(new string[0]);
			return new StandardValuesCollection(provider.GetTables());
		}
	}

	/// <summary>
	/// Editor pro zadání vlastního SQL dotazu
	/// </summary>
	public class DataQueryEditor : UITypeEditor
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Outside a host that offers the editor service, the value is returned unchanged.
			IWindowsFormsEditorService service = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
			if (service == null)
				return value;

			using (Form form = new Form())
			{
				TextBox edQuery = new TextBox();
				edQuery.Multiline = true;
				edQuery.ScrollBars = ScrollBars.Both;
				edQuery.Dock = DockStyle.Fill;
				edQuery.Text = value as string;
				Button btnOK = new Button();
				btnOK.Text = "OK";
				btnOK.DialogResult = DialogResult.OK;
				btnOK.Dock = DockStyle.Bottom;
				form.Text = "SQL query";
				form.Controls.Add(edQuery);
				form.Controls.Add(btnOK);
				form.AcceptButton = btnOK;
				// Only OK returns the edited text. Cancelling or closing the window keeps the old
				// value.
				if (service.ShowDialog(form) == DialogResult.OK)
					return edQuery.Text;
			}
			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// The dialog is offered only when there is an instance to edit; otherwise the base
			// style applies.
			return (context == null || context.Instance == null) ? base.GetEditStyle(context) : UITypeEditorEditStyle.Modal;
		}
	}
}
