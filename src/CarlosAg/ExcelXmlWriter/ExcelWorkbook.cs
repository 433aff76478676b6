#region Using directives

using System.Globalization;
using System.Xml;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// Excel specific settings of a workbook.
	/// </summary>
	public sealed class ExcelWorkbook
	{
		private int _activeSheetIndex;

		/// <summary>
		/// Zero based index of the sheet shown when the file is opened.
		/// </summary>
		public int ActiveSheetIndex
		{
			get { return _activeSheetIndex; }
			set { _activeSheetIndex = value; }
		}

		internal void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("x", "ExcelWorkbook", Workbook.ExcelNamespace);
			writer.WriteElementString("x", "ActiveSheet", Workbook.ExcelNamespace, _activeSheetIndex.ToString(CultureInfo.InvariantCulture));
			writer.WriteEndElement();
		}
	}
}
