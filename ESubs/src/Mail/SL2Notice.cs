namespace SL2 {
    using System;
    using System.Xml.Serialization;

    // Schema classes of a notice from the tax office's mailbox, read by its mail loader.

    /// <summary>
    /// A student loan stop notice (SL2).
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="SL2")]
    [XmlRoot(Namespace="SL2", IsNullable=false)]
    public class StudentLoanEnd {
        [XmlElement(DataType="date")]
        public DateTime IssueDate { get; set; }

        [XmlAttribute]
        public string SequenceNumber { get; set; }

        public string TaxYearEnd { get; set; }

        public NameStructure Name { get; set; }

        public string NINO { get; set; }

        public string WorksNumber { get; set; }

        [XmlElement(DataType="date")]
        public DateTime StopDate { get; set; }
    }

    [XmlType(Namespace="SL2")]
    public class NameStructure {
        public string Title { get; set; }

        [XmlElement("Forename")]
        public string[] Forename { get; set; }

        public string Surname { get; set; }
    }
}
