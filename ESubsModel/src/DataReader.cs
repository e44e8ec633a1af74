/*
 * Reads one value of type T. It also holds two static helpers that turn blank strings into null
 * and out-of-range dates into DateTime.MinValue, for subclasses to use.
 */
using System;

namespace ESubs.Model
{
    public abstract class DataReader<T>
    {
        public abstract T ReadData();

        public static string SetEmptyToNull(string input)
        {
            if (input is null) return null;
            if (input.Trim() == string.Empty) return null;
            return input;
        }

        public static DateTime FilterMinDateValue(DateTime input)
        {
            // Any date before 1 January 1900 becomes MinValue. For example, 31 December 1899 maps
            // to MinValue, and 1 January 1900 is kept unchanged.
            if (input < new DateTime(1900, 1, 1)) return DateTime.MinValue;
            if (input == DateTime.MaxValue) return DateTime.MinValue;
            return input;
        }
    }
}
