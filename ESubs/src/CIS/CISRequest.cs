/*
 * Models the CIS verification request for XmlSerializer. IRenvelope holds an IRheader, which
 * carries keys, the period end, principal or agent contact, an IRmark and the sender, and a
 * CISrequest body with one contractor and any number of subcontractors. The mov_ types are named
 * types that the principal and the agent share. An optional value-type member is written only
 * while its paired Specified flag is true. A reference member left null is left out of the XML.
 */
namespace ESubs.Model.CISRequest {
    using System;
    using System.Xml.Serialization;

    // Schema classes of the CIS subcontractor verification request. The builder serialises them
    // as they stand, so they carry the schema's own namespace.

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    [XmlRoot(Namespace="http://www.govtalk.gov.uk/taxation/CISrequest", IsNullable=false)]
    public class IRenvelope {
        /// <summary>
        /// XmlSerializer writes members in declaration order, so IRheader comes before CISrequest;
        /// reordering these properties reorders the XML.
        /// </summary>
        public IRheader IRheader { get; set; }

        public CISrequest CISrequest { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public class IRheader {
        /// <summary>
        /// Written as a Keys wrapper holding one Key element per entry, e.g. two entries give a
        /// Keys element with two Key children; a null array leaves out the wrapper as well.
        /// </summary>
        [XmlArrayItem("Key", IsNullable=false)]
        public IRheaderKey[] Keys { get; set; }

        /// <summary>
        /// DataType date writes only the calendar day and drops the time part; as a value type it
        /// is always written, and an unset value comes out as 0001-01-01.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime PeriodEnd { get; set; }

        public IRheaderPrincipal Principal { get; set; }

        /// <summary>
        /// Principal and Agent are both optional here; whichever is null is simply not written.
        /// </summary>
        public IRheaderAgent Agent { get; set; }

        /// <summary>
        /// DefaultCurrency is written only while DefaultCurrencySpecified is true; GBP is the only
        /// member, so setting the flag is all it takes to add the element.
        /// </summary>
        public IRheaderDefaultCurrency DefaultCurrency { get; set; }

        [XmlIgnore]
        public bool DefaultCurrencySpecified { get; set; }

        public IRheaderIRmark IRmark { get; set; }

        /// <summary>
        /// Sender has no Specified flag, so it is always written; left at its default value 0 it
        /// reads Individual.
        /// </summary>
        public IRheaderSender Sender { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public class IRheaderKey {
        [XmlAttribute]
        public string Type { get; set; }

        /// <summary>
        /// The key's text becomes the element content, and Type becomes its attribute, giving a Key
        /// element such as Type="x" with content v.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public class IRheaderPrincipal {
        public mov_PAYEcontactDetailsStructure Contact { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public class IRheaderAgent {
        public string AgentID { get; set; }

        public string Company { get; set; }

        public mov_PAYEInternationalAddressStructure Address { get; set; }

        public mov_PAYEcontactDetailsStructure Contact { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public class IRheaderIRmark {
        /// <summary>
        /// Type is a value-type attribute with no flag, so it is always written, as generic, the
        /// enum's only member; Value becomes the element text.
        /// </summary>
        [XmlAttribute]
        public IRheaderIRmarkType Type { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// The contractor and the subcontractors to match or verify.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public class CISrequest {
        public CISrequestContractor Contractor { get; set; }

        /// <summary>
        /// No wrapper: each entry becomes its own Subcontractor element directly inside CISrequest,
        /// after Contractor and before Declaration; a null or empty array writes none.
        /// </summary>
        [XmlElement("Subcontractor")]
        public CISrequestSubcontractor[] Subcontractor { get; set; }

        public string Declaration { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public class CISrequestContractor {
        public string UTR { get; set; }

        public string AOref { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public class CISrequestSubcontractor {
        /// <summary>
        /// Action, Type and the identifiers are plain strings, written as given with no check of
        /// their values; a null one is left out.
        /// </summary>
        public string Action { get; set; }

        public string Type { get; set; }

        public CISrequestSubcontractorName Name { get; set; }

        public string TradingName { get; set; }

        public string WorksRef { get; set; }

        public string UTR { get; set; }

        public string CRN { get; set; }

        public string NINO { get; set; }

        public CISrequestSubcontractorPartnership Partnership { get; set; }

        public CISrequestSubcontractorAddress Address { get; set; }

        public string Telephone { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public class CISrequestSubcontractorName {
        /// <summary>
        /// One Fore element per forename, in array order, followed by a single Sur.
        /// </summary>
        [XmlElement("Fore")]
        public string[] Fore { get; set; }

        public string Sur { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public class CISrequestSubcontractorPartnership {
        public string Name { get; set; }

        public string UTR { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public class CISrequestSubcontractorAddress {
        /// <summary>
        /// One Line element per address line, then PostCode if it is not null.
        /// </summary>
        [XmlElement("Line")]
        public string[] Line { get; set; }

        public string PostCode { get; set; }
    }

    /// <summary>
    /// A named type rather than an anonymous one, used for the agent's address; Country is written
    /// after PostCode.
    /// </summary>
    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public class mov_PAYEInternationalAddressStructure {
        [XmlElement("Line")]
        public string[] Line { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public class mov_PAYENameStructure {
        public string Ttl { get; set; }

        [XmlElement("Fore")]
        public string[] Fore { get; set; }

        public string Sur { get; set; }
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public class mov_PAYEcontactDetailsStructure {
        public mov_PAYENameStructure Name { get; set; }

        /// <summary>
        /// Email and Telephone repeat directly inside the contact with no wrapper, one element per
        /// array entry.
        /// </summary>
        [XmlElement("Email")]
        public mov_PAYEcontactDetailsStructureEmail[] Email { get; set; }

        [XmlElement("Telephone")]
        public mov_PAYEcontactDetailsStructureTelephone[] Telephone { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public class mov_PAYEcontactDetailsStructureEmail {
        [XmlAttribute]
        public mov_WorkHomeType Type { get; set; }

        /// <summary>
        /// Each Specified flag gates the attribute before it: with TypeSpecified false no Type
        /// attribute is written, whatever Type holds, and reading XML that has the attribute sets
        /// the flag to true.
        /// </summary>
        [XmlIgnore]
        public bool TypeSpecified { get; set; }

        [XmlAttribute]
        public mov_YesNoType Preferred { get; set; }

        [XmlIgnore]
        public bool PreferredSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public class mov_PAYEcontactDetailsStructureTelephone {
        /// <summary>
        /// Number is a child element, while Type, Mobile and Preferred are attributes of the
        /// Telephone element.
        /// </summary>
        public string Number { get; set; }

        [XmlAttribute]
        public mov_WorkHomeType Type { get; set; }

        [XmlIgnore]
        public bool TypeSpecified { get; set; }

        [XmlAttribute]
        public mov_YesNoType Mobile { get; set; }

        [XmlIgnore]
        public bool MobileSpecified { get; set; }

        [XmlAttribute]
        public mov_YesNoType Preferred { get; set; }

        [XmlIgnore]
        public bool PreferredSpecified { get; set; }
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public enum mov_YesNoType {
        /// <summary>
        /// The member names differ from the XML: yes and no are the texts written and read.
        /// </summary>
        [XmlEnum("yes")] Yes,
        [XmlEnum("no")] No,
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public enum mov_WorkHomeType {
        /// <summary>
        /// W and H are written as work and home.
        /// </summary>
        [XmlEnum("work")] W,
        [XmlEnum("home")] H,
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public enum IRheaderDefaultCurrency {
        GBP,
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public enum IRheaderIRmarkType {
        generic,
    }

    /// <summary>
    /// The kind of sender; the module stores the index of the value.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISrequest")]
    public enum IRheaderSender {
        /// <summary>
        /// Values are written by member name, e.g. index 1 gives Company; index 8,
        /// ActinginCapacity, is the one written differently, with spaces, as Acting in Capacity.
        /// </summary>
        Individual, Company, Agent, Bureau, Partnership, Trust, Employer, Government,
        [XmlEnum("Acting in Capacity")] ActinginCapacity,
        Other,
    }
}
