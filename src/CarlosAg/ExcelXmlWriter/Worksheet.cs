#region Using directives

using System.Xml;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// A sheet of a workbook.
	/// </summary>
	public sealed class Worksheet
	{
		private string _name;
		private WorksheetTable _table = new WorksheetTable();

		internal Worksheet(string name)
		{
			_name = name;
		}

		/// <summary>
		/// The table that holds the rows of the sheet.
		/// </summary>
		public WorksheetTable Table
		{
			get { return _table; }
		}

		internal void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("", "Worksheet", Workbook.SpreadsheetNamespace);
			writer.WriteAttributeString("ss", "Name", Workbook.SpreadsheetNamespace, _name);
			_table.WriteXml(writer);
			writer.WriteEndElement();
		}
	}
}
