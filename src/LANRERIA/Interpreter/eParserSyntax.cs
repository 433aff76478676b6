namespace LANRERIA.Interpreter
{
	/// <summary>
	/// Syntaxe používaná parserem.
	/// </summary>
	public enum eParserSyntax
	{
		/// <summary>
		/// cSharp is zero and is therefore the value of an unset field.
		/// </summary>
		cSharp,
		Vb
	}
}
