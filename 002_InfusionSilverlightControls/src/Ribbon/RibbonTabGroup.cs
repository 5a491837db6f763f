using System.Windows.Controls;

namespace Infusion.Silverlight.Controls.Ribbon
{
	/// <summary>
	/// A group of a ribbon tab: lays its items side by side.
	/// </summary>
	public class RibbonTabGroup : StackPanel
	{
		public RibbonTabGroup()
		{
			Orientation = Orientation.Horizontal;
		}
	}
}
