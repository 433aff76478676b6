#region Using directives

using System.Xml;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// A named style that cells refer to by its ID.
	/// </summary>
	public sealed class WorksheetStyle
	{
		private string _id;
		private WorksheetStyleFont _font = new WorksheetStyleFont();
		private WorksheetStyleAlignment _alignment = new WorksheetStyleAlignment();
		private WorksheetStyleInterior _interior = new WorksheetStyleInterior();

		internal WorksheetStyle(string id)
		{
			_id = id;
		}

		/// <summary>
		/// The font of the style.
		/// </summary>
		public WorksheetStyleFont Font
		{
			get { return _font; }
		}

		/// <summary>
		/// The alignment of the style.
		/// </summary>
		public WorksheetStyleAlignment Alignment
		{
			get { return _alignment; }
		}

		/// <summary>
		/// The fill of the style.
		/// </summary>
		public WorksheetStyleInterior Interior
		{
			get { return _interior; }
		}

		internal void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("", "Style", Workbook.SpreadsheetNamespace);
			writer.WriteAttributeString("ss", "ID", Workbook.SpreadsheetNamespace, _id);
			_alignment.WriteXml(writer);
			_font.WriteXml(writer);
			_interior.WriteXml(writer);
			writer.WriteEndElement();
		}
	}
}
