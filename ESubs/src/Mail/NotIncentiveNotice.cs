/*
 * Maps the letter about the online filing payment onto IncentiveLetter. It carries the issue date
 * and sequence number, two tax years as text, the employer's names, address and agent, and the
 * amount as a decimal inside HMRCmonetaryStructure. Missing elements leave nulls and default
 * values.
 */
namespace NotIncentive {
    using System;
    using System.Xml.Serialization;

    // Schema classes of a notice from the tax office's mailbox, read by its mail loader.

    /// <summary>
    /// A letter of the tax free payment for filing online.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="NotIncentive")]
    [XmlRoot(Namespace="NotIncentive", IsNullable=false)]
    public class IncentiveLetter {
        [XmlElement(DataType="date")]
        public DateTime IssueDate { get; set; }

        [XmlAttribute]
        public string SequenceNumber { get; set; }

        /// <summary>
        /// The tax years are kept as the text sent and are not parsed.
        /// </summary>
        public string FirstTaxYear { get; set; }

        public string SecondTaxYear { get; set; }

        public IncentiveLetterEmployerDetails EmployerDetails { get; set; }

        public HMRCmonetaryStructure IncentiveAmount { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="NotIncentive")]
    public class IncentiveLetterEmployerDetails {
        /// <summary>
        /// Each Name element becomes one entry, in document order.
        /// </summary>
        [XmlElement("Name")]
        public string[] Name { get; set; }

        public string BusinessName1 { get; set; }

        public string BusinessName2 { get; set; }

        public string EmployerRef { get; set; }

        public InternationalAddressStructure Address { get; set; }

        public AgentDetailsStructure AgentDetails { get; set; }
    }

    [XmlType(Namespace="NotIncentive")]
    public class HMRCmonetaryStructure {
        /// <summary>
        /// The element's text is parsed as an invariant decimal, so 150.00 reads as 150.00m; text
        /// with a thousands separator, such as 1,500.00, or with a currency sign makes
        /// deserialisation throw.
        /// </summary>
        [XmlText]
        public decimal Value { get; set; }
    }

    [XmlType(Namespace="NotIncentive")]
    public class InternationalAddressStructure {
        [XmlElement("Line")]
        public string[] Line { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }
    }

    [XmlType(Namespace="NotIncentive")]
    public class AgentDetailsStructure {
        public string Name { get; set; }

        public InternationalAddressStructure Address { get; set; }
    }
}
