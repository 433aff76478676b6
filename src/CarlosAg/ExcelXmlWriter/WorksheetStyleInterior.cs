/*
 * Holds the fill color and pattern of a style and writes them as an Interior element inside the
 * style's XML, with only the attributes that have been set.
 */
#region Using directives

using System.Xml;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// The fill of a style.
	/// </summary>
	public sealed class WorksheetStyleInterior
	{
		private string _color;
		private StyleInteriorPattern _pattern = StyleInteriorPattern.NotSet;

		internal WorksheetStyleInterior()
		{
		}

		/// <summary>
		/// The fill color, a name or "#RRGGBB".
		/// </summary>
		public string Color
		{
			get { return _color; }
			set { _color = value; }
		}

		/// <summary>
		/// The fill pattern.
		/// </summary>
		public StyleInteriorPattern Pattern
		{
			get { return _pattern; }
			set { _pattern = value; }
		}

		internal void WriteXml(XmlWriter writer)
		{
			// With neither a color nor a pattern, no element is written, so an untouched style
			// gets no empty Interior.
			if (_color == null && _pattern == StyleInteriorPattern.NotSet)
			{
				return;
			}
			writer.WriteStartElement("", "Interior", Workbook.SpreadsheetNamespace);
			if (_color != null)
			{
				writer.WriteAttributeString("ss", "Color", Workbook.SpreadsheetNamespace, _color);
			}
			if (_pattern != StyleInteriorPattern.NotSet)
			{
				// The attribute value is the enum member's name as ToString gives it.
				writer.WriteAttributeString("ss", "Pattern", Workbook.SpreadsheetNamespace, _pattern.ToString());
			}
			writer.WriteEndElement();
		}
	}
}
