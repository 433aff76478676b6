namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// Represents the type of calculation peformed on the Pivot Table.
	/// </summary>
	public enum PTFunction
	{
		/// <summary>
		/// Not Set
		/// </summary>
		NotSet = 0, 

		/// <summary>
		/// Count
		/// </summary>
		Count
	}
}
