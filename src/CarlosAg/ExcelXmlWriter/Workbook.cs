#region Using directives

using System.Text;
using System.Xml;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// An Excel workbook that is saved as a SpreadsheetML 2003 XML file.
	/// </summary>
	public sealed class Workbook
	{
		internal const string SpreadsheetNamespace = "urn:schemas-microsoft-com:office:spreadsheet";
		internal const string OfficeNamespace = "urn:schemas-microsoft-com:office:office";
		internal const string ExcelNamespace = "urn:schemas-microsoft-com:office:excel";

		private ExcelWorkbook _excelWorkbook = new ExcelWorkbook();
		private DocumentProperties _properties = new DocumentProperties();
		private WorksheetStyleCollection _styles = new WorksheetStyleCollection();
		private WorksheetCollection _worksheets = new WorksheetCollection();

		/// <summary>
		/// Excel specific settings of the workbook.
		/// </summary>
		public ExcelWorkbook ExcelWorkbook
		{
			get { return _excelWorkbook; }
		}

		/// <summary>
		/// The document properties (author).
		/// </summary>
		public DocumentProperties Properties
		{
			get { return _properties; }
		}

		/// <summary>
		/// The styles that cells refer to by ID.
		/// </summary>
		public WorksheetStyleCollection Styles
		{
			get { return _styles; }
		}

		/// <summary>
		/// The sheets of the workbook, in order.
		/// </summary>
		public WorksheetCollection Worksheets
		{
			get { return _worksheets; }
		}

		/// <summary>
		/// Writes the workbook to the file, replacing it if it exists.
		/// </summary>
		/// <param name="filename">The path of the file to write.</param>
		public void Save(string filename)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = new UTF8Encoding(false);
			settings.Indent = true;

			using (XmlWriter writer = XmlWriter.Create(filename, settings))
			{
				writer.WriteStartDocument();
				writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
				writer.WriteStartElement("", "Workbook", SpreadsheetNamespace);
				writer.WriteAttributeString("xmlns", "o", null, OfficeNamespace);
				writer.WriteAttributeString("xmlns", "x", null, ExcelNamespace);
				writer.WriteAttributeString("xmlns", "ss", null, SpreadsheetNamespace);

				_properties.WriteXml(writer);
				_excelWorkbook.WriteXml(writer);
				_styles.WriteXml(writer);
				_worksheets.WriteXml(writer);

				writer.WriteEndElement();
				writer.WriteEndDocument();
			}
		}
	}
}
