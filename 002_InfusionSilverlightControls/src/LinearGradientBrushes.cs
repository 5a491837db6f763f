namespace Infusion.Silverlight.Controls {
    /// <summary>
    /// Defines a collection of LinearGradientBrushes used in the Office 2007 and RibbonBar controls.
    /// </summary>
    public enum LinearGradientBrushes {
        /// <summary>
        /// LinearGradientBrush used for LargeButtons when the mouse is over them.
        /// </summary>
        LargeButtonHighlight,

        /// <summary>
        /// LinearGradientBrush used for LargeButtons when the mouse is over them or they are
        /// selected.
        /// </summary>
        LargeButtonHighlightAndSelected,

        /// <summary>
        /// LinearGradientBrush used for LargeButtons when the mouse is over them and a
        /// split menu is being used.
        /// </summary>
        LargeButtonSemiHighlight,

        /// <summary>
        /// LinearGradientBrush used for the top value in the LargeButtons when the mouse is 
        /// over them and a split menu is being used.
        /// </summary>
        LargeButtonMenuSplitHighlight,

        /// <summary>
        /// LinearGradientBrush used for the bottom value in the LargeButtons when the mouse is 
        /// over them and a split menu is being used.
        /// </summary>
        LargeButtonMenuSplitSemiHighlight,

        /// <summary>
        /// LinearGradientBrush used for the top value in the LargeButtons when the mouse is 
        /// over the LargeButton and a split menu is being used.
        /// </summary>
        LargeButtonMenuSplitHighlightSelected,

        /// <summary>
        /// LinearGradientBrush used for SmallButtons when the mouse is over them.
        /// </summary>
        SmallButtonHighlight,

        /// <summary>
        /// LinearGradientBrush used for SmallButtons when the mouse is over them or they are
        /// selected.
        /// </summary>
        SmallButtonHighlightAndSelected,

        /// <summary>
        /// LinearGradientBrush used for SmallButtons when the mouse is over them and a
        /// split menu is being used.
        /// </summary>
        SmallButtonSemiHighlight,

        /// <summary>
        /// LinearGradientBrush used for the left value in the SmallButtons when the mouse is 
        /// over them and a split menu is being used.
        /// </summary>
        SmallButtonMenuSplitHighlight,

        /// <summary>
        /// LinearGradientBrush used for the right value in the SmallButtons when the mouse is 
        /// over them and a split menu is being used.
        /// </summary>
        SmallButtonMenuSplitSemiHighlight,

        /// <summary>
        /// LinearGradientBrush used for the left value in the SmallButtons when the mouse is 
        /// over the LargeButton and a split menu is being used.
        /// </summary>
        SmallButtonMenuSplitHighlightSelected,

        /// <summary>
        /// LinearGradientBrush used for background of the ButtonGroup.
        /// </summary>
        GroupedButtonBackground,

        /// <summary>
        /// LinearGradientBrush used for grouped ButtonHighlight.
        /// </summary>
        GroupedButtonHighlight,

        /// <summary>
        /// LinearGradientBrush used for grouped ButtonSelected.
        /// </summary>
        GroupedButtonSemiHighlight,

        /// <summary>
        /// LinearGradientBrush used for grouped ButtonHighlight and ButtonSelected.
        /// </summary>
        GroupedButtonSelected,

        /// <summary>
        /// LinearGradientBrush used for grouped buttons when the mouse is over them and they are
        /// selected.
        /// </summary>
        GroupedButtonHighlightAndSelected,

        /// <summary>
        /// LinearGradientBrush used for the up and down buttons in the NumericUpDown control.
        /// </summary>
        NumericUpDownButtonBackgroundHighlighted,

        /// <summary>
        /// LinearGradientBrush used for the up and down buttons in the NumericUpDown control.
        /// </summary>
        NumericUpDownButtonBackgroundHighlightedAndSelected,

        /// <summary>
        /// LinearGradientBrush used for the inner border of the NumericUpDown buttons when they are
        /// highlighted and selected.
        /// </summary>
        NumericUpDownInnerBorderHighlightedAndSelected,

        /// <summary>
        /// LinearGradientBrush used for the inner border of a CheckBox in its normal state.
        /// </summary>
        CheckBoxInnerBorder,

        /// <summary>
        /// LinearGradientBrush used for the inside of a CheckBox in its normal state.
        /// </summary>
        CheckBoxInner,

        /// <summary>
        /// LinearGradientBrush used for the inner border of a CheckBox when the mouse is over it.
        /// </summary>
        CheckBoxInnerBorderHighlighted,

        /// <summary>
        /// LinearGradientBrush used for the inside of a CheckBox when the mouse is over it.
        /// </summary>
        CheckBoxInnerHighlighted,

        /// <summary>
        /// LinearGradientBrush used for the inner border of a CheckBox when it is highlighted and
        /// selected.
        /// </summary>
        CheckBoxInnerBorderHighlightedAndSelected,
        
        /// <summary>
        /// LinearGradientBrush used for the inside of a CheckBox when it is highlighted and
        /// selected.
        /// </summary>
        CheckBoxInnerHighlightedAndSelected,

        /// <summary>
        /// LinearGradientBrush used for the inner border of a disabled CheckBox.
        /// </summary>
        CheckBoxInnerBorderDisabled,
 
        /// <summary>
        /// LinearGradientBrush used for the inside of a disabled CheckBox.
        /// </summary>
        CheckBoxInnerDisabled,

        /// <summary>
        /// LinearGradientBrush used for the button of a DropDownList in its normal state.
        /// </summary>
        DropDownListButtonBackground,

        DropDownListButtonBackgroundHighlighted,

        DropDownListButtonBackgroundSelected,

        /// <summary>
        /// LinearGradientBrush used behind an enabled MenuItem under the mouse; its outline comes
        /// from MenuItemHighlightEnabledStroke.
        /// </summary>
        MenuItemHighlightEnabled,

        /// <summary>
        /// LinearGradientBrush used behind a disabled MenuItem under the mouse; its outline comes
        /// from MenuItemHighlightDisabledStroke.
        /// </summary>
        MenuItemHighlightDisabled,

        /// <summary>
        /// LinearGradientBrushes for the Office button background at rest, on hover and on click,
        /// paired with the OfficeButtonHighlight radial brushes.
        /// </summary>
        OfficeButtonBackground,

        OfficeButtonBackgroundHover,

        OfficeButtonBackgroundClick
    }
}
