namespace LANRERIA.Navigation.BaseClass
{
	/// <summary>
	/// Enumerace obsahující seznam úplných globálních funkcí.
	/// </summary>
	public enum GlobalFunctionEnum
	{
		/// <summary>
		/// Vrací počet kompletu.
		/// </summary>
		FnCount,

		/// <summary>
		/// Vrací celkovou sumu hodnot podle indexu zadané veličiny u zadané podmnokiny souboru.
		/// </summary>
		FnSum,

		/// <summary>
		/// Vrací průměrnou hodnotu podle indexu zadané veličiny u zadané podmnokiny souboru.
		/// </summary>
		FnAVG,

		/// <summary>
		/// Vrací nejmenší hodnotu podle indexu zadané veličiny u zadané podmnokiny souboru.
		/// </summary>
		FnMin,

		/// <summary>
		/// Vrací největší hodnotu podle indexu zadané veličiny u zadané podmnokiny souboru.
		/// </summary>
		FnMax
	}
}
