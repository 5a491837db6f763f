using System;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Infusion.Silverlight.Controls.Input {
    /// <summary>
    /// Represents the method that will handle the CheckedEventHandler to the CheckedChange event of the CheckButtons.
    /// </summary>
    /// <param name="sender">The source (CheckButton) of the event.</param>
    /// <param name="e">EventArgs that contains the event data.</param>
    public delegate void CheckedEventHandler(
        object sender,
        EventArgs e);
}
