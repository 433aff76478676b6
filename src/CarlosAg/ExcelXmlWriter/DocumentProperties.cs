#region Using directives

using System.Xml;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// The document properties of a workbook.
	/// </summary>
	public sealed class DocumentProperties
	{
		private string _author;

		/// <summary>
		/// The author of the document.
		/// </summary>
		public string Author
		{
			get { return _author; }
			set { _author = value; }
		}

		internal void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("o", "DocumentProperties", Workbook.OfficeNamespace);
			if (_author != null)
			{
				writer.WriteElementString("o", "Author", Workbook.OfficeNamespace, _author);
			}
			writer.WriteEndElement();
		}
	}
}
