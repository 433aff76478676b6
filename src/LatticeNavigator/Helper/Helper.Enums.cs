namespace LatticeNavigator.Helper
{
    /// <summary>
    /// Represents display state of a MessageBox to showing the user
    /// </summary>
    public enum MessageStateEnum
    {
        /// <summary>
        /// Display styles for a message shown to the user.
        /// </summary>
        Normal,
        Bold,
        Warninig,
        Error,
        Done
    }
}
