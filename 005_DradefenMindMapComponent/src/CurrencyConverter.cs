/*
 * WPF converter that shows a number with group separators and no decimals in the current UI
 * culture, and parses such text back through Utility.DoubleParse.
 */
using System;
using System.Windows.Data;

namespace Dradefen.MindMap.Component {
    public class CurrencyConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The "." with no digits after it rounds to a whole number, so 1234567.6 gives
            // "1,234,568" in en-US; 0 gives an empty string because # digits are optional.
            return string.Format(System.Globalization.CultureInfo.CurrentUICulture, "{0:#,#.}", value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            string content = (string)value;
            // Spaces and the culture's group separator are removed first, so "1,234,568" reaches
            // DoubleParse as "1234568".
            return Utility.DoubleParse(content.Replace(" ", "").Replace(System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberGroupSeparator, ""));
        }
    }
}
