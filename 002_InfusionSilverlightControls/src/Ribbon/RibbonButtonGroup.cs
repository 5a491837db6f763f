/*
 * Lays out a ribbon group's buttons side by side in a templated grid, one column per button, and
 * keeps track of which are selected. OnApplyTemplate looks up the template parts, records how many
 * columns the template declares and calls AddButtons. After that, each change to Buttons clears
 * the grid, trims it back to those columns and calls AddButtons again. Both paths mark the layout
 * dirty, so the next LayoutUpdated sums the column widths and sizes the canvas, clip and outline.
 * SelectedIndex clears either every button or those sharing the chosen button's ToggleGroupID,
 * then selects the chosen one.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace Infusion.Silverlight.Controls.Ribbon
{
	/// <summary>
	/// OnApplyTemplate casts each named part directly, so a part of another type throws there, and
	/// a missing layout root or grid throws when first used.
	/// </summary>
	[TemplatePart(Name = RibbonButtonGroupLayoutRoot, Type = typeof(Canvas))]
	[TemplatePart(Name = ClipRectGeometry, Type = typeof(RectangleGeometry))]
	[TemplatePart(Name = GridButtons, Type = typeof(Grid))]
	[TemplatePart(Name = RectOutline, Type = typeof(Rectangle))]
	[ContentProperty("Buttons")]
	public class RibbonButtonGroup : RibbonTabGroupItem
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of <see cref="RibbonButtonGroup">RibbonButtonGroup</see>.
		/// </summary>
		public RibbonButtonGroup()
			: base()
		{
			this.DefaultStyleKey = typeof(RibbonButtonGroup);

			// The registered default is 0, so this change runs the callback, which ignores -1 as
			// out of range; AddButtons matches no button for -1.
			SelectedIndex = -1;
			// Each instance gets its own collection because the registered property has no default
			// value; changes made before the template is applied are ignored by the handler and
			// read later by AddButtons.
			Buttons = new RibbonButtonGroupButtonCollection();
			Buttons.CollectionChanged += new NotifyCollectionChangedEventHandler(Buttons_CollectionChanged);

			this.Margin = new Thickness(0, 2, 0, 0);
		}

		#endregion Constructor

		#region Public Callbacks


		/// <summary>
		/// <see cref="IsToggleGroupProperty">IsToggleGroupProperty's</see> PropertyChanged Callback.
		/// </summary>
		public static void IsToggleGroupPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			if (args.NewValue != null)
			{
				RibbonButtonGroup bg = (RibbonButtonGroup)obj;
				bool tg;
				// Only buttons already in the collection are updated here; turning the flag off
				// sets them to false, whereas AddButtons only ever sets true.
				if (bool.TryParse(args.NewValue.ToString(), out tg))
				{
					foreach (RibbonButtonGroupButton button in bg.Buttons)
					{
						// Buttons added later are marked when they are laid out.
						button.IsToggleButton = tg;
					}
				}
			}
		}

		/// <summary>
		/// <see cref="SelectedIndexProperty">SelectedIndexProperty's</see> PropertyChanged Callback.
		/// </summary>
		public static void SelectedIndexPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			RibbonButtonGroup buttonGroup = (RibbonButtonGroup)obj;

            if (args.NewValue != null)
            {
                int i = (int)args.NewValue;

                // Out-of-range values, -1 included, change nothing and deselect nothing: with 3
                // buttons, 5 is ignored.
                if (i > -1 && i < buttonGroup.Buttons.Count)
                {
                    // A toggle group clears every button so one stays selected; otherwise only
                    // buttons sharing the target's ToggleGroupID are cleared.
                    if (buttonGroup.IsToggleGroup)
                    {
                        buttonGroup.ToggleAll(false);
                    }
                    else if (buttonGroup.Buttons[i].ToggleGroupID != string.Empty)
                    {
                        buttonGroup.ToggleGroup(buttonGroup.Buttons[i].ToggleGroupID, false);
                    }

                    // A dependency property calls back only on a change, so assigning the current
                    // index again does not run this.
                    buttonGroup.Buttons[i].IsSelected = true;
                }
            }
		}

		#endregion Public Callbacks

		#region Events

		/// <summary>
        /// Handles the LayoutUpdated event of the layout root.
		/// </summary>
		private void ribbonButtonGroupLayoutRoot_LayoutUpdated(object sender, EventArgs e)
		{
            // Sizing runs only when the layout is marked dirty (template applied, buttons changed),
            // not on every layout pass, because this handler fires often.
            if (isLayoutDirty)
            {
                // Cleared first so the size changes below, which cause another layout pass, do not
                // resize again.
                isLayoutDirty = false;

                double width = 0;
                // Width sums each column's raw Width.Value, template columns included, whatever
                // its unit type: columns 30, 24 and 35 give 89.
                foreach (ColumnDefinition cd in gridButtons.ColumnDefinitions)
                {
                    width += cd.Width.Value;
                }

                // Height comes from the first row only, so the template must define at least one
                // row.
                double height = gridButtons.RowDefinitions[0].Height.Value;

                ribbonButtonGroupLayoutRoot.Width = width;

                clipRectGeometry.Rect = new Rect(0, 0, width, height);
                // The outline is one unit larger each way than the clip: 89 by 22 gives 90 by 23.
                rectOutline.Width = width + 1;
                rectOutline.Height = height + 1;
            }

			// Parent assignment repeats on each layout pass until this group has a
			// ParentRibbonTabGroup, since Buttons[0] now points back here.
			if (!isSetParentRibbonButtonGroup)
			{
				for (int i = 0; i < Buttons.Count; i++)
				{
					Buttons[i].ParentRibbonButtonGroup = this;
				}

				if (Buttons.Count > 0 && Buttons[0].ParentRibbonButtonGroup.ParentRibbonTabGroup != null)
                {
					isSetParentRibbonButtonGroup = true;
				}
				
				// With no buttons there is nothing to assign, so retrying stops; buttons added
				// later get their parent from AddButtons.
				if(Buttons.Count == 0)
				{
					isSetParentRibbonButtonGroup = true;
				}

			}
		}

		/// <summary>
		/// Lays the buttons out again when the collection changes after the template is applied.
		/// </summary>
		private void Buttons_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Before the template is applied the grid does not exist; OnApplyTemplate lays out the
			// whole collection then.
			if (templateApplied)
			{
				gridButtons.Children.Clear();
				// Only columns added for buttons are removed. Example: a template with 1 column
				// and 3 buttons has 3 columns; after dropping to 2 buttons it is trimmed to 1 and
				// AddButtons adds 1.
				while (gridButtons.ColumnDefinitions.Count > templateColumnCount)
				{
					gridButtons.ColumnDefinitions.RemoveAt(templateColumnCount);
				}
				AddButtons();
				// Marks the layout dirty so the next LayoutUpdated resizes to the new columns.
				isLayoutDirty = true;
			}
		}
		#endregion Events

		#region Private Variables

		/// <summary>
		/// Names the template must give its parts.
		/// </summary>
		public const string RibbonButtonGroupLayoutRoot = "RibbonButtonGroupLayoutRoot";
		public const string ClipRectGeometry = "ClipRectGeometry";
		public const string GridButtons = "GridButtons";
		public const string RectOutline = "RectOutline";

		internal Canvas ribbonButtonGroupLayoutRoot;
		internal RectangleGeometry clipRectGeometry;
		internal Grid gridButtons;
		internal Rectangle rectOutline;

		bool templateApplied = false;
		/// <summary>
		/// Number of columns the template itself declared, kept on every rebuild.
		/// </summary>
		int templateColumnCount;
		bool isSetParentRibbonButtonGroup = false;
        bool isLayoutDirty = false;

		#endregion Private Variables

		#region Dependency Properties

		#region Public Properties

		/// <summary>
		/// <see cref="Buttons">Buttons' DependencyProperty</see>.
		/// </summary>
		public static readonly DependencyProperty ButtonsProperty =
			DependencyProperty.Register("Buttons", typeof(RibbonButtonGroupButtonCollection), typeof(RibbonButtonGroup), null);

        /// <summary>
        /// <see cref="IsToggleGroup">IsToggleGroup's DependencyProperty</see>.
        /// </summary>
        public static readonly DependencyProperty IsToggleGroupProperty =
            DependencyProperty.Register("IsToggleGroup", typeof(bool), typeof(RibbonButtonGroup), new PropertyMetadata(new PropertyChangedCallback(IsToggleGroupPropertyChanged)));

        /// <summary>
        /// <see cref="SelectedIndex">SelectedIndex's DependencyProperty</see>.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty =
            DependencyProperty.Register("SelectedIndex", typeof(int), typeof(RibbonButtonGroup), new PropertyMetadata(new PropertyChangedCallback(SelectedIndexPropertyChanged)));

		#endregion Public Properties

		#endregion Dependency Properties

		#region Public Methods

		/// <summary>
		/// OnApplyTemplate
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// Setup runs only for the first template; a later template keeps the earlier parts and
			// handler.
			if (!templateApplied)
			{
                isLayoutDirty = true;

				ribbonButtonGroupLayoutRoot = (Canvas)this.GetTemplateChild(RibbonButtonGroupLayoutRoot);
				clipRectGeometry = (RectangleGeometry)this.GetTemplateChild(ClipRectGeometry);
				gridButtons = (Grid)this.GetTemplateChild(GridButtons);
				rectOutline = (Rectangle)this.GetTemplateChild(RectOutline);

				ribbonButtonGroupLayoutRoot.LayoutUpdated += new EventHandler(ribbonButtonGroupLayoutRoot_LayoutUpdated);

				// Read before AddButtons adds columns, so it counts template columns only.
				templateColumnCount = gridButtons.ColumnDefinitions.Count;
				AddButtons();

				templateApplied = true;
			}
		}

		/// <summary>
		/// Puts the buttons into the grid, one column each.
		/// </summary>
		private void AddButtons()
		{
                for (int i = 0; i < Buttons.Count; i++)
                {
                    // A column is added only when none exists at index i, so the first buttons
                    // reuse the template's columns and their widths.
                    if ((gridButtons.ColumnDefinitions.Count - 1) < i)
                    {
                        double width = Buttons[i].ButtonMinWidth;

						// Only buttons 24 wide or less are widened: 6 for any style above NoMenu
						// and 5 more above SpecialDialogMenu, so 24 becomes 35 while 30 stays 30.
						if (width <= 24)
						{
							if (Buttons[i].ButtonMenuStyle > RibbonMenuStyle.NoMenu)
							{
                                width += 6;
							}

                            if (Buttons[i].ButtonMenuStyle > RibbonMenuStyle.SpecialDialogMenu)
                            {
                                width += 5;
                            }
						}

                        gridButtons.ColumnDefinitions.Add(Helper.CreateGridColumnDefinition(width));
                    }

                    Buttons[i].ParentRibbonButtonGroup = this;
                    if (IsToggleGroup)
                    {
                        Buttons[i].IsToggleButton = true;
                    }
					Buttons[i].SetValue(Grid.RowProperty, 0);
					Buttons[i].SetValue(Grid.ColumnProperty, i);

                    // XAML can set SelectedIndex before adding buttons, when the callback ignores
                    // it as out of range, so the selection is applied here; other buttons are not
                    // cleared.
                    if (i == SelectedIndex)
                    {
                        Buttons[i].IsSelected = true;
                    }

                    gridButtons.Children.Add(Buttons[i]);
                }
		}

		/// <summary>
		/// Sets IsSelected to the given value for all <see cref="Buttons">Buttons</see>
		/// and returns the index of the first previously selected button, or -1.
		/// </summary>
		internal int ToggleAll(bool isToggled)
		{
			// Every button is set either way; the return is the first previously selected index,
			// e.g. with buttons 1 and 3 selected, ToggleAll(false) returns 1 and clears both.
			int retVal = -1;
			foreach (RibbonButtonGroupButton button in Buttons)
			{
				if (button.IsSelected)
				{
					if (retVal == -1)
					{
						retVal = Buttons.IndexOf(button);
					}
				}
				button.IsSelected = isToggled;
			}
			return retVal;
		}

		/// <summary>
		/// Sets IsSelected to the given value for the <see cref="Buttons">Buttons</see> in the given toggle group
		/// and returns the index of the first previously selected one, or -1.
		/// </summary>
		internal int ToggleGroup(string toggleGroupID, bool isToggled)
		{
			int retVal = -1;
			foreach (RibbonButtonGroupButton button in Buttons)
			{
                // Buttons outside the group keep their state; the return counts only group
                // members.
                if (button.ToggleGroupID == toggleGroupID)
                {
                    if (button.IsSelected)
                    {
                        if (retVal == -1)
                        {
                            retVal = Buttons.IndexOf(button);
                        }
                    }

                    button.IsSelected = isToggled;
                }
			}
			return retVal;
		}

		#endregion Public Methods

		#region Public Properties

		/// <summary>
		/// Gets/sets the collection of <see cref="RibbonButtonGroupButton">RibbonButtonGroupButtons</see> displayed in this group.
		/// </summary>
		public RibbonButtonGroupButtonCollection Buttons
		{
			get { return (RibbonButtonGroupButtonCollection)GetValue(ButtonsProperty); }
			set { SetValue(ButtonsProperty, value); }
		}

        /// <summary>
        /// Gets/sets whether this group is a toggle buttongroup.
        /// </summary>
        public bool IsToggleGroup
        {
            get { return (bool)GetValue(IsToggleGroupProperty); }
            set { SetValue(IsToggleGroupProperty, value); }
        }

        /// <summary>
        /// Gets/sets the toggled Button.
        /// </summary>
        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

		#endregion Public Properties
	}
}
