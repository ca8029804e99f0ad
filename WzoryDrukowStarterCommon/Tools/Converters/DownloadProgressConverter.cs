/*
 * Multi-binding converter that builds the download progress label from four bound values, in a
 * fixed order: indeterminate flag, downloaded bytes, total bytes and percentage. Sizes and the
 * percentage are formatted by SizeWithUnitTools. A wrong count or a wrong type for any value that
 * is read throws ArgumentException.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using WzoryDrukowStarterCommon.Tools.Converters.Tools;
using WzoryDrukowStarterCommon.Texts;

namespace WzoryDrukowStarterCommon.Tools.Converters
{
    public class DownloadProgressConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null)
                throw new ArgumentNullException(nameof(values));

            // The positions are fixed: 0 is bool, 1 is long downloaded bytes, 2 is long total
            // bytes, 3 is decimal percentage.
            if (values.Length != 4)
                throw new ArgumentException(ConverterTexts.IncorrectValueCount);

            object value;

            value = values[0];
            bool isIndeterminate;
            if (value is bool boolValue)
                isIndeterminate = boolValue;
            else
                throw new ArgumentException(ConverterTexts.IncorrectValueType);

            value = values[1];
            long downloadedContentSize;
            if (value is long longValue)
                downloadedContentSize = longValue;
            else
                throw new ArgumentException(ConverterTexts.IncorrectValueType);

            // With an unknown total, only the downloaded size is shown, for example "512.00 kB".
            // Values 2 and 3 are then never read or type-checked.
            if (isIndeterminate)
                return SizeWithUnitTools.ConvertFileSizeFromBytesToAppropriateUnits(downloadedContentSize);

            value = values[2];
            long contentSize;
            if (value is long longValue2)
                contentSize = longValue2;
            else
                throw new ArgumentException(ConverterTexts.IncorrectValueType);

            value = values[3];
            decimal percentageOfDownload;
            if (value is decimal decimalValue)
                percentageOfDownload = decimalValue;
            else
                throw new ArgumentException(ConverterTexts.IncorrectValueType);

            // For example, 50.5m, 524288 and 1048576 give "50.50% (512.00 kB/1.00 MB)", with
            // separators taken from the configured culture.
            return $"{SizeWithUnitTools.ConvertDecimalToString(percentageOfDownload)}% ({SizeWithUnitTools.ConvertFileSizeFromBytesToAppropriateUnits(downloadedContentSize)}/{SizeWithUnitTools.ConvertFileSizeFromBytesToAppropriateUnits(contentSize)})";
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
