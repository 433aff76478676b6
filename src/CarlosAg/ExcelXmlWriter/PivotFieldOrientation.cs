namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// Defines what kind of pivots are supported.
	/// </summary>
	public enum PivotFieldOrientation
	{
		/// <summary>
		/// Not set
		/// </summary>
		NotSet = 0, 

		/// <summary>
		/// Pivot By Rows
		/// </summary>
		Row, 

		/// <summary>
		/// Pivot by data.
		/// </summary>
		Data
	}
}
