/*
 * The row spans a ribbon tab group item can take: one, two or three.
 */
namespace Infusion.Silverlight.Controls.Ribbon
{
	public enum RibbonTabGroupItemRowSpan
	{
		One,
		Two,
		Three
	}
}
