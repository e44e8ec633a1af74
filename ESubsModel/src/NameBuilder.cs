/*
 * Normalises name parts for submission. It maps free-text titles to a fixed set, keeps at most two
 * space-separated forename tokens, and joins forename arrays back into one string.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;


namespace ESubs.Model
{
    public static class NameBuilder
    {
        /// <summary>
        /// Matching ignores case and outer spaces, so "  mrs. " gives "Mrs"; null or any unlisted
        /// title gives null.
        /// </summary>
        public static string Title(string title)
        {
            if (title == null)
            {
                return null;
            }

            switch (title.ToUpperInvariant().Trim())
            {
                case "MR":
                case "MR.":
                    return "Mr";
                case "MRS":
                case "MRS.":
                    return "Mrs";
                case "MISS":
                case "MISS.":
                    return "Miss";
                case "MS":
                case "MS.":
                    return "Ms";
                case "SIR":
                    return "Sir";
                case "DR":
                case "DR.":
                    return "Dr";
                case "PROF":
                case "PROF.":
                    return "Prof";
                case "REV":
                case "REV.":
                case "THE REV":
                case "THE REV.":
                    return "Rev";
                case "HON":
                case "HON.":
                case "THE HON":
                case "THE HON.":
                    return "Hon";
            }
            return null;
        }

        /// <summary>
        /// Splits on spaces and keeps at most two tokens. The first token is always kept; a later
        /// one is kept only if it contains an ASCII letter anywhere, because the pattern is
        /// unanchored. "John 12 Paul" gives ["John", "Paul"]. Null, empty or all-space input gives
        /// [""].
        /// </summary>
        public static string[] ForeNames(string forenames)
        {
            if (null == forenames)
            {
                return new[] {""};
            }

            string[] splitForenames = forenames.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            var retVal = new List<string>();
            for (int i = 0; i < splitForenames.Length && retVal.Count < 2; ++i)
            {
                if (retVal.Count <= 0 || Regex.IsMatch(splitForenames[i], "[A-Za-z][A-Za-z&apos;\\-]*"))
                {
                    retVal.Add(splitForenames[i]);
                }
            }

            // The character checks below run only when a token was found, which means the input is
            // not empty.
            if (retVal.Count > 0)
            {
                // Leading and trailing spaces of the input carry over onto the first and last
                // tokens: " Ann Marie " gives [" Ann", "Marie "].
                if (forenames[0] == ' ')
                {
                    retVal[0] = retVal[0].Insert(0, " ");
                }

                if (forenames[forenames.Length - 1] == ' ')
                {
                    string s = retVal[retVal.Count - 1];
                    retVal[retVal.Count - 1] = s.Insert(s.Length, " ");
                }
            }
            else
            {
                retVal.Add(string.Empty);
            }

            return retVal.ToArray();
        }

        /// <summary>
        /// Joins trimmed names with single spaces. A null or empty array gives null. Leading names
        /// that trim to empty add no separator, so ["", "Ann"] gives "Ann".
        /// </summary>
        public static string ForeNames(string[] forenameArray)
        {
            string retVal = null;
            if (forenameArray != null)
            {
                foreach (var name in forenameArray)
                {
                    if (!string.IsNullOrEmpty(retVal))
                    {
                        retVal += " ";
                    }
                    retVal += name.Trim();
                }
            }
            return retVal;
        }

        public static string Surname(string surname)
        {
            return surname;
        }
    }
}
