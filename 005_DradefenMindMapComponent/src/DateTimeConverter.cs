/*
 * One-way WPF converter that formats a DateTime with the MyResources.Language.FORMAT_VERT format
 * string. ConvertBack returns Binding.DoNothing, so edits never reach the source.
 */
using System;
using System.Windows.Data;
using Dradefen.MindMap.Component.Properties;
using System.Globalization;

namespace Dradefen.MindMap.Component {
    public class DateTimeConverter : IValueConverter {


        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            return ((DateTime)value).ToString(MyResources.Language.FORMAT_VERT);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            return Binding.DoNothing;
        }
    }
}
