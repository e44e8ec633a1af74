namespace ESubs.ViewModel
{
    using System;
    using System.ComponentModel;
    using System.Reflection;

    /// <summary>
    ///     Class of static methods to convert various types
    /// </summary>
    public static class Converter
    {
        /// <summary>
        ///     Converts the specified value
        /// </summary>
        /// <param name="value">enumeration type</param>
        /// <returns>converted enum value string, if possible</returns>
        public static string Convert(Enum value)
        {
            // Undefined values, such as combined flags or out-of-range numbers, have no matching
            // field, so an empty string is returned for them.
            if (Enum.IsDefined(value.GetType(), value))
            {
                DescriptionAttribute[] descriptions = GetDescriptionAttributes(value);
                if (descriptions.Length > 0)
                {
                    // Only the first Description attribute is used, and an enum value without one
                    // returns an empty string.
                    return descriptions[0].Description;
                }
            }

            return string.Empty;
        }

        /// <summary>
        ///     Converts the specified value.
        /// </summary>
        /// <param name="value">bool to convert.</param>
        /// <returns>"Yes" if the value is true, otherwise "No"</returns>
        public static string Convert(bool value)
        {
            string convertedString = "No";

            try
            {
                // calling bool.Parse instead of
                // Convert.ToBoolean since we have to
                // throw an exception on error
                if (bool.Parse(value.ToString()))
                {
                    convertedString = "Yes";
                }
            }
            catch (Exception)
            {
                // swallow exception
            }

            return convertedString;
        }

        /// <summary>
        ///     Gets the description attributes.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>Enum DescriptionAttributes</returns>
        private static DescriptionAttribute[] GetDescriptionAttributes(Enum value)
        {
            // Looks up the enum field by its name. This relies on IsDefined having been checked
            // first, because an undefined value gives no field.
            return GetDescriptionAttributes(value.GetType().GetField(value.ToString()));
        }

        /// <summary>
        ///     Gets the description attributes.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>MemberInfo DescriptionAttributes</returns>
        private static DescriptionAttribute[] GetDescriptionAttributes(MemberInfo value)
        {
            return (DescriptionAttribute[])value.GetCustomAttributes(typeof(DescriptionAttribute), false);
        }
    }
}
