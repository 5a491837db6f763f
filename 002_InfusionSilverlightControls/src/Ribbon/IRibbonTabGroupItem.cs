/*
 * Contract for items in a ribbon tab group: a parent link, a row span, and real width and height.
 */
namespace Infusion.Silverlight.Controls.Ribbon
{
	public interface IRibbonTabGroupItem
	{
		RibbonTabGroup ParentRibbonTabGroup { get; set; }

		RibbonTabGroupItemRowSpan RibbonTabGroupItemRowSpan { get; }

		double RealWidth { get; }

		double RealHeight { get; }
	}
}
