/*
 * Plain classes that XmlSerializer turns into the expenses and benefits envelope: IRenvelope holds
 * an IRheader and the ExpensesAndBenefits body, and the body holds the employer, the P46Car
 * records, the record counts and the declarations. A value-type member that has an XmlIgnore bool
 * named after it plus Specified is written only when that bool is true, and XmlSerializer sets the
 * bool on reading when the element is present. Reference members left null are not written, so an
 * unset Agent or Contact drops out of the output.
 */
namespace EXB {
    using System;
    using System.Xml.Serialization;

    // Schema classes of the expenses and benefits return, which carries the P46(Car) records.
    // They carry the unversioned namespace "EXB"; the builder puts the schema year's namespace on
    // the serialised body.

    [XmlType(AnonymousType=true, Namespace="EXB")]
    [XmlRoot(Namespace="EXB", IsNullable=false)]
    public class IRenvelope {
        public IRheader IRheader { get; set; }

        public IRenvelopeExpensesAndBenefits ExpensesAndBenefits { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class IRheader {
        /// <summary>
        /// Serialised as a Keys wrapper with one Key element per array entry, each with Type as an
        /// attribute and Value as the element's text.
        /// </summary>
        [XmlArrayItem("Key", IsNullable=false)]
        public IRheaderKey[] Keys { get; set; }

        /// <summary>
        /// DataType date writes only the calendar day, in yyyy-MM-dd form; with no Specified flag
        /// the element is always written, so an unset value comes out as 0001-01-01.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime PeriodEnd { get; set; }

        public IRheaderPrincipal Principal { get; set; }

        public IRheaderAgent Agent { get; set; }

        /// <summary>
        /// GBP is the only member and also the default, so this is written as GBP whenever
        /// DefaultCurrencySpecified is true.
        /// </summary>
        public IRheaderDefaultCurrency DefaultCurrency { get; set; }

        [XmlIgnore]
        public bool DefaultCurrencySpecified { get; set; }

        public IRheaderSender Sender { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class IRheaderKey {
        [XmlAttribute]
        public string Type { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class IRheaderPrincipal {
        public ContactDetailsStructure Contact { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class IRheaderAgent {
        public string AgentID { get; set; }

        public string Company { get; set; }

        public InternationalAddressStructure Address { get; set; }

        public ContactDetailsStructure Contact { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class IRenvelopeExpensesAndBenefits {
        public IRenvelopeExpensesAndBenefitsEmployer Employer { get; set; }

        /// <summary>
        /// No wrapper element: each array entry becomes its own P46Car element directly under
        /// ExpensesAndBenefits, and a null array writes none.
        /// </summary>
        [XmlElement("P46Car")]
        public P46Car[] P46Car { get; set; }

        /// <summary>
        /// XmlSerializer maps the nonNegativeInteger schema type to string, so counts are held as
        /// text such as "3"; a null string writes no element.
        /// </summary>
        [XmlElement(DataType="nonNegativeInteger")]
        public string P46CarRecordCount { get; set; }

        [XmlElement(DataType="nonNegativeInteger")]
        public string P11DrecordCount { get; set; }

        [XmlElement(DataType="nonNegativeInteger")]
        public string P9DrecordCount { get; set; }

        /// <summary>
        /// Gates P9DrecordCount, which is written only when this is true, whatever the string
        /// holds.
        /// </summary>
        [XmlIgnore]
        public bool P9DrecordCountSpecified { get; set; }

        public IRenvelopeExpensesAndBenefitsDeclarations Declarations { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class IRenvelopeExpensesAndBenefitsEmployer {
        public string Name { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class IRenvelopeExpensesAndBenefitsDeclarations {
        /// <summary>
        /// The enum's sole member Yes is also its default, and there is no Specified flag, so this
        /// is written as yes whenever Declarations is written.
        /// </summary>
        public IRenvelopeExpensesAndBenefitsDeclarationsP11Dincluded P11Dincluded { get; set; }

        public IRenvelopeExpensesAndBenefitsDeclarationsP46CarDeclaration P46CarDeclaration { get; set; }

        [XmlIgnore]
        public bool P46CarDeclarationSpecified { get; set; }
    }

    [XmlType(Namespace="EXB")]
    public class InternationalAddressStructure {
        [XmlElement("Line")]
        public string[] Line { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }
    }

    [XmlType(Namespace="EXB")]
    public class NameStructure {
        public string Ttl { get; set; }

        [XmlElement("Fore")]
        public string[] Fore { get; set; }

        public string Sur { get; set; }
    }

    [XmlType(Namespace="EXB")]
    public class ContactDetailsStructure {
        public NameStructure Name { get; set; }

        [XmlElement("Email")]
        public EmailStructure[] Email { get; set; }

        [XmlElement("Telephone")]
        public TelephoneStructure[] Telephone { get; set; }
    }

    [XmlType(Namespace="EXB")]
    public class EmailStructure {
        [XmlAttribute]
        public WorkHomeType Type { get; set; }

        [XmlIgnore]
        public bool TypeSpecified { get; set; }

        [XmlAttribute]
        public YesNoType Preferred { get; set; }

        [XmlIgnore]
        public bool PreferredSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace="EXB")]
    public class TelephoneStructure {
        [XmlAttribute]
        public WorkHomeType Type { get; set; }

        [XmlIgnore]
        public bool TypeSpecified { get; set; }

        [XmlAttribute]
        public YesNoType Mobile { get; set; }

        [XmlIgnore]
        public bool MobileSpecified { get; set; }

        [XmlAttribute]
        public YesNoType Preferred { get; set; }

        [XmlIgnore]
        public bool PreferredSpecified { get; set; }

        public string Number { get; set; }
    }

    [XmlType(Namespace="EXB")]
    public enum YesNoType {
        /// <summary>
        /// Yes is value 0, so a YesNoType member that is left unset and has no Specified flag is
        /// written as yes.
        /// </summary>
        [XmlEnum("yes")] Yes,
        [XmlEnum("no")] No,
    }

    [XmlType(Namespace="EXB")]
    public enum WorkHomeType {
        [XmlEnum("work")] Work,
        [XmlEnum("home")] Home,
    }

    [XmlType(Namespace="EXB")]
    public enum GenderType {
        [XmlEnum("male")] Male,
        [XmlEnum("female")] Female,
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public enum IRenvelopeExpensesAndBenefitsDeclarationsP11Dincluded {
        [XmlEnum("yes")] Yes,
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public enum IRenvelopeExpensesAndBenefitsDeclarationsP46CarDeclaration {
        [XmlEnum("yes")] Yes,
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public enum IRheaderDefaultCurrency {
        GBP,
    }

    /// <summary>
    /// The kind of sender; the module stores the index of the value.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="EXB")]
    public enum IRheaderSender {
        /// <summary>
        /// The stored index is cast to this enum, so the members must keep this order: index 8
        /// gives ActinginCapacity, which is written under its XmlEnum name as Acting in Capacity,
        /// while the others are written by member name.
        /// </summary>
        Individual, Company, Agent, Bureau, Partnership, Trust, Employer, Government,
        [XmlEnum("Acting in Capacity")] ActinginCapacity,
        Other,
    }
}
