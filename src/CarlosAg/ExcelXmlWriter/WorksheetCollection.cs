#region Using directives

using System.Collections.Generic;
using System.Xml;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// The sheets of a workbook.
	/// </summary>
	public sealed class WorksheetCollection
	{
		private List<Worksheet> _items = new List<Worksheet>();

		internal WorksheetCollection()
		{
		}

		/// <summary>
		/// Adds a new, empty sheet at the end.
		/// </summary>
		/// <param name="name">The name shown on the sheet's tab.</param>
		/// <returns>The new sheet.</returns>
		public Worksheet Add(string name)
		{
			Worksheet sheet = new Worksheet(name);
			_items.Add(sheet);
			return sheet;
		}

		internal void WriteXml(XmlWriter writer)
		{
			foreach (Worksheet sheet in _items)
			{
				sheet.WriteXml(writer);
			}
		}
	}
}
