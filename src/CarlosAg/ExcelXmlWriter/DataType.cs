#region Using directives

using System;

#endregion

namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// Enumerates the DataTypes supported by the Worksheet's Cells.
	/// </summary>
	public enum DataType
	{
		/// <summary>
		/// No DataType has been set.
		/// </summary>
		NotSet = 0, 

		/// <summary>
		/// A Sequence of Characters.
		/// </summary>
		String = 1,
		
		/// <summary>
		/// A double value.
		/// </summary>
		Number = 2, 
		
		/// <summary>
		/// A DateTime value.
		/// </summary>
		DateTime = 3, 
		
		/// <summary>
		/// A Boolean value.
		/// </summary>
		Boolean = 4, 

		/// <summary>
		/// A Integer value.
		/// </summary>
		Integer = 5,

		/// <summary>
		/// An error value.
		/// </summary>
		Error = 999
	}
}
