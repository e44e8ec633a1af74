/*
 * Operating system version numbers plus .NET runtime versions, with each version serialised as a
 * DotNetVersion element.
 */
using System;
using System.Xml.Serialization;

namespace ESubs.Model.Interfaces
{
    public class OSVersion
    {
        public int Major { get; set; }

        public int Minor { get; set; }

        public int Build { get; set; }

        public int Platform { get; set; }

        [XmlArrayItem("DotNetVersion")]
        public String[] DotNetVersions { get; set; }

        public OSVersion()
        {
            // A new instance starts with v2.0 and v3.5 listed, and these appear unless a caller
            // assigns another array.
            DotNetVersions = new String[] { "v2.0", "v3.5" };
        }
    }
}
