using System;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Infusion.Silverlight.Controls.Input {
    /// <summary>
    /// Represents the method that will handle the UncheckedEventHandler to the UncheckedChange event of the CheckButtons.
    /// </summary>
    /// <param name="sender">The source (CheckButton) of the event.</param>
    /// <param name="e">EventArgs that contains the event data.</param>
    public delegate void UncheckedEventHandler(
        object sender,
        EventArgs e);
}
