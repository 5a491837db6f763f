/*
 * Observable button list whose changes make RibbonButtonGroup rebuild its grid.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace Infusion.Silverlight.Controls.Ribbon
{
	public class RibbonButtonGroupButtonCollection : ObservableCollection<RibbonButtonGroupButton>
	{
	}
}
