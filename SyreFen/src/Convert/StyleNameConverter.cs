using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SyreFen.Convert
{
    /// <summary>
    /// The names of the site's column format styles: "CVP_ShortDateFormat" shows as
    /// "Short Date Format".
    /// </summary>
    public static class StyleNameConverter
    {
        public static Dictionary<string, string> StylesList
        {
            get
            {
                return Styles.StyleManager.Factory.Styles.Keys
                    .ToDictionary(k => k, k => Regex.Replace(Regex.Replace(k, "^CVP_", string.Empty), "(?<=[a-z])(?=[A-Z])", " "));
            }
        }
    }
}
