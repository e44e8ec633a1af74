/*
 * Maps the monthly payers' return reminder onto ReminderARmn. It has the shape of the AR reminder
 * plus a DueDate under EmployerDetails, but every type is bound to the ARmn namespace, so the AR
 * classes cannot read this root and these cannot read an AR one. Elements missing from the message
 * leave nulls and default values.
 */
namespace ARmn {
    using System;
    using System.Xml.Serialization;

    // Schema classes of a notice from the tax office's mailbox, read by its mail loader.

    /// <summary>
    /// A reminder that a return is due (monthly payers).
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="ARmn")]
    [XmlRoot(Namespace="ARmn", IsNullable=false)]
    public class ReminderARmn {
        /// <summary>
        /// Read as a date with no time part; if absent it stays DateTime.MinValue.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime IssueDate { get; set; }

        /// <summary>
        /// An attribute of the root element rather than a child.
        /// </summary>
        [XmlAttribute]
        public string SequenceNumber { get; set; }

        public string TaxYearEnd { get; set; }

        public ReminderARmnFormType FormType { get; set; }

        public ReminderARmnEmployerDetails EmployerDetails { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="ARmn")]
    public class ReminderARmnEmployerDetails {
        public string EmployerRef { get; set; }

        public string AORef { get; set; }

        [XmlElement("LiabilityType")]
        public string[] LiabilityType { get; set; }

        /// <summary>
        /// A date-only element inside EmployerDetails, separate from IssueDate at the root; if
        /// absent it stays DateTime.MinValue.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime DueDate { get; set; }

        /// <summary>
        /// Null when the message has no Address; the agent and office parts each reuse this same
        /// structure.
        /// </summary>
        public InternationalAddressStructure Address { get; set; }

        public AgentDetailsStructure AgentDetails { get; set; }

        public HMRCofficeStructure HMRCoffice { get; set; }
    }

    [XmlType(Namespace="ARmn")]
    public class InternationalAddressStructure {
        [XmlElement("Line")]
        public string[] Line { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }
    }

    [XmlType(Namespace="ARmn")]
    public class AgentDetailsStructure {
        public string Name { get; set; }

        public InternationalAddressStructure Address { get; set; }
    }

    [XmlType(Namespace="ARmn")]
    public class HMRCofficeStructure {
        public string Name { get; set; }

        public string Number { get; set; }

        public string Reference { get; set; }

        public TelephoneStructure Telephone { get; set; }

        public InternationalAddressStructure Address { get; set; }
    }

    [XmlType(Namespace="ARmn")]
    public class TelephoneStructure {
        public string Number { get; set; }
    }

    /// <summary>
    /// The reminder sent; its name is read back.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="ARmn")]
    public enum ReminderARmnFormType {
        /// <summary>
        /// Matched by name when read; any other FormType text makes the deserializer throw
        /// InvalidOperationException.
        /// </summary>
        ARmn, AR1mn, AR2mn,
    }
}
