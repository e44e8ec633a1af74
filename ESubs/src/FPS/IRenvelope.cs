/*
 * Defines the XmlSerializer shapes of the full payment submission's envelope: IRenvelope is the
 * root and holds the IRheader and the FullPaymentSubmission body. The header carries the keys, the
 * period end, principal and agent contacts, an optional currency, the IRmark and the sender kind.
 * Enum-typed and value-typed members that may be left out come with a matching Specified flag. The
 * two static helpers reset a serialized element's xmlns attribute to the unversioned constant, so
 * that it matches the namespace these classes are declared with.
 */
namespace FPS {
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    // The envelope and header of the full payment submission. The classes carry the unversioned
    // namespace "FPS"; the form builder writes the year's namespace in its place.

    [XmlType(AnonymousType=true, Namespace="FPS")]
    [XmlRoot(Namespace="FPS", IsNullable=false)]
    public class IRenvelope {
        /// <summary>
        /// Same text as the Namespace of every XmlType and XmlRoot here; XmlSerializer matches
        /// elements by namespace, so both must change together.
        /// </summary>
        [XmlIgnore]
        public const string NS = "FPS";

        public IRheader IRheader { get; set; }

        public FullPaymentSubmission FullPaymentSubmission { get; set; }

        /// <summary>
        /// The element must already carry an xmlns attribute, or this throws.
        /// </summary>
        public static void InsertUnversionedNamespace(XmlElement xmlElement) {
            // Only the attribute's text is overwritten; the element's name and children are left
            // as they are.
            xmlElement.Attributes["xmlns"].Value = NS;
        }

        public static void InsertUnversionedNamespace(GovTalkMessage message) {
            // Works on the first element of the message body's Any, where the envelope is
            // expected; an empty Any makes the indexing throw.
            InsertUnversionedNamespace(message.Body.Any[0]);
        }
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public class IRheader {
        /// <summary>
        /// Written as a Keys wrapper with one Key element per item; null items are left out rather
        /// than written as nil.
        /// </summary>
        [XmlArrayItem("Key", IsNullable=false)]
        public IRheaderKey[] Keys { get; set; }

        /// <summary>
        /// The date data type writes only the date part (yyyy-MM-dd), with no time of day.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime PeriodEnd { get; set; }

        public IRheaderPrincipal Principal { get; set; }

        public IRheaderAgent Agent { get; set; }

        public IRheaderDefaultCurrency DefaultCurrency { get; set; }

        /// <summary>
        /// XmlSerializer writes DefaultCurrency only while this is true; it defaults to false, so
        /// the currency is omitted unless set.
        /// </summary>
        [XmlIgnore]
        public bool DefaultCurrencySpecified { get; set; }

        public IRheaderIRmark IRmark { get; set; }

        public IRheaderSender Sender { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public class IRheaderKey {
        [XmlAttribute]
        public string Type { get; set; }

        /// <summary>
        /// Each key serializes as a Key element whose Type attribute names it and whose text is its
        /// value.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public class IRheaderPrincipal {
        public FullPaymentSubmission_ContactDetailsStructure Contact { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public class IRheaderAgent {
        public string AgentID { get; set; }

        public string Company { get; set; }

        public IRheaderAgentAddress Address { get; set; }

        public FullPaymentSubmission_ContactDetailsStructure Contact { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public class IRheaderAgentAddress {
        /// <summary>
        /// Each string becomes its own Line element directly under Address, with no wrapper.
        /// </summary>
        [XmlElement("Line")]
        public string[] Line { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }
    }

    /// <summary>
    /// The IRmark: its type is an attribute, the mark itself the element's text.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="FPS")]
    public class IRheaderIRmark {
        [XmlAttribute]
        public IRheaderIRmarkType Type { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public enum IRheaderDefaultCurrency {
        GBP,
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public enum IRheaderIRmarkType {
        generic,
    }

    /// <summary>
    /// The kind of sender; the module stores the index of the value.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="FPS")]
    public enum IRheaderSender {
        /// <summary>
        /// Order matters because the index is what is stored: for example, index 2 is Agent and
        /// index 6 is Employer, so inserting or reordering values changes stored meanings.
        /// </summary>
        Individual, Company, Agent, Bureau, Partnership, Trust, Employer, Government,
        /// <summary>
        /// XmlEnum gives the value its schema text with spaces, which an identifier cannot hold.
        /// </summary>
        [XmlEnum("Acting in Capacity")] ActinginCapacity,
        Other,
    }

    [XmlType(Namespace="FPS")]
    public class FullPaymentSubmission_ContactDetailsStructure {
        public FullPaymentSubmission_ContactDetailsStructureName Name { get; set; }

        [XmlElement("Email")]
        public FullPaymentSubmission_ContactDetailsStructureEmail[] Email { get; set; }

        [XmlElement("Telephone")]
        public FullPaymentSubmission_TelephoneStructure[] Telephone { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmission_ContactDetailsStructureName {
        public string Ttl { get; set; }

        [XmlElement("Fore")]
        public string[] Fore { get; set; }

        public string Sur { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public class FullPaymentSubmission_ContactDetailsStructureEmail {
        [XmlAttribute]
        public FullPaymentSubmission_WorkHomeType Type { get; set; }

        /// <summary>
        /// When false, the Type attribute is not written; Preferred and the telephone flags work
        /// the same way.
        /// </summary>
        [XmlIgnore]
        public bool TypeSpecified { get; set; }

        [XmlAttribute]
        public FullPaymentSubmission_YesNoType Preferred { get; set; }

        [XmlIgnore]
        public bool PreferredSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace="FPS")]
    public class FullPaymentSubmission_TelephoneStructure {
        public string Number { get; set; }

        [XmlAttribute]
        public FullPaymentSubmission_WorkHomeType Type { get; set; }

        [XmlIgnore]
        public bool TypeSpecified { get; set; }

        [XmlAttribute]
        public FullPaymentSubmission_YesNoType Mobile { get; set; }

        [XmlIgnore]
        public bool MobileSpecified { get; set; }

        [XmlAttribute]
        public FullPaymentSubmission_YesNoType Preferred { get; set; }

        [XmlIgnore]
        public bool PreferredSpecified { get; set; }
    }

    [XmlType(Namespace="FPS")]
    public enum FullPaymentSubmission_WorkHomeType {
        /// <summary>
        /// Written as the lowercase text work or home.
        /// </summary>
        work, home,
    }
}
