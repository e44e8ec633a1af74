/*
 * Describes, for XmlSerializer, a NINO verification request envelope: an IRheader with keys,
 * period end, principal and agent contacts, currency, IRmark and sender kind, followed by the
 * NINOverificationRequest with the employer's references and the employees to check. Each employee
 * has personal details and an employment pay ID. Optional values follow the serializer's Specified
 * pattern. The employee's address picks one of two element names through ItemElementName.
 * InsertUnversionedNamespace works on a DOM XmlElement rather than on these objects.
 */
namespace ESubs.Model.NVR {
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    // Schema classes of the NINO verification request. They carry the unversioned namespace NS;
    // the builder puts the schema year's namespace on the serialised body.

    [XmlType(AnonymousType=true, Namespace="NVR")]
    [XmlRoot(Namespace="NVR", IsNullable=false)]
    public class IRenvelope {
        /// <summary>
        /// Holds the same text as the Namespace on each XmlType and XmlRoot here; being a const, it
        /// is never serialised.
        /// </summary>
        [XmlIgnore]
        public const string NS = "NVR";

        public IRheader IRheader { get; set; }

        public NINOverificationRequest NINOverificationRequest { get; set; }

        /// <summary>
        /// Overwrites the element's existing xmlns attribute with NS, so that the body
        /// deserialises into these classes.
        /// </summary>
        public static void InsertUnversionedNamespace(XmlElement xmlElement) {
            // The attribute must already be there: the indexer returns null when the element has
            // no xmlns attribute, and this assignment then throws NullReferenceException.
            xmlElement.Attributes["xmlns"].Value = NS;
        }
    }

    [XmlType(AnonymousType=true, Namespace="NVR")]
    public class IRheader {
        /// <summary>
        /// Serialised as one Keys element that wraps a Key element for each array item.
        /// </summary>
        [XmlArrayItem("Key", IsNullable=false)]
        public IRheaderKey[] Keys { get; set; }

        /// <summary>
        /// Written as an xs:date, so any time part is dropped.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime PeriodEnd { get; set; }

        public IRheaderPrincipal Principal { get; set; }

        public IRheaderAgent Agent { get; set; }

        public IRheaderDefaultCurrency DefaultCurrency { get; set; }

        /// <summary>
        /// XmlSerializer writes DefaultCurrency only when this is true, and sets it when reading
        /// finds the element; GBP is the only value, so this flag is the only way to leave the
        /// element out.
        /// </summary>
        [XmlIgnore]
        public bool DefaultCurrencySpecified { get; set; }

        public IRheaderIRmark IRmark { get; set; }

        public IRheaderSender Sender { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="NVR")]
    public class IRheaderKey {
        [XmlAttribute]
        public string Type { get; set; }

        /// <summary>
        /// The key's value is the Key element's text, and Type is its attribute.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="NVR")]
    public class IRheaderPrincipal {
        public NINOverificationRequest_ContactDetailsStructure Contact { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="NVR")]
    public class IRheaderAgent {
        public string AgentID { get; set; }

        public string Company { get; set; }

        public IRheaderAgentAddress Address { get; set; }

        public NINOverificationRequest_ContactDetailsStructure Contact { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="NVR")]
    public class IRheaderAgentAddress {
        [XmlElement("Line")]
        public string[] Line { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="NVR")]
    public class IRheaderIRmark {
        /// <summary>
        /// Has no Specified flag and only the value generic, so the attribute is always written as
        /// generic.
        /// </summary>
        [XmlAttribute]
        public IRheaderIRmarkType Type { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace="NVR")]
    public class NINOverificationRequest_ContactDetailsStructure {
        public NINOverificationRequest_ContactDetailsStructureName Name { get; set; }

        [XmlElement("Email")]
        public NINOverificationRequest_ContactDetailsStructureEmail[] Email { get; set; }

        [XmlElement("Telephone")]
        public NINOverificationRequest_TelephoneStructure[] Telephone { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="NVR")]
    public class NINOverificationRequest_ContactDetailsStructureName {
        public string Ttl { get; set; }

        [XmlElement("Fore")]
        public string[] Fore { get; set; }

        public string Sur { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="NVR")]
    public class NINOverificationRequest_ContactDetailsStructureEmail {
        [XmlAttribute]
        public NINOverificationRequest_WorkHomeType Type { get; set; }

        /// <summary>
        /// When false, the Type attribute is left off the Email element; PreferredSpecified does
        /// the same for Preferred.
        /// </summary>
        [XmlIgnore]
        public bool TypeSpecified { get; set; }

        [XmlAttribute]
        public NINOverificationRequest_YesNoType Preferred { get; set; }

        [XmlIgnore]
        public bool PreferredSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace="NVR")]
    public class NINOverificationRequest_TelephoneStructure {
        public string Number { get; set; }

        [XmlAttribute]
        public NINOverificationRequest_WorkHomeType Type { get; set; }

        [XmlIgnore]
        public bool TypeSpecified { get; set; }

        [XmlAttribute]
        public NINOverificationRequest_YesNoType Mobile { get; set; }

        [XmlIgnore]
        public bool MobileSpecified { get; set; }

        [XmlAttribute]
        public NINOverificationRequest_YesNoType Preferred { get; set; }

        [XmlIgnore]
        public bool PreferredSpecified { get; set; }
    }

    /// <summary>
    /// The request: the employer's references and up to 100 employees whose NINO is to be checked.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="NVR")]
    public class NINOverificationRequest {
        public NINOverificationRequestEmpRefs EmpRefs { get; set; }

        /// <summary>
        /// Each employee is a repeated Employee element directly under the request.
        /// </summary>
        [XmlElement("Employee")]
        public NINOverificationRequestEmployee[] Employee { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="NVR")]
    public class NINOverificationRequestEmpRefs {
        public string OfficeNo { get; set; }

        public string PayeRef { get; set; }

        public string AORef { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="NVR")]
    public class NINOverificationRequestEmployee {
        public NINOverificationRequestEmployeeEmployeeDetails EmployeeDetails { get; set; }

        public NINOverificationRequestEmployeeEmployment Employment { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="NVR")]
    public class NINOverificationRequestEmployeeEmployeeDetails {
        public string NINO { get; set; }

        public NINOverificationRequestEmployeeEmployeeDetailsName Name { get; set; }

        public NINOverificationRequestEmployeeEmployeeDetailsAddress Address { get; set; }

        /// <summary>
        /// Has no Specified flag, so BirthDate is always written, and an unset value goes out as
        /// 0001-01-01.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime BirthDate { get; set; }

        public NINOverificationRequestEmployeeEmployeeDetailsGender Gender { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="NVR")]
    public class NINOverificationRequestEmployeeEmployeeDetailsName {
        public string Ttl { get; set; }

        [XmlElement("Fore")]
        public string[] Fore { get; set; }

        public string Sur { get; set; }
    }

    /// <summary>
    /// Address lines, then a UK postcode or a foreign country, named by ItemElementName.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="NVR")]
    public class NINOverificationRequestEmployeeEmployeeDetailsAddress {
        [XmlElement("Line")]
        public string[] Line { get; set; }

        /// <summary>
        /// Item is written under the element name that ItemElementName selects. With Postcode,
        /// Item's text becomes a UKPostcode element; with ForeignCountry, it becomes a
        /// ForeignCountry element. Reading sets ItemElementName from the element it finds.
        /// </summary>
        [XmlElement("ForeignCountry", typeof(string))]
        [XmlElement("UKPostcode", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        /// <summary>
        /// Is never written itself and only chooses Item's element name, so it must be set whenever
        /// Item is.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="NVR")]
    public class NINOverificationRequestEmployeeEmployment {
        public string PayId { get; set; }
    }

    [XmlType(Namespace="NVR")]
    public enum NINOverificationRequest_YesNoType {
        /// <summary>
        /// The XML text is lower-case yes or no; Yes and No are only the code names.
        /// </summary>
        [XmlEnum("yes")] Yes,
        [XmlEnum("no")] No,
    }

    [XmlType(Namespace="NVR")]
    public enum NINOverificationRequest_WorkHomeType {
        W, H,
    }

    [XmlType(AnonymousType=true, Namespace="NVR")]
    public enum NINOverificationRequestEmployeeEmployeeDetailsGender {
        /// <summary>
        /// Read and written as the bare letters M and F; any other text fails to deserialise.
        /// </summary>
        M, F,
    }

    [XmlType(Namespace="NVR", IncludeInSchema=false)]
    public enum ItemChoiceType {
        /// <summary>
        /// Choice identifier values must match the element names in Item's XmlElement attributes,
        /// so XmlEnum maps Postcode to UKPostcode, while ForeignCountry already matches.
        /// IncludeInSchema=false keeps the enum out of a generated schema.
        /// </summary>
        [XmlEnum("UKPostcode")] Postcode,
        ForeignCountry,
    }

    [XmlType(AnonymousType=true, Namespace="NVR")]
    public enum IRheaderDefaultCurrency {
        GBP,
    }

    [XmlType(AnonymousType=true, Namespace="NVR")]
    public enum IRheaderIRmarkType {
        generic,
    }

    /// <summary>
    /// The kind of sender; the module stores the index of the value.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="NVR")]
    public enum IRheaderSender {
        /// <summary>
        /// Indexes run from Individual at 0 to Other at 9, so Employer is 6 and ActinginCapacity 8.
        /// </summary>
        Individual, Company, Agent, Bureau, Partnership, Trust, Employer, Government,
        /// <summary>
        /// Written with spaces as Acting in Capacity, which a C# identifier cannot hold.
        /// </summary>
        [XmlEnum("Acting in Capacity")] ActinginCapacity,
        Other,
    }
}
