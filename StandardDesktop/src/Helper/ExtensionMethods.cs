/*
 * Extension helpers that merge string dictionaries and string lists in place, and join a string
 * list or array into one newline-separated string, which the Add overloads then store as a single
 * dictionary value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace StandardDesktop.Helper
{
    public static class ExtensionMethods
    {
        #region Public Methods

        /// <summary>
        /// Mutates and returns dict itself; a key already present keeps its existing value, so
        /// entries from dictToAppend never overwrite.
        /// </summary>
        public static Dictionary<string, string> CombineWith(this Dictionary<string, string> dict, Dictionary<string, string> dictToAppend)
        {
            if (dictToAppend.Count > 0)
            {
                foreach (KeyValuePair<string, string> kvp in dictToAppend)
                {
                    if (!dict.ContainsKey(kvp.Key))
                    {
                        dict.Add(kvp.Key, kvp.Value);
                    }
                }
            }

            return dict;
        }

        /// <summary>
        /// Combine lists so as not to have duplicate elements.
        /// Overridable so if we need to have the ability to allow duplicates we can.
        /// </summary>
        public static List<string> CombineWith(this List<string> list, List<string> listToAppend, bool allowDuplicates = false)
        {
            if (listToAppend.Count > 0)
            {
                foreach (string s in listToAppend)
                {
                    // With allowDuplicates false, an item is added only when absent, so repeats
                    // inside listToAppend are added once; with true the condition always holds and
                    // every item is appended.
                    if ((list.Contains(s) && allowDuplicates == true) || (!list.Contains(s)))
                    {
                        list.Add(s);
                    }
                }
            }

            return list;
        }

        public static string GetAllValuesAsString(this List<string> list)
        {
            // A null or empty list returns this empty string.
            string allValues = String.Empty;

            if (list != null && list.Count > 0)
            {
                if (list.Count == 1)
                {
                    allValues = list[0];
                }
                else
                {
                    StringBuilder sb = new StringBuilder();

                    foreach (string s in list)
                    {
                        sb.Append(s);

                        // A newline goes between items but not after the last, e.g. ["a","b"]
                        // gives "a" + Environment.NewLine + "b".
                        if(list.IndexOf(s) != (list.Count - 1))
                        {
                            sb.Append(Environment.NewLine);
                        }
                    }

                    allValues = sb.ToString();
                }
            }

            return allValues;
        }

        public static string GetAllValuesAsString(this string[] list)
        {
            return list.ToList().GetAllValuesAsString();
        }

        /// <summary>
        /// Joins the items with newlines and stores them under key; Dictionary.Add throws if key
        /// already exists.
        /// </summary>
        public static void Add(this Dictionary<string, string> dict, string key, List<string> list)
        {
            string values = list.GetAllValuesAsString();
            dict.Add(key, values);
        }

        public static void Add(this Dictionary<string, string> dict, string key, string[] list)
        {
            string values = list.GetAllValuesAsString();
            dict.Add(key, values);
        }
        #endregion
    }
}
