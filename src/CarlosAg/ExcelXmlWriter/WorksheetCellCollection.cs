#region Using directives

using System.Collections.Generic;
using System.Xml;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// The cells of a row.
	/// </summary>
	public sealed class WorksheetCellCollection
	{
		private List<WorksheetCell> _items = new List<WorksheetCell>();

		internal WorksheetCellCollection()
		{
		}

		/// <summary>
		/// Adds the cell at the end of the row.
		/// </summary>
		/// <param name="cell">The cell to add.</param>
		/// <returns>The added cell.</returns>
		public WorksheetCell Add(WorksheetCell cell)
		{
			_items.Add(cell);
			return cell;
		}

		internal void WriteXml(XmlWriter writer)
		{
			foreach (WorksheetCell cell in _items)
			{
				cell.WriteXml(writer);
			}
		}
	}
}
