/*
 * Normalises address parts for HMRC message structures: Lines pads, filters and caps free-text
 * address lines, RTILines strips blank entries, and Country and PostCode trim values and turn
 * empty or unusable ones into null. BuildInternationalAddress combines these to fill an existing
 * address structure in place, or clears the caller's reference when there is nothing to send.
 * CreateDefaultLines supplies the "." placeholders that Lines relies on to meet the two-line
 * minimum.
 */
using System.Collections.Generic;
using System.Linq;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Messaging.HMRC.Forms;

namespace ESubs.Model
{
    public static class AddressBuilder
    {
        /// <summary>
        /// Returns null when the lines are not mandatory and there are none. Otherwise
        /// returns at least 2 lines as these are mandatory, and at most 4.
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="mandatory"></param>
        /// <returns></returns>
        public static string[] Lines(string[] lines, bool mandatory)
        {
            // A blank but non-null first line does not take this early return; it falls through
            // and comes back as "." in position 0.
            if (!mandatory && (lines == null || lines.Length == 0 || lines[0] == null)) return null;
            // The working list is at least 2 long so the two mandatory placeholder slots always
            // exist; for example, 5 input lines give a list of 5, while a null or 1-line input
            // gives 2.
            var linesList = CreateDefaultLines(lines == null ? 2 : lines.Length > 2 ? lines.Length : 2);
            if (lines != null)
            {
                for (var i = 0; i < lines.Length; i++)
                {
                    // Blank or whitespace-only entries are not copied, so a placeholder "." stays
                    // in slots 0 and 1 and a null stays in later slots.
                    if (!string.IsNullOrEmpty(lines[i]) && !string.IsNullOrEmpty(lines[i].Trim()))
                    {
                        linesList[i] = lines[i];
                    }
                }
            }

            //Now we need to get rid of the nulls
            linesList.RemoveAll(s => s == null);

            return linesList.Take(4).ToArray();
        }

        /// <summary>
        /// Returns null for null input or when every entry is null or whitespace; otherwise returns
        /// up to the first 4 non-blank entries, trimmed only at the end, so leading spaces survive.
        /// </summary>
        public static string[] RTILines(string[] lines)
        {
            if(lines == null)
            {
                return null;
            }
            var linesList = new List<string>(lines);
            // A null entry is tested as null and any other entry is tested after trimming, so both
            // null and whitespace-only lines are removed.
            linesList.RemoveAll(s => string.IsNullOrEmpty(s == null ? s : s.Trim()));
            if (linesList.Count == 0)
            {
                return null;
            }
            for (int index = 0; index < linesList.Count; index++)
            {
                linesList[index] = linesList[index].TrimEnd();
            }
            int size = linesList.Count < 4 ? linesList.Count : 4;
            return linesList.GetRange(0, size).ToArray();
        }

        /// <summary>
        /// Trims the value and maps null, empty or whitespace-only input to null.
        /// </summary>
        public static string Country(string country)
        {
            if(country == null)
            {
                return null;
            }
            string result = country.Trim();
            return result.Length > 0 ? result : null;
        }

        public static string PostCode(string postcode)
        {
            if (postcode == null)
            {
                return null;
            }
            string result = postcode.Trim();
            // A trimmed postcode of 10 or more characters becomes null rather than being
            // shortened.
            return result.Length > 0 && result.Length < 10 ? result : null;
        }

        /// <summary>
        /// The structure passed by reference must already exist when the address has lines, because
        /// its properties are assigned in place; in the two empty cases the caller's reference is
        /// set to null instead.
        /// </summary>
        internal static void BuildInternationalAddress(ref IInternationalAddressStructure internationalAddress, Address address)
        {
            if (address == null)
            {
                internationalAddress = null;
                return;
            }

            // Lines are optional here, so an address with no usable lines yields null and the
            // whole structure is dropped, even if it has a country or postcode.
            string[] lines = Lines(address.Lines, false);

            if (lines == null)
            {
                internationalAddress = null;
                return;
            }

            internationalAddress.Line     = lines;
            internationalAddress.Country  = Country(address.Country);
            internationalAddress.PostCode = PostCode(address.PostCode);
        }

        /// <summary>
        /// Builds a list of arraySize entries where the first two are "." and the rest are null;
        /// callers always pass at least 2.
        /// </summary>
        private static List<string> CreateDefaultLines(int arraySize)
        {
            var lines = new List<string>(arraySize);
            for (int i = 0; i < arraySize; i++)
            {
                string line = null;
                if (i < 2)
                {
                    line = ".";
                }
                lines.Add(line);
            }
            return lines;
        }
    }
}
