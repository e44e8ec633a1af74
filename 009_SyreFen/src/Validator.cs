using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace SyreFen
{
    public static class Validator
    {
        /// <summary>
        /// Letters and digits with single spaces between words, plus at most one trailing space.
        /// "Net Amount" passes, while "Net  Amount" and " Net" fail. An empty string passes.
        /// </summary>
        const string REG_EXP = @"^([a-zA-Z0-9]+\s?)*$";
        /// <summary>
        /// Same shape as names but also allows '{', '/' and '}', so "{Sales}/Region" passes.
        /// </summary>
        const string REG_EXP_CATEGORY = @"^([a-zA-Z0-9{/}]+\s?)*$";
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

        /// <summary>
        /// A parse failure becomes one message. Id, Caption and Type are checked only when present,
        /// so a missing attribute adds no error. One bad Type value can add two messages.
        /// </summary>
        public static IList<string> ValidateContentPart(string xml)
        {
            IList<string> errors = new List<string>();

            //Deal with Empty Attribute Values

            bool isIdValid = true, isCaptionValid = true, isViewTypeValid = true;

            try
            {
                XDocument doc = XDocument.Parse(xml);
                if (doc.Root != null)
                {
                    var idAttribute = doc.Root.Attribute("Id");
                    string id;
                    if (idAttribute != null)
                    {
                        id = idAttribute.Value;
                        isIdValid = Validator.ValidateValue(id);

                        if (!isIdValid)
                        {
                            errors.Add("The Id is invalid. Please enter an Id attribute with letters, numbers and single spaces.");
                        }

                    }

                    var captionAttribute = doc.Root.Attribute("Caption");
                    string caption;
                    if (captionAttribute != null)
                    {
                        caption = captionAttribute.Value;
                        isCaptionValid = Validator.ValidateCaption(caption);
                        if (!isCaptionValid)
                        {
                            errors.Add("The caption is invalid. The following characters are not allowed '<','>'.");
                        }

                    }
                    var viewAttribute = doc.Root.Attribute("Type");
                    if (viewAttribute != null)
                    {
                        string type = viewAttribute.Value;
                        isViewTypeValid = Validator.ValidateValue(type);
                        if (!isViewTypeValid)
                        {
                            errors.Add("The type is invalid. Please enter a type attribute with letters, numbers and single spaces.");
                        }
                        // Compared case-insensitively without trimming; the types the designer writes.
                        if (type.ToUpperInvariant() != "LIST" &
                            type.ToUpperInvariant() != "DETAILS" &
                            type.ToUpperInvariant() != "CHART")
                        {
                            errors.Add("The type attribute is invalid. Allowed Types are List, Details or Chart");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errors.Add(ex.Message);
            }
            return errors;
        }
    }
}
