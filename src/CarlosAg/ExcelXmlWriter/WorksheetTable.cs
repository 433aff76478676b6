#region Using directives

using System.Xml;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// The table of a sheet.
	/// </summary>
	public sealed class WorksheetTable
	{
		private WorksheetRowCollection _rows = new WorksheetRowCollection();

		internal WorksheetTable()
		{
		}

		/// <summary>
		/// The rows of the table, top to bottom.
		/// </summary>
		public WorksheetRowCollection Rows
		{
			get { return _rows; }
		}

		internal void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("", "Table", Workbook.SpreadsheetNamespace);
			_rows.WriteXml(writer);
			writer.WriteEndElement();
		}
	}
}
