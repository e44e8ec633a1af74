/*
 * Defines the XmlSerializer object model for a second envelope format, bound to namespace "EYU":
 * IRenvelope wraps an IRheader and an EarlierYearUpdate, and InsertUnversionedNamespace sets the
 * xmlns attribute of the first element in a GovTalkMessage body to NS. The header classes have the
 * same shape as those in the EPS namespace; the body carries employer references, a tax year and a
 * mixed list of CompressedPart and Employee items. Optional value members use XmlIgnore'd
 * ...Specified flags, and choice members pick their element name either from the runtime type of
 * the value or from a choice-identifier property.
 */
namespace EYU {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="EYU", IsNullable=false)]
    public class IRenvelope {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public const string NS = "EYU";
        public IRheader IRheader { get; set; }
        public EarlierYearUpdate EarlierYearUpdate { get; set; }
        
        /// <summary>
        /// The element must already carry an xmlns attribute: a missing one makes the indexer
        /// return null and the assignment throw NullReferenceException.
        /// </summary>
        public static void InsertUnversionedNamespace(System.Xml.XmlElement xmlElement)
        {
            xmlElement.Attributes["xmlns"].Value = NS;
        }

        /// <summary>
        /// Rewrites only the first body entry, so the envelope has to be placed first in
        /// message.Body.Any.
        /// </summary>
        public static void InsertUnversionedNamespace(GovTalkMessage message)
        {
            InsertUnversionedNamespace(message.Body.Any[0]);
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="EYU", IsNullable=false)]
    public class IRheader {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Key", IsNullable=false)]
        public IRheaderKey[] Keys { get; set; }
        
        /// <summary>
        /// Date-only and always written, as 0001-01-01 if never set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PeriodEnd { get; set; }
        public IRheaderPrincipal Principal { get; set; }
        public IRheaderAgent Agent { get; set; }
        public IRheaderDefaultCurrency DefaultCurrency { get; set; }
        
        /// <summary>
        /// DefaultCurrency is written only while this is true; reading the element sets it to true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DefaultCurrencySpecified { get; set; }
        public IRheaderManifest Manifest { get; set; }
        public IRheaderIRmark IRmark { get; set; }
        public IRheaderSender Sender { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class IRheaderKey {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type { get; set; }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }
    
    /// <summary>
    /// Number and Extension are elements; Type, Mobile and Preferred are attributes that appear
    /// only when their Specified flags are true.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="EYU")]
    public class EarlierYearUpdate_TelephoneStructure {
        public string Number { get; set; }
        public string Extension { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EarlierYearUpdate_WorkHomeType Type { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EarlierYearUpdate_YesNoType Mobile { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MobileSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EarlierYearUpdate_YesNoType Preferred { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreferredSpecified { get; set; }
    }
    
    /// <summary>
    /// Email, Telephone and Fax are unwrapped: each entry is a separate sibling element, and a null
    /// or empty array writes nothing.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="EYU")]
    public class EarlierYearUpdate_ContactDetailsStructure {
        public EarlierYearUpdate_ContactDetailsStructureName Name { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Email")]
        public EarlierYearUpdate_ContactDetailsStructureEmail[] Email { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Telephone")]
        public EarlierYearUpdate_TelephoneStructure[] Telephone { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Fax")]
        public EarlierYearUpdate_TelephoneStructure[] Fax { get; set; }
    }
    
    /// <summary>
    /// One Fore element per array entry, placed between Ttl and Sur.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdate_ContactDetailsStructureName {
        public string Ttl { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Fore")]
        public string[] Fore { get; set; }
        public string Sur { get; set; }
    }
    
    /// <summary>
    /// Email address as element text; the Type and Preferred attributes need their Specified flags
    /// set to appear.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdate_ContactDetailsStructureEmail {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EarlierYearUpdate_WorkHomeType Type { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypeSpecified { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EarlierYearUpdate_YesNoType Preferred { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreferredSpecified { get; set; }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class IRheaderPrincipal {
        public EarlierYearUpdate_ContactDetailsStructure Contact { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class IRheaderAgent {
        public string AgentID { get; set; }
        public string Company { get; set; }
        public IRheaderAgentAddress Address { get; set; }
        public EarlierYearUpdate_ContactDetailsStructure Contact { get; set; }
    }
    
    /// <summary>
    /// Line repeats per entry in array order, followed by PostCode and Country.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class IRheaderAgentAddress {
        
        [System.Xml.Serialization.XmlElementAttribute("Line")]
        public string[] Line { get; set; }
        public string PostCode { get; set; }
        public string Country { get; set; }
    }
    
    /// <summary>
    /// Written as a Contains wrapper with one Reference element per entry.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class IRheaderManifest {
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Reference", IsNullable=false)]
        public IRheaderManifestReference[] Contains { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class IRheaderManifestReference {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string Namespace { get; set; }
        public string SchemaVersion { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="NCName")]
        public string TopElementName { get; set; }
    }
    
    /// <summary>
    /// Type is always written as an attribute, defaulting to the enum's zero value; Value is the
    /// element text.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class IRheaderIRmark {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public IRheaderIRmarkType Type { get; set; }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="EYU", IsNullable=false)]
    public class EarlierYearUpdate {
        public EarlierYearUpdateEmpRefs EmpRefs { get; set; }
        public string RelatedTaxYear { get; set; }
        
        /// <summary>
        /// Items may mix both kinds in any order; each entry's runtime type picks its element name,
        /// EarlierYearUpdateCompressedPart giving CompressedPart and EarlierYearUpdateEmployee
        /// giving Employee, and entries are written unwrapped in array order. An entry of any other
        /// type makes XmlSerializer throw InvalidOperationException. On read, Items is filled in
        /// document order with instances of those two types.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CompressedPart", typeof(EarlierYearUpdateCompressedPart))]
        [System.Xml.Serialization.XmlElementAttribute("Employee", typeof(EarlierYearUpdateEmployee))]
        public object[] Items { get; set; }
    }
    
    /// <summary>
    /// Employer references, with ECON in addition to the three used by the EPS body; null strings
    /// are omitted.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdateEmpRefs {
        public string OfficeNo { get; set; }
        public string PayeRef { get; set; }
        public string AORef { get; set; }
        public string ECON { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdateCompressedPart {
        
        /// <summary>
        /// Presets Type to gzip so that an element read without a Type attribute still ends up as
        /// gzip; this must stay in line with the DefaultValue on Type.
        /// </summary>
        public EarlierYearUpdateCompressedPart() {
            this.Type = EarlierYearUpdateCompressedPartType.gzip;
        }
        
        /// <summary>
        /// Because gzip is the declared default, XmlSerializer leaves the Type attribute out
        /// whenever Type is gzip; only other values appear in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(EarlierYearUpdateCompressedPartType.gzip)]
        public EarlierYearUpdateCompressedPartType Type { get; set; }
        
        /// <summary>
        /// Payload bytes written as base64 element text; the class stores and writes them unchanged
        /// and does not compress them or check them against Type.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
        public byte[] Value { get; set; }
    }
    
    /// <summary>
    /// One EmployeeDetails element followed by one unwrapped Employment element per array entry; a
    /// null Employment array writes none.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdateEmployee {
        public EarlierYearUpdateEmployeeEmployeeDetails EmployeeDetails { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Employment")]
        public EarlierYearUpdateEmployeeEmployment[] Employment { get; set; }
    }
    
    /// <summary>
    /// BirthDate is date-only and always written; Gender, an enum without a Specified flag, is
    /// always written too, as its zero value if unset.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdateEmployeeEmployeeDetails {
        public string NINO { get; set; }
        public EarlierYearUpdateEmployeeEmployeeDetailsName Name { get; set; }
        public EarlierYearUpdateEmployeeEmployeeDetailsAddress Address { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime BirthDate { get; set; }
        public EarlierYearUpdateEmployeeEmployeeDetailsGender Gender { get; set; }
        public string PassportNumber { get; set; }
        public EarlierYearUpdateEmployeeEmployeeDetailsPartnerDetails PartnerDetails { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdateEmployeeEmployeeDetailsName {
        public string Ttl { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Fore")]
        public string[] Fore { get; set; }
        public string Initials { get; set; }
        public string Sur { get; set; }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdateEmployeeEmployeeDetailsAddress {
        
        [System.Xml.Serialization.XmlElementAttribute("Line")]
        public string[] Line { get; set; }
        
        /// <summary>
        /// Item is one string written under one of two element names chosen by ItemElementName, not
        /// by the value: set ItemElementName to the UKPostcode member to get a UKPostcode element,
        /// or to ForeignCountry for a ForeignCountry element. It must be set together with Item,
        /// since leaving it at its default writes whichever name that default maps to.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ForeignCountry", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("UKPostcode", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item { get; set; }
        
        /// <summary>
        /// Choice identifier for Item; XmlIgnore keeps it out of the XML, and on read the
        /// serializer sets it from the element name it found.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName { get; set; }
    }
    
    /// <summary>
    /// Partner's NINO and name; either is omitted when null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdateEmployeeEmployeeDetailsPartnerDetails {
        public string NINO { get; set; }
        public EarlierYearUpdateEmployeeEmployeeDetailsPartnerDetailsName Name { get; set; }
    }
    
    /// <summary>
    /// Unlike the employee's name, there is no Ttl element; Fore repeats per entry ahead of
    /// Initials and Sur.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="EYU")]
    public class EarlierYearUpdateEmployeeEmployeeDetailsPartnerDetailsName {
        
        [System.Xml.Serialization.XmlElementAttribute("Fore")]
        public string[] Fore { get; set; }
        public string Initials { get; set; }
        public string Sur { get; set; }
    }
}
