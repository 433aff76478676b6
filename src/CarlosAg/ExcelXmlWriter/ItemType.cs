#region Using directives


#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// Defines if the Item is symbolic as "Grand Total" or is
	/// a valid item.
	/// </summary>
	public enum ItemType
	{
		/// <summary>
		/// The item has not been set.
		/// </summary>
		NotSet = 0,

		/// <summary>
		/// This item represents a "Grand Total"
		/// </summary>
		Grand
	}
}
