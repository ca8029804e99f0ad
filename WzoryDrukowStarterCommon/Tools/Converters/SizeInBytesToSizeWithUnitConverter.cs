/*
 * One-way converter that turns a byte count into a size text with a unit, such as "1.50 kB", using
 * SizeWithUnitTools. Null throws ArgumentNullException. Any value that is not a boxed long throws
 * ArgumentException, including int and decimal.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using WzoryDrukowStarterCommon.Tools.Converters.Tools;
using WzoryDrukowStarterCommon.Texts;

namespace WzoryDrukowStarterCommon.Tools.Converters
{
    [ValueConversion(typeof(decimal), typeof(string))]
    public class SizeInBytesToSizeWithUnitConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            if (value is not long)
                throw new ArgumentException(ConverterTexts.IncorrectValue);

            // The value has already been checked to be a long here. If parsing its text fails, 0
            // is used, which shows as "0 B".
            if (!long.TryParse(value.ToString(), out var fileSizeInBytes))
                fileSizeInBytes = 0;

            return SizeWithUnitTools.ConvertFileSizeFromBytesToAppropriateUnits(fileSizeInBytes);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
