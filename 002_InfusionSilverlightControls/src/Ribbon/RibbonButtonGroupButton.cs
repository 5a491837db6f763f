using System.Windows.Controls.Primitives;

namespace Infusion.Silverlight.Controls.Ribbon
{
	/// <summary>
	/// A button of a RibbonButtonGroup; IsSelected is shown as the checked state.
	/// </summary>
	public class RibbonButtonGroupButton : ToggleButton
	{
		public RibbonButtonGroupButton()
		{
			ToggleGroupID = string.Empty;
			ButtonMinWidth = 24;
		}

		public bool IsToggleButton { get; set; }

		public string ToggleGroupID { get; set; }

		public double ButtonMinWidth { get; set; }

		public RibbonMenuStyle ButtonMenuStyle { get; set; }

		public RibbonButtonGroup ParentRibbonButtonGroup { get; set; }

		public bool IsSelected
		{
			get { return IsChecked == true; }
			set { IsChecked = value; }
		}

		protected override void OnToggle()
		{
			RibbonButtonGroup group = ParentRibbonButtonGroup;
			if (group != null && (group.IsToggleGroup || ToggleGroupID != string.Empty))
			{
				// Selecting through the group clears the others; -1 first so a repeated click re-selects.
				group.SelectedIndex = -1;
				group.SelectedIndex = group.Buttons.IndexOf(this);
			}
			else if (IsToggleButton)
			{
				base.OnToggle();
			}
		}
	}
}
