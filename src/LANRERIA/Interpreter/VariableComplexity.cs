namespace LANRERIA.Interpreter
{
	/// <summary>
	/// enum používaný k určení někter´ch vnitřních property tříd
	/// </summary>
	public enum VariableComplexity
	{
		/// <summary>
		/// This is the only member, so it is also the default value.
		/// </summary>
		normal
	}
}
