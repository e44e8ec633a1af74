namespace SyreFen.ExtensionMethods
{
    using System;

    /// <summary>
    /// String Extension class
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// checks a string contains another string
        /// </summary>
        /// <param name="source">source string</param>
        /// <param name="toCheck">string to check</param>
        /// <param name="comp">string comparision method</param>
      /// <returns>true, if match found else false</returns>
        public static bool Contains(this string source, string toCheck, StringComparison comp)
        {
            // A null source throws NullReferenceException. An empty toCheck returns true, since
            // IndexOf finds it at 0.
            return source.IndexOf(toCheck, comp) != -1;
        }
    }
}
