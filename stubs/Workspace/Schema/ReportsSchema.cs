// Stand-in for the reports schema (Schema.Reports.V7_0): the reports a list content part can
// offer, with the fields each needs, as XmlSerializer classes; the store's report files hold a
// ReportLibrary of them.
using System.Xml.Serialization;

namespace Schema.Reports.V7_0
{
    public class Report
    {
        [XmlAttribute]
        public string Target { get; set; }

        [XmlAttribute]
        public string Caption { get; set; }

        [XmlElement("RequiredField")]
        public RequiredField[] RequiredField { get; set; }
    }

    public class RequiredField
    {
        [XmlAttribute]
        public string Name { get; set; }
    }

    public class ReportLibrary
    {
        public Report[] Reports { get; set; }
    }
}
