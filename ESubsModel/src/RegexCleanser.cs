/*
 * Repairs a data string so that it fits a schema regular expression, and returns the input
 * unchanged when no repair works. Cleanse first tests a full-string match, then a trimmed copy.
 * For patterns starting with a character class, it then walks the pattern class by class, deleting
 * characters the class does not allow. GetValidCharSet removes one bracketed class and its
 * quantifier from the front of the pattern per call, expanding ranges and escapes into a literal
 * character list.
 */
using System;
using System.Text.RegularExpressions;


namespace ESubs.Model
{
    public class RegexCleanser : IRegexCleanser
    {
        #region Public methods

        /// <summary>
        /// XML entities in the pattern are decoded before any matching.
        /// </summary>
        public string Cleanse(string pattern, string data)
        {
            pattern = ReplaceXmlChars(pattern);

            if (!IsValid(pattern, data))
            {
                // Trimming is tried first. The character-stripping pass works on the untrimmed
                // data, and only when the pattern begins with a bracketed class.
                string trimmedData = data.Trim();

                if (!IsValid(pattern, trimmedData) && !string.IsNullOrEmpty(pattern) && !string.IsNullOrEmpty(data)
                    && SpecialChars.Contains(pattern.Substring(0, 1)))
                {
                    trimmedData = InternalCleanseData(pattern, data);
                }

                // The candidate is returned only if it now fully matches; otherwise the original
                // data comes back. For example, pattern "[0-9]{3}" leaves "12a" as "12a", because
                // stripping gives "12", which is too short.
                if (IsValid(pattern, trimmedData))
                {
                    return trimmedData;
                }
            }

            return data;
        }

        /// <summary>
        /// Removes every run of whitespace, so "AB 12\t34" gives "AB1234"; null and empty input are
        /// returned as they are.
        /// </summary>
        public static string RemoveWhitespace(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            var rg = new Regex(@"\s+");
            return rg.Replace(value, "");
        }

        #endregion

        #region Private methods


        private bool IsValid(string pattern, string data)
        {
            if (string.IsNullOrEmpty(pattern))
            {
                return true;
            }

            bool result = false;

            // The pattern is anchored at both ends, as a schema pattern is, so validity means the
            // whole string matches, e.g. "[A-Z]+" accepts "AB" but not "AB1".
            foreach (Match m in Regex.Matches(data, @"\A(?:" + pattern + @")\z"))
            {
                if (m.Value == data)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Walks the data with cursor pos, one pattern segment at a time. Characters outside a
        /// segment's class are deleted, and kept ones move the cursor, until the segment's count is
        /// reached or the data ends. Example: "[A-Z]{2}[0-9]{6}[A-D]" turns "AB-123456C" into
        /// "AB123456C".
        /// </summary>
        private string InternalCleanseData(string pattern, string data)
        {
            string mutablePattern = pattern;
            int minOccurs;
            int maxOccurs;
            string characterSet;
            int pos = 0;

            do
            {
                characterSet = GetValidCharSet(ref mutablePattern, out minOccurs, out maxOccurs);

                // && binds tighter than ||, so the last segment is applied whatever its
                // quantifier. Other segments with a variable count or an empty class are passed
                // over without moving pos.
                if (characterSet != "" && minOccurs == maxOccurs || mutablePattern == "")
                {
                    int occurrenceCount = 0; //Instance count 

                    while (occurrenceCount < maxOccurs && pos < data.Length)
                    {
                        string s = data.Substring(pos, 1);

                        // A deleted character is not counted and pos stays put, so the next
                        // character moves into the same position.
                        if (characterSet.Contains(s) == false)
                        {
                            data = data.Substring(0, pos) + data.Substring(pos + 1);
                        }
                        else
                        {
                            ++pos;
                            ++occurrenceCount;
                        }
                    }
                }
            } while (mutablePattern != "" && characterSet != "");

            return data;
        }


        /// <summary>
        /// Takes the leading [..] class off pattern, which is passed by ref so the caller sees the
        /// remainder. It returns the class as a literal character list and sets minOccurs and
        /// maxOccurs from the quantifier that follows. A pattern not starting with "[" yields ""
        /// and is left unchanged.
        /// </summary>
        private string GetValidCharSet(ref string pattern, out int minOccurs, out int maxOccurs)
        {
            string charSet = "";
            minOccurs = 1;
            maxOccurs = 1;

            if (pattern.Substring(0, 1) == "[") // I only support character sets i.e. [..]
            {
                // handle situation where ] specified as a valid character!!
                int pos = pattern.IndexOf(']');
                // Skips one escaped \] so that it counts as a member of the class rather than its
                // end.
                if (pos > 0 && pattern.Substring(pos - 1, 1) == @"\")
                {
                    pos = pattern.IndexOf(']', pos + 1);
                }

                if (pos > 0)
                {
                    charSet = pattern.Substring(1, pos - 1);
                    pattern = pattern.Substring(pos + 1);

                    //Convert xxx-xxx sections to xxxxxxx
                    pos = charSet.IndexOf("-");
                    // Ranges are expanded by code point: "a-c0-2" becomes "abc012". A hyphen after
                    // a backslash is left for the escape step.
                    while (pos > -1)
                    {
                        if (charSet.Substring(pos - 1, 1) != @"\")
                        {
                            string intermediateValue = "";
                            for (int charPos = charSet[pos - 1]; charPos <= charSet[pos + 1]; charPos++)
                            {
                                intermediateValue = string.Concat(intermediateValue, (char) charPos);
                            }
                            charSet = charSet.Substring(0, pos - 1) + intermediateValue + charSet.Substring(pos + 2);
                        }
                        pos = charSet.IndexOf("-", pos + 1);
                    }

                    pos = charSet.IndexOf("\\");
                    // \s becomes a single space, and any other backslash is dropped while the
                    // character it escaped is kept, e.g. "\-" becomes "-".
                    while (pos > -1)
                    {
                        if (charSet[pos + 1] == 's')
                        {
                            charSet = charSet.Substring(0, pos) + " " + charSet.Substring(pos + 2);
                        }
                        else
                        {
                            charSet = charSet.Substring(0, pos) + charSet.Substring(pos + 1);
                        }

                        pos = charSet.IndexOf("\\", pos + 1);
                    }

                    charSet = ReplaceXmlChars(charSet);

                    // + gives 1 to int.MaxValue, * gives 0 to int.MaxValue, ? gives 0 to 1, {2,4}
                    // gives 2 to 4 and {3} gives 3 to 3. Without a quantifier the count stays 1 to
                    // 1, and the rest of the pattern is left for the next call.
                    if (pattern != string.Empty)
                    {
                        switch (pattern[0])
                        {
                            case '+':
                                {
                                    minOccurs = 1;
                                    maxOccurs = int.MaxValue;
                                    pattern = pattern.Length > 1 ? pattern.Substring(1) : "";
                                    break;
                                }
                            case '*':
                                {
                                    minOccurs = 0;
                                    maxOccurs = int.MaxValue;
                                    pattern = pattern.Length > 1 ? pattern.Substring(1) : "";
                                    break;
                                }
                            case '?':
                                {
                                    minOccurs = 0;
                                    maxOccurs = 1;
                                    pattern = pattern.Length > 1 ? pattern.Substring(1) : "";
                                    break;
                                }
                            case '{':
                                {
                                    pos = pattern.IndexOf(',');
                                    int pos2 = pattern.IndexOf('}');

                                    if (pos > 0 && pos < pos2)
                                    {
                                        minOccurs = int.Parse(pattern.Substring(1, pos - 1).Trim());
                                        maxOccurs = int.Parse(pattern.Substring(pos + 1, pos2 - pos - 1));
                                    }
                                    else
                                    {
                                        minOccurs = int.Parse(pattern.Substring(1, pos2 - 1));
                                        maxOccurs = minOccurs;
                                    }

                                    pattern = pattern.Substring(pos2 + 1);
                                    break;
                                }
                            default:
                                {
                                    minOccurs = 1;
                                    maxOccurs = 1;
                                    break;
                                }
                        }
                    }
                }
            }

            return charSet;
        }

        private string ReplaceXmlChars(string characterSet)
        {
            var retVal = characterSet;

            if (!String.IsNullOrEmpty(retVal))
            {
                retVal = characterSet.Replace("&quot;", "\"");
                retVal = retVal.Replace("&apos;", "'");
                retVal = retVal.Replace("&gt;", ">");
                retVal = retVal.Replace("&lt;", "<");
                // &amp; is decoded last so that "&amp;lt;" becomes the text "&lt;" and not "<".
                retVal = retVal.Replace("&amp;", "&");

                try
                {
                    // Only one- or two-digit numeric entities are decoded, e.g. "&#39;" becomes an
                    // apostrophe.
                    retVal = Regex.Replace(retVal, "&#[\\d]{1,2};", ExtractCharacter);
                }
                catch (Exception ex)
                {
                    // If numeric decoding throws, the error is logged and the result of the
                    // named-entity replacements is still returned.
                    Logger.Log(ex, "Failed to data cleanse. Regex " + retVal + " containing pattern &#nn;");
                }
            }

            return retVal;
        }

        private static string ExtractCharacter(Match m)
        {
            return ((char) int.Parse(m.Value.Replace("&#", "").Replace(";", ""))).ToString();
        }

        #endregion

        #region Private fields and constants

        /// <summary>
        /// Only patterns starting with this character get the class-by-class stripping pass in
        /// Cleanse.
        /// </summary>
        private const string SpecialChars = "[";

        #endregion
    }
}
