/*
 * Holds a style's horizontal alignment and writes it as an Alignment element in the Style, writing
 * nothing while it stays Automatic.
 */
#region Using directives

using System.Xml;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// The alignment of a style.
	/// </summary>
	public sealed class WorksheetStyleAlignment
	{
		private StyleHorizontalAlignment _horizontal = StyleHorizontalAlignment.Automatic;

		internal WorksheetStyleAlignment()
		{
		}

		/// <summary>
		/// The horizontal alignment.
		/// </summary>
		public StyleHorizontalAlignment Horizontal
		{
			get { return _horizontal; }
			set { _horizontal = value; }
		}

		internal void WriteXml(XmlWriter writer)
		{
			if (_horizontal == StyleHorizontalAlignment.Automatic)
			{
				return;
			}
			writer.WriteStartElement("", "Alignment", Workbook.SpreadsheetNamespace);
			// The value is the enum member's name from ToString, so renaming a member changes what
			// the file holds.
			writer.WriteAttributeString("ss", "Horizontal", Workbook.SpreadsheetNamespace, _horizontal.ToString());
			writer.WriteEndElement();
		}
	}
}
