/*
 * Shows an element only when its bound text has visible characters. The string is reduced to a
 * bool and handed to BoolVisibilityConverter together with the same parameter, so a parameter of 1
 * inverts the result.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WzoryDrukowStarterCommon.Tools.Converters
{
    [ValueConversion(typeof(string), typeof(Visibility))]
    public class StringVisibilityConverter : IValueConverter
    {
        private readonly BoolVisibilityConverter boolVisibilityConverter;

        public StringVisibilityConverter()
        {
            boolVisibilityConverter = new BoolVisibilityConverter();
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value is not string)
                throw new ArgumentNullException(nameof(value));

            // Null, empty and whitespace-only text all become false and therefore Collapsed, not
            // Hidden, because the inner converter receives a non-null bool.
            return boolVisibilityConverter.Convert(!string.IsNullOrWhiteSpace((string) value), targetType, parameter, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
