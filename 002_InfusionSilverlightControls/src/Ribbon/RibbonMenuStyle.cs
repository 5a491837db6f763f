namespace Infusion.Silverlight.Controls.Ribbon
{
	/// <summary>
	/// The kind of menu a ribbon button opens; the order counts (RibbonButtonGroup widens buttons by it).
	/// </summary>
	public enum RibbonMenuStyle
	{
		NoMenu,
		SpecialDialogMenu,
		SimpleMenu,
		SplitMenu
	}
}
