#region Using directives

using System.Globalization;
using System.Xml;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// The font of a style.
	/// </summary>
	public sealed class WorksheetStyleFont
	{
		private string _fontName;
		private int _size;
		private bool _bold;
		private string _color;

		internal WorksheetStyleFont()
		{
		}

		/// <summary>
		/// The name of the font, e.g. "Tahoma".
		/// </summary>
		public string FontName
		{
			get { return _fontName; }
			set { _fontName = value; }
		}

		/// <summary>
		/// The size in points; 0 means not set.
		/// </summary>
		public int Size
		{
			get { return _size; }
			set { _size = value; }
		}

		/// <summary>
		/// Whether the font is bold.
		/// </summary>
		public bool Bold
		{
			get { return _bold; }
			set { _bold = value; }
		}

		/// <summary>
		/// The color, a name or "#RRGGBB".
		/// </summary>
		public string Color
		{
			get { return _color; }
			set { _color = value; }
		}

		internal void WriteXml(XmlWriter writer)
		{
			if (_fontName == null && _size == 0 && !_bold && _color == null)
			{
				return;
			}
			writer.WriteStartElement("", "Font", Workbook.SpreadsheetNamespace);
			if (_fontName != null)
			{
				writer.WriteAttributeString("ss", "FontName", Workbook.SpreadsheetNamespace, _fontName);
			}
			if (_size != 0)
			{
				writer.WriteAttributeString("ss", "Size", Workbook.SpreadsheetNamespace, _size.ToString(CultureInfo.InvariantCulture));
			}
			if (_bold)
			{
				writer.WriteAttributeString("ss", "Bold", Workbook.SpreadsheetNamespace, "1");
			}
			if (_color != null)
			{
				writer.WriteAttributeString("ss", "Color", Workbook.SpreadsheetNamespace, _color);
			}
			writer.WriteEndElement();
		}
	}
}
