#region Using directives

using System.Collections.Generic;
using System.Xml;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// The styles of a workbook.
	/// </summary>
	public sealed class WorksheetStyleCollection
	{
		private List<WorksheetStyle> _items = new List<WorksheetStyle>();

		internal WorksheetStyleCollection()
		{
		}

		/// <summary>
		/// Adds a new style; cells refer to it by the given ID.
		/// </summary>
		/// <param name="id">The ID of the style.</param>
		/// <returns>The new style.</returns>
		public WorksheetStyle Add(string id)
		{
			WorksheetStyle style = new WorksheetStyle(id);
			_items.Add(style);
			return style;
		}

		internal void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("", "Styles", Workbook.SpreadsheetNamespace);
			foreach (WorksheetStyle style in _items)
			{
				style.WriteXml(writer);
			}
			writer.WriteEndElement();
		}
	}
}
