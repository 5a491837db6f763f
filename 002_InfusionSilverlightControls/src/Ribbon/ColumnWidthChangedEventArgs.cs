/*
 * Event data for a column width change; it carries no values.
 */
using System;

namespace Infusion.Silverlight.Controls.Ribbon
{
	public class ColumnWidthChangedEventArgs : EventArgs
	{
	}
}
