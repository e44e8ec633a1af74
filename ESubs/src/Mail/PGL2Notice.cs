namespace PGL2 {
    using System;
    using System.Xml.Serialization;

    // Schema classes of a notice from the tax office's mailbox, read by its mail loader.

    /// <summary>
    /// A postgraduate loan stop notice (PGL2).
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="PGL2")]
    [XmlRoot(Namespace="PGL2", IsNullable=false)]
    public class PostgraduateLoanStop {
        [XmlElement(DataType="date")]
        public DateTime IssueDate { get; set; }

        [XmlAttribute]
        public string SequenceNumber { get; set; }

        public string TaxYearEnd { get; set; }

        public NameStructure Name { get; set; }

        public string NINO { get; set; }

        public string WorksNumber { get; set; }

        [XmlElement(DataType="date")]
        public DateTime LoanStopDate { get; set; }
    }

    [XmlType(Namespace="PGL2")]
    public class NameStructure {
        public string Title { get; set; }

        [XmlElement("Forename")]
        public string[] Forename { get; set; }

        public string Surname { get; set; }
    }
}
