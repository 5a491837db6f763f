/*
 * Builds a Grid column definition with a fixed pixel width, using GridLength's absolute-unit
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace Infusion.Silverlight.Controls
{
	public static class Helper
	{
		public static ColumnDefinition CreateGridColumnDefinition(double width)
		{
			ColumnDefinition columnDefinition = new ColumnDefinition();
			columnDefinition.Width = new GridLength(width);
			return columnDefinition;
		}
	}
}
