/*
 * Formats byte counts with binary units (1024-based kB, MB, GB) and decimal values with two
 * decimals. Formatting uses the culture from ApplicationConfiguration, so separators follow that
 * configuration. Each unit branch rounds first, then formats with N.
 */
using System;
using WzoryDrukowStarterCommon.Configuration;

namespace WzoryDrukowStarterCommon.Tools.Converters.Tools
{
    public static class SizeWithUnitTools
    {
        private const int Precision = 2;

        public static string ConvertFileSizeFromBytesToAppropriateUnits(long fileSize)
        {
            // Thresholds are checked from largest to smallest, so each size gets the largest unit
            // it reaches. Zero and negative sizes fall through to bytes.
            if (fileSize >= 1_073_741_824) // GB
            {
                return ConvertFileSizeFromBytesToAppropriateUnits(Math.Round(fileSize / 1073741824m, Precision),
                                                                  Precision, "GB");
            }

            if (fileSize >= 1_048_576) // MB
            {
                return ConvertFileSizeFromBytesToAppropriateUnits(Math.Round(fileSize / 1048576m, Precision),
                                                                  Precision, "MB");
            }

            if (fileSize >= 1_024) // kB
            {
                // Rounding happens before the unit is chosen for display. For example, 1048575
                // bytes is below the MB threshold, but 1023.999 rounds to 1024, giving "1,024.00
                // kB". Math.Round defaults to banker's rounding at midpoints.
                return ConvertFileSizeFromBytesToAppropriateUnits(Math.Round(fileSize / 1024m, Precision),
                                                                  Precision, "kB");
            }

            // Bytes get no decimals, but N0 still adds group separators: 1023 gives "1,023 B" in a
            // culture with comma grouping.
            return ConvertFileSizeFromBytesToAppropriateUnits(fileSize, 0, "B");
        }

        private static string ConvertFileSizeFromBytesToAppropriateUnits(decimal fileSize, int precision, string unit)
        {
            // N adds group separators and fixes the number of decimals to the given precision; the
            // unit follows after a space.
            return fileSize.ToString($"N{precision}",
                                     ApplicationConfiguration.GetInstance().CultureInfo) + $" {unit}";
        }

        /// <summary>
        /// Used for the percentage in the progress label. It always shows two decimals, for example
        /// 7m gives "7.00".
        /// </summary>
        public static string ConvertDecimalToString(decimal fileSize)
        {
            return ConvertDecimalToString(fileSize, Precision);
        }

        private static string ConvertDecimalToString(decimal fileSize, int precision)
        {
            return fileSize.ToString($"N{precision}", ApplicationConfiguration.GetInstance().CultureInfo);
        }
    }
}
