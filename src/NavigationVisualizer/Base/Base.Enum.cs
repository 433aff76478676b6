namespace NavigationVisualizer.Base
{
	/// <summary>
	/// Represents the state of a drawable object
	/// </summary>
	public enum DraweableObjectStateEnum
	{
        /// <summary>
        /// Selected is declared first, so it is the default value.
        /// </summary>
        Selected,
        Normal,
        Highlighted
	}
}
