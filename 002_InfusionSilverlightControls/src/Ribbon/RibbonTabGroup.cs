using System.Windows;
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

		protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
		{
			base.OnVisualChildrenChanged(visualAdded, visualRemoved);
			RibbonTabGroupItem item = visualAdded as RibbonTabGroupItem;
			if (item != null)
			{
				item.ParentRibbonTabGroup = this;
			}
		}
	}
}
