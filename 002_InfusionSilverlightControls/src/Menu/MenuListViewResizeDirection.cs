namespace Infusion.Silverlight.Controls.Menu
{
    /// <summary>
    /// Defines a list of directions a resizable MenuListView can be resized by the user.
    /// </summary>
    public enum MenuListViewResizeDirection
    {
        /// <summary>
        /// The MenuListView can not be resized.
        /// </summary>
        None,

        /// <summary>
        /// The MenuListView can only be resized vertically.
        /// </summary>
        Vertical,

        /// <summary>
        /// The MenuListView can be resized both vertically and horizontally.
        /// </summary>
        Both
    }
}
