/*
 * Maps a P11DbNotif root element in the NotP11 XML namespace onto objects through XmlSerializer.
 * The root carries the notice's dates, texts and form type. EmployerDetails nests the employer's
 * references and address, the agent and the tax office with its telephone. The address, agent,
 * office and telephone classes share their names with those of other notice namespaces and stay
 * apart because each carries its own XmlType namespace.
 */
namespace NotP11 {
    using System;
    using System.Xml.Serialization;

    // Schema classes of a notice from the tax office's mailbox, read by its mail loader.

    /// <summary>
    /// A notification about the P11D(b) return.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="NotP11")]
    [XmlRoot(Namespace="NotP11", IsNullable=false)]
    public class P11DbNotif {
        /// <summary>
        /// Read as an xs:date, so only the day is kept; if the element is missing, the property
        /// stays at DateTime.MinValue.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime IssueDate { get; set; }

        /// <summary>
        /// Comes from an attribute of the root element, not from a child element.
        /// </summary>
        [XmlAttribute]
        public string SequenceNumber { get; set; }

        public string TaxYearEnd { get; set; }

        public string HeaderText { get; set; }

        /// <summary>
        /// Only the text P11Db parses, and any other text makes deserialisation fail; a missing
        /// element leaves P11Db, the enum's zero value.
        /// </summary>
        public P11DbNotifFormType FormType { get; set; }

        public P11DbNotifEmployerDetails EmployerDetails { get; set; }

        public string NotificationText { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="NotP11")]
    public class P11DbNotifEmployerDetails {
        public string EmployerRef { get; set; }

        public string AORef { get; set; }

        public string Name { get; set; }

        public InternationalAddressStructure Address { get; set; }

        public AgentDetailsStructure AgentDetails { get; set; }

        public HMRCofficeStructure HMRCoffice { get; set; }
    }

    [XmlType(Namespace="NotP11")]
    public class InternationalAddressStructure {
        /// <summary>
        /// Each line is its own Line element directly under the address, with no wrapping element.
        /// </summary>
        [XmlElement("Line")]
        public string[] Line { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }
    }

    [XmlType(Namespace="NotP11")]
    public class AgentDetailsStructure {
        public string Name { get; set; }

        public InternationalAddressStructure Address { get; set; }
    }

    [XmlType(Namespace="NotP11")]
    public class HMRCofficeStructure {
        public string Name { get; set; }

        public string Number { get; set; }

        public string Reference { get; set; }

        public TelephoneStructure Telephone { get; set; }

        public InternationalAddressStructure Address { get; set; }
    }

    [XmlType(Namespace="NotP11")]
    public class TelephoneStructure {
        public string Number { get; set; }
    }

    /// <summary>
    /// The form notified; its name starts the subject.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="NotP11")]
    public enum P11DbNotifFormType {
        P11Db,
    }
}
