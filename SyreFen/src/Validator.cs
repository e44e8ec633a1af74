using System.Text.RegularExpressions;

namespace SyreFen
{
    public static class Validator
    {
        /// <summary>
        /// Letters and digits with single spaces between words, plus at most one trailing space.
        /// "Net Amount" passes, while "Net  Amount" and " Net" fail. An empty string passes.
        /// </summary>
        const string REG_EXP = @"^([a-zA-Z0-9]+(\s[a-zA-Z0-9]+)*\s?)?$";
        /// <summary>
        /// Same shape as names but also allows '{', '/' and '}', so "{Sales}/Region" passes.
        /// </summary>
        const string REG_EXP_CATEGORY = @"^([a-zA-Z0-9{/}]+(\s[a-zA-Z0-9{/}]+)*\s?)?$";
        const string REG_EXP_CAPTION = @"[<>]";
        /// <summary>
        /// check for specific pattren for column/report name
        /// </summary>
        /// <param name="name">value to validate</param>
        /// <returns>returns TRUE if value matches pattern</returns>
        public static bool ValidateValue(string name)
        {
            bool containsPattern = false;
            Regex regex = new Regex(REG_EXP, RegexOptions.IgnoreCase);
            containsPattern = regex.IsMatch(name);
            return containsPattern;
        }
        /// <summary>
        /// check for specific pattren for category value
        /// </summary>
        /// <param name="category">value to validate</param>
        /// <returns>returns TRUE if value matches pattern</returns>
        public static bool ValidateCategory(string category)
        {
            bool containsPattern = false;
            Regex regex = new Regex(REG_EXP_CATEGORY, RegexOptions.IgnoreCase);
            containsPattern = regex.IsMatch(category);
            return containsPattern;
        }
        /// <summary>
        /// check for specific pattren for check for &lt; and &gt;
        /// </summary>
        /// <param name="name">value to validate</param>
        /// <returns>returns TRUE if value matches pattern</returns>
        public static bool ValidateCaption(string name)
        {
            // A caption is valid when it contains no '<' or '>', so an empty caption is valid.
            bool containsPattern = true;
            Regex regex = new Regex(REG_EXP_CAPTION, RegexOptions.IgnoreCase);
            containsPattern = regex.IsMatch(name);
            //as the check for < and> should be inverted, containsPattern is set true & returns inverted value 
            return !containsPattern;
        }
    }
}
