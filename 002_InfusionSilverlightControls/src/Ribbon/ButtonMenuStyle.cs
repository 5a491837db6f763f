namespace Infusion.Silverlight.Controls.Ribbon {
    /// <summary>
    /// Describes the different types of menus that a RibbonButton can have attached
    /// to it.
    /// </summary>
    public enum ButtonMenuStyle {
        /// <summary>
        /// The RibbonButton does not have a menu attached to it.
        /// </summary>
        None,

        /// <summary>
        /// The RibbonButton has a text menu attached to it.
        /// </summary>
        Simple,

        /// <summary>
        /// The RibbonButton has a fancy split menu attached to it.
        /// </summary>
        Split
    }
}
