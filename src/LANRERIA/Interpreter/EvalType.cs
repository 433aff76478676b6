namespace LANRERIA.Interpreter
{
	/// <summary>
	/// Typy vyhodnocovaných hodnot.
	/// </summary>
	public enum EvalType
	{
		/// <summary>
		/// Unknown is first, so it is the value of default(EvalType).
		/// </summary>
		Unknown,
		Number,
		Boolean,
		String,
		Date,
		Object
	}
}
