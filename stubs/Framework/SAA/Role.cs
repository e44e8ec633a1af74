// Stand-in for the permissions client's role (Sage.MMS.SAA.Client.Role), as the site data
// (SiteData) keeps it.
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sage.MMS.SAA.Client
{
    public class Role
    {
        [XmlAttribute]
        public int Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        // A restricted role may not launch forms, workspaces, lists or reports.
        [XmlAttribute]
        public bool Restricted { get; set; }

        [XmlElement("Target")]
        public List<string> Targets { get; set; } = new List<string>();

        [XmlElement("Feature")]
        public List<string> Features { get; set; } = new List<string>();
    }
}
