/*
 * Converts a solid or linear-gradient brush to an RGB hex string, returning empty for null or
 * other brushes, empty gradients, or fully transparent colors.
 */
using StringDecoding;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Liquid
{
	public partial class Utility
	{
		internal static string BrushToHexColor(Brush brush)
		{
			Color color = default(Color);
			if (brush is SolidColorBrush)
			{
				color = ((SolidColorBrush)brush).Color;
			}
			else if (brush is LinearGradientBrush)
			{
				LinearGradientBrush linearGradientBrush = (LinearGradientBrush)brush;
				if (linearGradientBrush.GradientStops.Count > 0)
				{
					// A gradient is represented by its last stop's color.
					color = linearGradientBrush.GradientStops[linearGradientBrush.GradientStops.Count - 1].Color;
				}
			}
			if (color.A == 0)
			{
				return string.Empty;
			}
			// Color.ToString gives "#AARRGGBB", so Substring(3) drops the hash and alpha:
			// "#FF336699" becomes "336699", appended to the Patterns.Get prefix.
			return Patterns.Get(151114565) + color.ToString().Substring(3);
		}
	}
}
