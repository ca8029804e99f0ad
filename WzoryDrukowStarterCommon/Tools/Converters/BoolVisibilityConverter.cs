/*
 * Two-way WPF converter between bool and Visibility, with an optional parameter that inverts the
 * mapping. True maps to Visible and false to Collapsed, so hidden elements give up their layout
 * space. A null value becomes Hidden instead.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using WzoryDrukowStarterCommon.Texts;

namespace WzoryDrukowStarterCommon.Tools.Converters
{
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BoolVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null is not treated as false: it yields Hidden, which keeps the element's space,
            // whereas false yields Collapsed.
            if (value == null)
                return Visibility.Hidden;

            if (value is not bool)
                throw new ArgumentException(ConverterTexts.IncorrectValue);

            bool visible = (bool) value;

            // Only a parameter that parses to the integer 1 inverts the result. A null parameter,
            // any other number or unparsable text leaves the value as is, because negationAsInt is
            // then 0.
            if (!int.TryParse(parameter?.ToString(), out var negationAsInt))
                negationAsInt = 0;

            if (negationAsInt == 1)
                visible = !visible;

            return visible ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return Visibility.Hidden;

            if(value is not Visibility)
                throw new ArgumentException(ConverterTexts.IncorrectValue);

            // Hidden and Collapsed both convert back to false, so a round trip from false gives
            // Collapsed again but not Hidden.
            bool visible = (Visibility) value == Visibility.Visible;

            if (!int.TryParse(parameter?.ToString(), out var negationAsInt))
                negationAsInt = 0;

            if (negationAsInt == 1)
                visible = !visible;

            return visible;
        }
    }
}
