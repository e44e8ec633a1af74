/*
 * These classes serialise through XmlSerializer into the vatdeclaration/2 namespace. They cover
 * the agent's address, the contact details with their emails and telephones, and an open extension
 * part, plus the enums they use. Each optional attribute is paired with a bool Specified flag that
 * decides whether it is written. XmlEnum attributes give each member's schema text where it
 * differs from the member name.
 */
namespace VAT
{
    using System.Xml;
    using System.Xml.Serialization;

    // Types of the VAT declaration request schema that its header and request classes name.

    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public partial class IRheaderAgentAddress
    {
        /// <summary>
        /// Each address line is written as its own Line element with no wrapping element, in array
        /// order.
        /// </summary>
        [XmlElement("Line")]
        public string[] Line { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }
    }

    [XmlType(Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public partial class VATDeclarationRequest_ContactDetailsStructure
    {
        /// <summary>
        /// Ttl, Fore and Sur in this class are the schema's element names, so renaming them changes
        /// the XML.
        /// </summary>
        public VATDeclarationRequest_ContactDetailsStructureName Name { get; set; }

        [XmlElement("Email")]
        public VATDeclarationRequest_ContactDetailsStructureEmail[] Email { get; set; }

        [XmlElement("Telephone")]
        public VATDeclarationRequest_TelephoneStructure[] Telephone { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public partial class VATDeclarationRequest_ContactDetailsStructureEmail
    {
        /// <summary>
        /// The attribute is written only when TypeSpecified is true. For example, with Type = H and
        /// TypeSpecified left false, the email has no Type attribute at all.
        /// </summary>
        [XmlAttribute]
        public VATDeclarationRequest_WorkHomeType Type { get; set; }

        [XmlIgnore]
        public bool TypeSpecified { get; set; }

        /// <summary>
        /// As with Type, this attribute is written only when PreferredSpecified is true.
        /// </summary>
        [XmlAttribute]
        public VATDeclarationRequest_YesNoType Preferred { get; set; }

        [XmlIgnore]
        public bool PreferredSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public partial class VATDeclarationRequest_TelephoneStructure
    {
        /// <summary>
        /// Number is a child element, while Type, Mobile and Preferred below are attributes of the
        /// Telephone element.
        /// </summary>
        public string Number { get; set; }

        [XmlAttribute]
        public VATDeclarationRequest_WorkHomeType Type { get; set; }

        [XmlIgnore]
        public bool TypeSpecified { get; set; }

        /// <summary>
        /// Written only when MobileSpecified is true; the enum's default is Yes, so an unflagged
        /// value says nothing.
        /// </summary>
        [XmlAttribute]
        public VATDeclarationRequest_YesNoType Mobile { get; set; }

        [XmlIgnore]
        public bool MobileSpecified { get; set; }

        [XmlAttribute]
        public VATDeclarationRequest_YesNoType Preferred { get; set; }

        [XmlIgnore]
        public bool PreferredSpecified { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public partial class VATDeclarationRequest_ContactDetailsStructureName
    {
        public string Ttl { get; set; }

        /// <summary>
        /// Each forename becomes a separate Fore element, in array order.
        /// </summary>
        [XmlElement("Fore")]
        public string[] Fore { get; set; }

        public string Sur { get; set; }
    }

    /// <summary>
    /// Content the schema leaves open, kept as XML.
    /// </summary>
    [XmlType(Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public partial class ExtensionPartType
    {
        /// <summary>
        /// With no other members here, every child element of the part is captured as raw XML and
        /// written back unchanged.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public enum VATDeclarationRequestFinalReturn
    {
        /// <summary>
        /// This enum has a single value, written as its member name, yes.
        /// </summary>
        yes,
    }

    [XmlType(Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public enum VATDeclarationRequest_YesNoType
    {
        /// <summary>
        /// Yes is written as "yes" and No as "no".
        /// </summary>
        [XmlEnum("yes")] Yes,
        [XmlEnum("no")] No,
    }

    [XmlType(Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public enum VATDeclarationRequest_WorkHomeType
    {
        /// <summary>
        /// The short member names map to the schema words: W is written as "work" and H as "home".
        /// </summary>
        [XmlEnum("work")] W,
        [XmlEnum("home")] H,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public enum IRheaderDefaultCurrency
    {
        /// <summary>
        /// No XmlEnum is given, so the member names GBP here and generic below are the schema text.
        /// </summary>
        GBP,
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public enum IRheaderIRmarkType
    {
        generic,
    }

    /// <summary>
    /// The kind of sender; the module stores the index of the value.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public enum IRheaderSender
    {
        /// <summary>
        /// The stored index follows declaration order: Individual is 0, Government 7 and Other 9.
        /// </summary>
        Individual, Company, Agent, Bureau, Partnership, Trust, Employer, Government,
        /// <summary>
        /// Index 8 is this value, written with spaces as "Acting in Capacity".
        /// </summary>
        [XmlEnum("Acting in Capacity")] ActinginCapacity,
        Other,
    }
}
