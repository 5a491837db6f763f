using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Infusion.Silverlight.Controls.Ribbon {
    /// <summary>
    /// Represents the method that will handle the Click events of a RibbonButton.
    /// </summary>
    public delegate void ButtonClickEventHandler(object sender, MouseButtonEventArgs e);
}
