/*
 * One-way value converter that turns a bound Attributes dictionary into the value stored under a
 * fixed key, letting each grid column pull one cell from a row's dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Data;

namespace BindingToDictionary
{
    public class DictionaryConverter : IValueConverter
    {
        string Key;

        public DictionaryConverter(string key)
        {
            this.Key = key;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Dictionary<string, object> attributes = value as Dictionary<string, object>;
            // A missing key or a value of any other type makes this throw.
            return attributes[this.Key];
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back from the grid throws, so edits cannot reach the dictionary.
            throw new NotImplementedException();
        }
    }
}
