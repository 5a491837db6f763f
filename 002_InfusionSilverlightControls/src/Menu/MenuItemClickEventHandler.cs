using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Infusion.Silverlight.Controls.Menu
{
    /// <summary>
    /// Represents the method that will handle the Click events of a MenuItem.
    /// </summary>
    /// <param name="sender">The source (MenuItem) of the event.</param>
    /// <param name="e">MouseButtonEventArgs that contains the event data.</param>
    public delegate void MenuItemClickEventHandler(
        object sender, 
        MouseButtonEventArgs e);
}
