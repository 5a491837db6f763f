namespace Infusion.Silverlight.Controls {
    /// <summary>
    /// Defines a collection of SolidColorBrushes used in the Office 2007 and Ribbon controls.
    /// </summary>
    public enum SolidColorBrushes {
        /// <summary>
        /// SolidColorBrush used for all transparent.
        /// </summary>
        Transparent,

        /// <summary>
        /// SolidColorBrush used for the outer border of a LargeButton.
        /// </summary>
        LargeButtonOuterBorder,

        /// <summary>
        /// SolidColorBrush used for the inner border of a LargeButton.
        /// </summary>
        LargeButtonInnerBorder,

        /// <summary>
        /// SolidColorBrush used for the outer border of a LargeButton that is selected.
        /// </summary>
        LargeButtonOuterBorderSelected,

        /// <summary>
        /// SolidColorBrush used for the inner border of a LargeButton that is selected.
        /// </summary>
        LargeButtonInnerBorderSelected,

        /// <summary>
        /// SolidColorBrush used for the middle bar of a LargeButton that has a split menu.
        /// </summary>
        LargeButtonMenuSplitOuterBorder,

        /// <summary>
        /// SolidColorBrush used for the line inside the middle bar of a LargeButton 
        /// that has a split menu.
        /// </summary>
        LargeButtonMenuSplitInnerBorder,

        /// <summary>
        /// SolidColorBrush used for the outer border of a SmallButton.
        /// </summary>
        SmallButtonOuterBorder,

        /// <summary>
        /// SolidColorBrush used for the inner border of a SmallButton.
        /// </summary>
        SmallButtonInnerBorder,

        /// <summary>
        /// SolidColorBrush used for the outer border of a SmallButton 
        /// when the mouse is over it or it is selected.
        /// </summary>
        SmallButtonOuterBorderHighlightAndSelected,

        /// <summary>
        /// SolidColorBrush used for the inner border of a SmallButton when the mouse is over it 
        /// or it is selected.
        /// </summary>
        SmallButtonInnerBorderHighlightAndSelected,

        /// <summary>
        /// SolidColorBrush used for the outer border of the right side of a SmallButton 
        /// that has a split menu.
        /// </summary>
        SmallButtonOuterBorderSelected,

        /// <summary>
        /// SolidColorBrush used for the inner border of the right side of a SmallButton 
        /// when the mouse is over it or it is selected.
        /// </summary>
        SmallButtonInnerBorderSelected,

        /// <summary>
        /// SolidColorBrush used for the middle bar of a SmallButton that has a split menu.
        /// </summary>
        SmallButtonMenuSplitOuterBorder,

        /// <summary>
        /// SolidColorBrushes for the NumericUpDown main border and background, each with a
        /// highlighted variant.
        /// </summary>
        NumericUpDownMainBorder,

        NumericUpDownMainBorderHighlighted,

        NumericUpDownBackground,

        NumericUpDownBackgroundHighlighted,

        /// <summary>
        /// SolidColorBrushes for the outer and inner borders of the NumericUpDown buttons; the
        /// highlighted and selected inner border is a LinearGradientBrush instead.
        /// </summary>
        NumericUpDownOuterBorder,

        NumericUpDownInnerBorder,

        NumericUpDownOuterBorderHighlighted,

        NumericUpDownInnerBorderHighlighted,

        NumericUpDownOuterBorderHighlightedAndSelected,

        /// <summary>
        /// SolidColorBrushes for CheckBox text, enabled and disabled.
        /// </summary>
        CheckBoxTextEnabled,

        CheckBoxTextDisabled,

        /// <summary>
        /// SolidColorBrushes for the CheckBox outer border and background in each state, matching
        /// the CheckBoxInner gradient brushes.
        /// </summary>
        CheckBoxBorder,

        CheckBoxBackground,

        CheckBoxBorderHighlighted,

        CheckBoxBackgroundHighlighted,

        CheckBoxBorderHighlightedAndSelected,

        CheckBoxBackgroundHighlightedAndSelected,

        CheckBoxBorderDisabled,

        CheckBoxBackgroundDisabled,

        /// <summary>
        /// SolidColorBrushes for the DropDownList body and its button, each with highlighted or
        /// selected variants.
        /// </summary>
        DropDownListBackground,

        DropDownListBackgroundHighlighted,

        DropDownListBorder,

        DropDownListBorderHighlighted,

        DropDownListButtonBorder,

        DropDownListButtonBorderHighlighted,

        DropDownListButtonBorderSelected,

        /// <summary>
        /// SolidColorBrushes for MenuItem text and for the border of a MenuItem that opens a sub
        /// menu.
        /// </summary>
        MenuItemTextEnabled,

        MenuItemTextDisabled,

        MenuItemSubMenuBorder,

        MenuItemSubMenuBorderHighlight,

        /// <summary>
        /// SolidColorBrushes for the outline drawn with the MenuItemHighlight gradient brushes.
        /// </summary>
        MenuItemHighlightEnabledStroke,

        MenuItemHighlightDisabledStroke,

        /// <summary>
        /// SolidColorBrushes for the Office button border and its background border at rest, on
        /// hover and on click.
        /// </summary>
        OfficeButtonBorder,

        OfficeButtonBorderHover,

        OfficeButtonBorderClick,

        OfficeButtonBackgroundBorder,

        OfficeButtonBackgroundBorderHover,

        OfficeButtonBackgroundBorderClick
    }
}
