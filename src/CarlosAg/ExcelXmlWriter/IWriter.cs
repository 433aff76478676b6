#region Using directives

using System.Xml;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// Implements a contract to write the object's information through an XmlWriter
	/// </summary>
	public interface IWriter
	{
		/// <summary>
		/// Writes the object's information.
		/// </summary>
		/// <param name="writer">The writer that receives the information.</param>
		void WriteXml(XmlWriter writer);
	}
}
