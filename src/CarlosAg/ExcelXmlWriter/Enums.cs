namespace CarlosAg.ExcelXmlWriter
{
	/// <summary>
	/// Defines a Stylesheet Position type
	/// </summary>
	public enum StylePosition
	{
		/// <summary>
		/// No position
		/// </summary>
		NotSet = 0, 
		
		/// <summary>
		/// The left position
		/// </summary>
		Left, 

		/// <summary>
		/// The top position
		/// </summary>
		Top, 
		
		/// <summary>
		/// The right position
		/// </summary>
		Right, 
		
		/// <summary>
		/// The bottom position.
		/// </summary>
		Bottom
	}

	/// <summary>
	/// Encapsulates the Horizontal Alignment Types.
	/// </summary>
	public enum StyleHorizontalAlignment
	{
		/// <summary>
		/// Automatic Alignment.
		/// </summary>
		Automatic = 0, 
		
		/// <summary>
		/// Align to the left.
		/// </summary>
		Left, 
		
		/// <summary>
		/// Center the content horizontally.
		/// </summary>
		Center, 
		
		/// <summary>
		/// Align to the right.
		/// </summary>
		Right, 
		
		/// <summary>
		/// Fill the content
		/// </summary>
		Fill, 
		
		/// <summary>
		/// Justify the content.
		/// </summary>
		Justify, 
		
		/// <summary>
		/// Center across selection.
		/// </summary>
		CenterAcrossSelection, 
		
		/// <summary>
		/// Not Documented.
		/// </summary>
		Distributed, 
		
		/// <summary>
		/// Not Documented.
		/// </summary>
		JustifyDistributed
	}

	/// <summary>
	/// Encapsulates the Vertical Align Type.
	/// </summary>
	public enum StyleVerticalAlignment
	{
		/// <summary>
		/// Automatic Alignment.
		/// </summary>
		Automatic = 0, 
		
		/// <summary>
		/// Align to the top.
		/// </summary>
		Top, 
		
		/// <summary>
		/// Align to the bottom.
		/// </summary>
		Bottom, 
		
		/// <summary>
		/// Center the content.
		/// </summary>
		Center, 
		
		/// <summary>
		/// Justify the content.
		/// </summary>
		Justify, 
		
		/// <summary>
		/// Not Documented.
		/// </summary>
		Distributed, 
		
		/// <summary>
		/// Not Documented.
		/// </summary>
		JustifyDistributed
	}

	/// <summary>
	/// Encapsulates the reading order
	/// </summary>
	public enum StyleReadingOrder
	{
		/// <summary>
		/// Not specified.
		/// </summary>
		NotSet = 0,

		/// <summary>
		/// Not Documented
		/// </summary>
		Context,

		/// <summary>
		/// From right to left.
		/// </summary>
		RightToLeft,

		/// <summary>
		/// From left to right.
		/// </summary>
		LeftToRight 
	}

	/// <summary>
	/// Encapsulates the Underline Styles
	/// </summary>
	public enum UnderlineStyle
	{
		/// <summary>
		/// None.
		/// </summary>
		None = 0,

		/// <summary>
		/// Single underline.
		/// </summary>
		Single,

		/// <summary>
		/// Double underline.
		/// </summary>
		Double,

		/// <summary>
		/// A single accounting.
		/// </summary>
		SingleAccounting,

		/// <summary>
		/// A double accounting.
		/// </summary>
		DoubleAccounting
	}

	/// <summary>
	/// Encapsules the Interior Pattern Types
	/// </summary>
	public enum StyleInteriorPattern
	{
		/// <summary>
		/// Not specified.
		/// </summary>
		NotSet = 0, 
		
		/// <summary>
		/// None
		/// </summary>
		None, 
		
		/// <summary>
		/// Solid.
		/// </summary>
		Solid, 
		
		/// <summary>
		/// Gray 75%
		/// </summary>
		Gray75, 

		/// <summary>
		/// Gray 50%
		/// </summary>
		Gray50, 

		/// <summary>
		/// Gray 25%
		/// </summary>
		Gray25, 

		/// <summary>
		/// Gray 12.5%
		/// </summary>
		Gray125, 

		/// <summary>
		/// Gray 6.25%
		/// </summary>
		Gray0625, 

		/// <summary>
		/// Horizontal striped
		/// </summary>
		HorzStripe, 

		/// <summary>
		/// Vertical striped
		/// </summary>
		VertStripe, 

		/// <summary>
		/// Reverse Diagonal striped 
		/// </summary>
		ReverseDiagStripe, 

		/// <summary>
		/// Diagonal striped.
		/// </summary>
		DiagStripe, 

		/// <summary>
		/// Diagonal cross.
		/// </summary>
		DiagCross, 

		/// <summary>
		/// Thick diagonal cross.
		/// </summary>
		ThickDiagCross, 

		/// <summary>
		/// Thin horizontal striped.
		/// </summary>
		ThinHorzStripe, 

		/// <summary>
		/// Thin vertical striped
		/// </summary>
		ThinVertStripe, 

		/// <summary>
		/// Thin reverse diagonal striped
		/// </summary>
		ThinReverseDiagStripe, 
		
		/// <summary>
		/// Thin diagonal striped
		/// </summary>
		ThinDiagStripe, 
		
		/// <summary>
		/// Thin horizontal cross
		/// </summary>
		ThinHorzCross, 

		/// <summary>
		/// Thin diagnoal cross
		/// </summary>
		ThinDiagCross
	}

	/// <summary>
	/// Specifies the page Orientation
	/// </summary>
	public enum Orientation
	{
		/// <summary>
		/// No Orientation specified.
		/// </summary>
		NotSet = 0,

		/// <summary>
		/// A Virtical orientation.
		/// </summary>
		Portrait, 

		/// <summary>
		/// A horizontal orientation.
		/// </summary>
		Landscape
	}

	/// <summary>
	/// Specifies the dash or continuous lines
	/// </summary>
	public enum LineStyleOption
	{
		/// <summary>
		/// Not Set
		/// </summary>
		NotSet = 0,

		/// <summary>
		/// Continuous line.
		/// </summary>
		Continuous, 

		/// <summary>
		/// A dotted line.
		/// </summary>
		Dot, 

		/// <summary>
		/// A dashed line.
		/// </summary>
		Dash, 

		/// <summary>
		/// A dash and a dot.
		/// </summary>
		DashDot, 

		/// <summary>
		/// A dash and two dots.
		/// </summary>
		DashDotDot, 
		
		/// <summary>
		/// A slanted dash dot.
		/// </summary>
		SlantDashDot, 

		/// <summary>
		/// A double line.
		/// </summary>
		Double
	}

	/// <summary>
	/// Different ways to display the errors.
	/// </summary>
	public enum PrintErrorsOption
	{
		/// <summary>
		/// Displayed Errors.
		/// </summary>
		Displayed = 0,

		/// <summary>
		/// Blank errors.
		/// </summary>
		Blank, 

		/// <summary>
		/// Dash Errors
		/// </summary>
		Dash, 

		/// <summary>
		/// Not Applicable errors.
		/// </summary>
		NA
	}

	/// <summary>
	/// Specifies the different ways to print comments.
	/// </summary>
	public enum PrintCommentsLayout
	{
		/// <summary>
		/// None are printed.
		/// </summary>
		None = 0, 

		/// <summary>
		/// As many as fit will be printed at the end of the worksheet. 
		/// The rest will be ignored.
		/// </summary>
		SheetEnd, 

		/// <summary>
		/// The comments will be printed in the same location as they appear in the worksheet;
		/// magenta outline will not be printed.
		/// </summary>
		InPlace
	}
}

namespace CarlosAg.ExcelXmlWriter.Schemas
{
	/// <summary>
	/// Defines the content types.
	/// </summary>
	public enum SchemaContent
	{
		/// <summary>
		/// is not set.
		/// </summary>
		NotSet = 0, 

		///<summary>
		///specifies that the element will contain only elements in its content. 
		///In other words, the element will have only child elements, not any text.
		///</summary>
		eltOnly
	}
}
