#region Using directives

using System.Xml;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// A row of a table.
	/// </summary>
	public sealed class WorksheetRow
	{
		private WorksheetCellCollection _cells = new WorksheetCellCollection();

		internal WorksheetRow()
		{
		}

		/// <summary>
		/// The cells of the row, left to right.
		/// </summary>
		public WorksheetCellCollection Cells
		{
			get { return _cells; }
		}

		internal void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("", "Row", Workbook.SpreadsheetNamespace);
			_cells.WriteXml(writer);
			writer.WriteEndElement();
		}
	}
}
