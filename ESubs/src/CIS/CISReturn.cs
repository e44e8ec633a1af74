/*
 * Models the CIS monthly return for XmlSerializer. IRenvelope pairs an IRheader with a CISreturn
 * body that holds the contractor, an optional nil-return marker, the subcontractor payment lines
 * and the declarations. The header types match those of the verification request, but they live in
 * this namespace and so are separate CLR types. An optional value-type member is written only
 * while its Specified flag is true. A null reference member is left out of the XML.
 */
namespace ESubs.Model.CISReturn {
    using System;
    using System.Xml.Serialization;

    // Schema classes of the CIS monthly return. The builder serialises them
    // as they stand, so they carry the schema's own namespace.

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    [XmlRoot(Namespace="http://www.govtalk.gov.uk/taxation/CISreturn", IsNullable=false)]
    public class IRenvelope {
        /// <summary>
        /// Declaration order sets element order, so the header is written before the return body.
        /// </summary>
        public IRheader IRheader { get; set; }

        public CISreturn CISreturn { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public class IRheader {
        /// <summary>
        /// Serialised as a Keys wrapper with one Key element per entry; a null array omits the
        /// wrapper.
        /// </summary>
        [XmlArrayItem("Key", IsNullable=false)]
        public IRheaderKey[] Keys { get; set; }

        /// <summary>
        /// Only the date part is written; an unset value comes out as 0001-01-01, because a
        /// DateTime is always written.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime PeriodEnd { get; set; }

        public IRheaderPrincipal Principal { get; set; }

        public IRheaderAgent Agent { get; set; }

        /// <summary>
        /// Written only while DefaultCurrencySpecified is true, and then always as GBP, the only
        /// member.
        /// </summary>
        public IRheaderDefaultCurrency DefaultCurrency { get; set; }

        [XmlIgnore]
        public bool DefaultCurrencySpecified { get; set; }

        public IRheaderIRmark IRmark { get; set; }

        /// <summary>
        /// Always written, since it has no Specified flag; the default value 0 reads Individual.
        /// </summary>
        public IRheaderSender Sender { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public class IRheaderKey {
        [XmlAttribute]
        public string Type { get; set; }

        /// <summary>
        /// Value is the element content and Type its attribute.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public class IRheaderPrincipal {
        public mov_PAYEcontactDetailsStructure Contact { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public class IRheaderAgent {
        public string AgentID { get; set; }

        public string Company { get; set; }

        public mov_PAYEInternationalAddressStructure Address { get; set; }

        public mov_PAYEcontactDetailsStructure Contact { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public class IRheaderIRmark {
        /// <summary>
        /// Always written, as generic, whenever IRmark itself is not null.
        /// </summary>
        [XmlAttribute]
        public IRheaderIRmarkType Type { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// The contractor's monthly return: the payments to each subcontractor and the declarations.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public class CISreturn {
        public CISreturnContractor Contractor { get; set; }

        /// <summary>
        /// A plain string: any text set here is written as given, and null leaves the element out.
        /// </summary>
        public string NilReturn { get; set; }

        /// <summary>
        /// Each entry becomes its own Subcontractor element with no wrapper, written after
        /// NilReturn and before Declarations.
        /// </summary>
        [XmlElement("Subcontractor")]
        public CISreturnSubcontractor[] Subcontractor { get; set; }

        /// <summary>
        /// Each array entry is written as a separate Declarations element, so two entries give two
        /// sibling Declarations elements.
        /// </summary>
        [XmlElement("Declarations")]
        public CISreturnDeclarations[] Declarations { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public class CISreturnContractor {
        public string UTR { get; set; }

        public string AOref { get; set; }
    }

    /// <summary>
    /// The amounts are whole pounds and pence written as text, left out on a nil return.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public class CISreturnSubcontractor {
        public CISreturnSubcontractorName Name { get; set; }

        public string TradingName { get; set; }

        /// <summary>
        /// The serializer checks no format on these strings: it writes whatever text they hold, and
        /// null omits the element.
        /// </summary>
        public string UnmatchedRate { get; set; }

        public string UTR { get; set; }

        public string CRN { get; set; }

        public string NINO { get; set; }

        public string VerificationNumber { get; set; }

        public string TotalPayments { get; set; }

        public string CostOfMaterials { get; set; }

        public string TotalDeducted { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public class CISreturnSubcontractorName {
        /// <summary>
        /// One Fore element per forename, in array order, before Sur.
        /// </summary>
        [XmlElement("Fore")]
        public string[] Fore { get; set; }

        public string Sur { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public class CISreturnDeclarations {
        /// <summary>
        /// Each answer is a string written as given; a null one is left out of its Declarations
        /// element.
        /// </summary>
        public string EmploymentStatus { get; set; }

        public string Verification { get; set; }

        public string InformationCorrect { get; set; }

        public string Inactivity { get; set; }
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public class mov_PAYEInternationalAddressStructure {
        [XmlElement("Line")]
        public string[] Line { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public class mov_PAYENameStructure {
        public string Ttl { get; set; }

        [XmlElement("Fore")]
        public string[] Fore { get; set; }

        public string Sur { get; set; }
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public class mov_PAYEcontactDetailsStructure {
        public mov_PAYENameStructure Name { get; set; }

        [XmlElement("Email")]
        public mov_PAYEcontactDetailsStructureEmail[] Email { get; set; }

        [XmlElement("Telephone")]
        public mov_PAYEcontactDetailsStructureTelephone[] Telephone { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public class mov_PAYEcontactDetailsStructureEmail {
        [XmlAttribute]
        public mov_WorkHomeType Type { get; set; }

        /// <summary>
        /// With a flag false its attribute is not written, whatever the enum holds; reading XML
        /// that has the attribute sets the flag to true.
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

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public class mov_PAYEcontactDetailsStructureTelephone {
        /// <summary>
        /// Number is a child element, and the three enums are attributes, each gated by its own
        /// flag.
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

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public enum mov_YesNoType {
        [XmlEnum("yes")] Yes,
        [XmlEnum("no")] No,
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public enum mov_WorkHomeType {
        /// <summary>
        /// Work and Home are written as work and home, the same texts as W and H in the request
        /// namespace.
        /// </summary>
        [XmlEnum("work")] Work,
        [XmlEnum("home")] Home,
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public enum IRheaderDefaultCurrency {
        GBP,
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public enum IRheaderIRmarkType {
        generic,
    }

    /// <summary>
    /// The kind of sender; the module stores the index of the value.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/CISreturn")]
    public enum IRheaderSender {
        /// <summary>
        /// Index 8, ActinginCapacity, is written as Acting in Capacity; every other member is
        /// written by its own name.
        /// </summary>
        Individual, Company, Agent, Bureau, Partnership, Trust, Employer, Government,
        [XmlEnum("Acting in Capacity")] ActinginCapacity,
        Other,
    }
}
