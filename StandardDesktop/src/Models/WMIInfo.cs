/*
 * Describes one WMI lookup: the class to query, the row label, and either a single property name
 * or a property list with a composite format. Each constructor sets only its own variant and
 * leaves the other variant's properties null.
 */
using System.Collections.Generic;

namespace StandardDesktop.Models
{
    internal class WMIInfo
    {
        public WMIInfo(string key, string propName, string displayName)
        {
            WMIKey = key;
            WMIPropName = propName;
            WMIDisplayName = displayName;
        }

        public WMIInfo(string key, List<string> propNames, string displayName, string format)
        {
            WMIKey = key;
            WMIPropNames = propNames;
            WMIDisplayName = displayName;
            WMIValueFormat = format;
        }

        public string WMIKey { get; private set; }
        public string WMIPropName { get; private set; }
        public string WMIDisplayName { get; private set; }
        public List<string> WMIPropNames { get; private set; }
        public string WMIValueFormat { get; private set; }
    }
}
