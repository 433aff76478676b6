namespace LANRERIA.ResidualLatticeNS.Operations
{
	/// <summary>
	/// Enum s typy Stresserů.
	/// </summary>
	public enum StresserTypeEnum
	{
		/// <summary>
		/// Lukasiewitczův t-norm.
		/// </summary>
		Stresser_I,

		/// <summary>
		/// Godelův t-norm.
		/// </summary>
		Stresser_G,

		/// <summary>
		/// Uživatelský t-norm.
		/// </summary>
		Stresser_U
	}
}
