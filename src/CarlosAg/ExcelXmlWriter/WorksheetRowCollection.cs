#region Using directives

using System.Collections.Generic;
using System.Xml;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// The rows of a table.
	/// </summary>
	public sealed class WorksheetRowCollection
	{
		private List<WorksheetRow> _items = new List<WorksheetRow>();

		internal WorksheetRowCollection()
		{
		}

		/// <summary>
		/// Adds a new, empty row at the bottom.
		/// </summary>
		/// <returns>The new row.</returns>
		public WorksheetRow Add()
		{
			WorksheetRow row = new WorksheetRow();
			_items.Add(row);
			return row;
		}

		internal void WriteXml(XmlWriter writer)
		{
			foreach (WorksheetRow row in _items)
			{
				row.WriteXml(writer);
			}
		}
	}
}
