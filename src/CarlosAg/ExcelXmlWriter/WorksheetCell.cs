#region Using directives

using System;
using System.Globalization;
using System.Xml;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// A cell of a row.
	/// </summary>
	public sealed class WorksheetCell
	{
		private string _text;
		private DataType _type;
		private string _styleId;

		/// <summary>
		/// Creates a text cell.
		/// </summary>
		/// <param name="text">The text of the cell.</param>
		public WorksheetCell(string text) : this(text, DataType.String)
		{
		}

		/// <summary>
		/// Creates a cell whose text is read as the given type.
		/// </summary>
		/// <param name="text">The value, in invariant (en-US) format.</param>
		/// <param name="type">The type of the value.</param>
		public WorksheetCell(string text, DataType type)
		{
			_text = text;
			_type = type;
		}

		/// <summary>
		/// Creates a text cell that uses the style with the given ID.
		/// </summary>
		/// <param name="text">The text of the cell.</param>
		/// <param name="styleId">The ID of a style in Workbook.Styles.</param>
		public WorksheetCell(string text, string styleId) : this(text, DataType.String)
		{
			_styleId = styleId;
		}

		internal void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("", "Cell", Workbook.SpreadsheetNamespace);
			if (_styleId != null)
			{
				writer.WriteAttributeString("ss", "StyleID", Workbook.SpreadsheetNamespace, _styleId);
			}
			if (_text != null)
			{
				writer.WriteStartElement("", "Data", Workbook.SpreadsheetNamespace);
				writer.WriteAttributeString("ss", "Type", Workbook.SpreadsheetNamespace, TypeName(_type));
				writer.WriteString(DataText(_text, _type));
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// The ss:Type name of a DataType.
		/// </summary>
		private static string TypeName(DataType type)
		{
			switch (type)
			{
				case DataType.Number:
				case DataType.Integer:
					return "Number";
				case DataType.DateTime:
					return "DateTime";
				case DataType.Boolean:
					return "Boolean";
				case DataType.Error:
					return "Error";
				default:
					return "String";
			}
		}

		/// <summary>
		/// Turns "True"/"False" into 1/0 and a date into yyyy-MM-ddTHH:mm:ss, as SpreadsheetML wants.
		/// </summary>
		private static string DataText(string text, DataType type)
		{
			if (type == DataType.Boolean)
			{
				bool b;
				if (bool.TryParse(text, out b))
				{
					return b ? "1" : "0";
				}
			}
			if (type == DataType.DateTime)
			{
				DateTime d;
				if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
				{
					return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
				}
			}
			return text;
		}
	}
}
