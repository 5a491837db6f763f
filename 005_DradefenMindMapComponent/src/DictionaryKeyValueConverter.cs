/*
 * Generic one-way converter that shows the key text of a KeyValuePair<TKey, TValue>. Any other
 * value, and every ConvertBack call, yields null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;

namespace Dradefen.MindMap.Component {
    public class DictionaryKeyValueConverter<TKey, TValue> : IValueConverter {
        #region IValueConverter Members

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return null;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // The type check needs exact type arguments, so a KeyValuePair<string, object> does
            // not match a converter closed over <string, int>.
            if (!(value is KeyValuePair<TKey, TValue>)) {
                return null;
            }
            KeyValuePair<TKey, TValue> kv = (KeyValuePair<TKey, TValue>)value;
            TKey key = kv.Key;
            return key.ToString();
        }

        #endregion
    }
}
