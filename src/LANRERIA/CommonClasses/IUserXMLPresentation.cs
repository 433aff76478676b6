using System.Text;

namespace LANRERIA.CommonClasses
{
	/// <summary>
	/// Interface definující metodu exportu dat do XML prezentace.
	/// </summary>
	public interface IUserXMLPresentation
	{
		/// <summary>
		/// Metoda vracející data jako XML prezentaci.
		/// </summary>
		/// <returns>XML prezentace objektu.</returns>
		StringBuilder GetXmlPresentation();
	}
}
