namespace SL1 {
    using System;
    using System.Xml.Serialization;

    // Schema classes of a notice from the tax office's mailbox, read by its mail loader.

    /// <summary>
    /// A student loan start notice (SL1).
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="SL1")]
    [XmlRoot(Namespace="SL1", IsNullable=false)]
    public class StudentLoanStart {
        [XmlElement(DataType="date")]
        public DateTime IssueDate { get; set; }

        [XmlAttribute]
        public string SequenceNumber { get; set; }

        public string TaxYearEnd { get; set; }

        public NameStructure Name { get; set; }

        public string NINO { get; set; }

        public string WorksNumber { get; set; }

        [XmlElement(DataType="date")]
        public DateTime LoanStartDate { get; set; }

        public StudentLoanStartPlanType PlanType { get; set; }

        [XmlIgnore]
        public bool PlanTypeSpecified { get; set; }
    }

    [XmlType(Namespace="SL1")]
    public class NameStructure {
        public string Title { get; set; }

        [XmlElement("Forename")]
        public string[] Forename { get; set; }

        public string Surname { get; set; }
    }

    /// <summary>
    /// Plan of a student loan start notice (SL1); its XmlEnum name is the text shown.
    /// </summary>
    [XmlType(Namespace="SL1")]
    public enum StudentLoanStartPlanType {
        [XmlEnum("01")] Item01,
        [XmlEnum("02")] Item02,
        [XmlEnum("04")] Item04,
    }
}
