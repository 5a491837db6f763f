using System.Windows.Controls;

namespace Infusion.Silverlight.Controls.Menu
{
	/// <summary>
	/// The menu that hosts IMenuItem entries.
	/// </summary>
	public class Menu : Control
	{
	}
}
