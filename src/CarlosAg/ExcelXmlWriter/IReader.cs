#region Using directives

using System.Xml;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// Implements a contract to read information from the XmlDocument
	/// </summary>
	internal interface IReader
	{
		/// <summary>
		/// Reads the information of the Element.
		/// </summary>
		/// <param name="element">The element were to read the information from.</param>
		void ReadXml(XmlElement element);
	}
}
