using System.Collections.Generic;
using System.Xml;

namespace ESubs.Model
{
    /// <summary>
    /// Builds the location text of a validation message that names an employee, e.g.
    /// "Mr John Paul Smith"; empty parts are left out.
    /// </summary>
    public static class ValidationDescriptionBuilder
    {
        private const string UnknownEmployeeDescription = "Unknown employee";

        public static string BuildEmployeeDescription(string title, string[] forenames, string surname)
        {
            var parts = new List<string> { title };
            if (forenames != null)
            {
                parts.AddRange(forenames);
            }
            parts.Add(surname);

            return Join(parts);
        }

        /// <summary>
        /// The nodes are those of a name element in the message; any of them may be null.
        /// </summary>
        public static string BuildEmployeeDescription(XmlNode title, XmlNode forename1, XmlNode forename2, XmlNode surname)
        {
            return Join(new List<string> { Text(title), Text(forename1), Text(forename2), Text(surname) });
        }

        public static string BuildUnknownEmployeeDescription()
        {
            return UnknownEmployeeDescription;
        }

        private static string Text(XmlNode node)
        {
            return node == null ? null : node.InnerText;
        }

        /// <summary>
        /// A name with no parts at all is described as an unknown employee.
        /// </summary>
        private static string Join(List<string> parts)
        {
            parts.RemoveAll(part => string.IsNullOrEmpty(part == null ? null : part.Trim()));
            return parts.Count == 0 ? UnknownEmployeeDescription : string.Join(" ", parts.ConvertAll(part => part.Trim()));
        }
    }
}
