using System.Windows;
using System.Windows.Controls.Primitives;

namespace Infusion.Silverlight.Controls.Ribbon {
    /// <summary>
    /// A delegate used for the column width change event.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">ColumnWidthChangedEventArgs that contains the event data</param>
    public delegate void ColumnWidthChangedEventHandler(
        object sender, ColumnWidthChangedEventArgs e);
}
