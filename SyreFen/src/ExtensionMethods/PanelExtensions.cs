namespace SyreFen.ExtensionMethods
{
    using System;
    using System.Text.RegularExpressions;

    using Sage.Common.Contracts;
    using Sage.Workspace.Core;

    /// <summary>
    /// Exrensions for Panel.
    /// </summary>
    public static class PanelExtensions
    {
        /// <summary>
        /// get the  friendly linked panel name
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>friendly linked panel name</returns>
        public static string GetFriendlyLinkedPanelName(this string Id)
        {
            string returnValue = string.Empty;
            // The first "Cp" plus digits anywhere in Id is used, in any case: "Cp12" and "xcp3y"
            // give "ContentPanel12" and "ContentPanel3". No match gives an empty string, and a
            // null Id throws.
            string pattern = @"(?<cp>Cp)(?<number>[0-9]+)";
            Regex r = new Regex(pattern, RegexOptions.IgnoreCase);
            Match m = r.Match(Id);

            if (m.Success)
            {
                returnValue = m.Value.Replace(m.Groups["cp"].Value, "ContentPanel");
            }

            return returnValue;
        }
    }
}
