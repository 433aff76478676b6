namespace LANRERIA.TruthValues
{
	/// <summary>
	/// Definice enumerace zastupující typy pravdivostních hodnot.
	/// </summary>
	public enum TypeTruthValueEnum
	{
		/// <summary>
		/// Textový typ.
		/// </summary>
		String,

		/// <summary>
		/// Typ - celé číslo.
		/// </summary>
		Integer,

		/// <summary>
		/// Typ - desetinné číslo.
		/// </summary>
		Double
	}
}
