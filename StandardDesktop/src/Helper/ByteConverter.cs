/*
 * Formats a signed byte count as a readable size string with a 1024-based unit suffix and a chosen
 * number of decimal places.
 */
using System;

namespace StandardDesktop.Helper
{
    public static class ByteConverter
    {
        #region Public Methods

        public static string GetByteValue(long value, int decimalPlaces = 2)
        {
            string[] SizeSuffixes = { "bytes", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };

            //http://stackoverflow.com/questions/281640/how-do-i-get-a-human-readable-file-size-in-bytes-abbreviation-using-net/14488941#14488941
            if (value < 0) { return "-" + GetByteValue(-value, decimalPlaces); }
            // Zero is handled here because Math.Log(0) is negative infinity.
            if (value == 0) { return "0.0 bytes"; }

            // The cast truncates the base-1024 logarithm, so 1536 gives mag 1 and is divided by 1L
            // << 10, which prints as "1.50 KB".
            int mag = (int)Math.Log(value, 1024);
            decimal adjustedSize = (decimal)value / (1L << (mag * 10));

            // make adjustment when the value is large enough that
            // it would round up to 1000 or more
            if (Math.Round(adjustedSize, decimalPlaces) >= 1000)
            {
                mag += 1;
                adjustedSize /= 1024;
            }

            return string.Format("{0:n" + decimalPlaces + "} {1}",
                adjustedSize,
                SizeSuffixes[mag]);
        }

        #endregion
    }
}
