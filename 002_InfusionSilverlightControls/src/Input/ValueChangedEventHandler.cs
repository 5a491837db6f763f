using System.Windows;
using System.Windows.Controls.Primitives;

namespace Infusion.Silverlight.Controls.Input
{
    /// <summary>
    /// Represents the method that will handle the ValueChangedEventHandler to the ValueChanged event of the
    /// NumericUpDown.
    /// </summary>
    /// <param name="sender">The source (NumericUpDown) of the event.</param>
    /// <param name="e">ValueChangedEventArgs that contains the event data.</param>
    public delegate void ValueChangedEventHandler(
        object sender, 
        ValueChangedEventArgs e);
}
