#region Using directives

using System.CodeDom;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// Implements a contract to WriteTo CodeMemberMethod's and CodeTypeDeclaration's
	/// </summary>
	public interface ICodeWriter
	{
		/// <summary>
		/// Writes the current object to the CodeMemberMethod
		/// </summary>
		/// <param name="type">The type that will contain this method.</param>
		/// <param name="method">The method where the code should be written</param>
		/// <param name="targetObject">The variable or expression that this method should write to.</param>
		void WriteTo(CodeTypeDeclaration type, CodeMemberMethod method, CodeExpression targetObject);
	}
}
