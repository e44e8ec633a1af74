/*
 * Describes a P38A return for XmlSerializer. IRenvelope holds an IRheader and a P38AReturn. The
 * return holds the employer's name and address, one Employee element for each employee, a
 * P38ACount and two yes/no declarations. The header, contact, email and telephone types match the
 * other returns' layout but are bound to the P38A namespace. Optional values follow the Specified
 * pattern, so a builder sets both a value and its flag for it to appear.
 */
namespace P38A {
    using System;
    using System.Xml.Serialization;
    using ESubs.Model.Interfaces;

    // Schema classes of the P38A return. They carry the unversioned namespace "P38A"; the
    // builder puts the tax year's namespace on the serialised body.

    [XmlType(AnonymousType=true, Namespace="P38A")]
    [XmlRoot(Namespace="P38A", IsNullable=false)]
    public class IRenvelope {
        public IRheader IRheader { get; set; }

        /// <summary>
        /// Created with the envelope: the header builder leaves the return for the form builder
        /// to fill.
        /// </summary>
        public IRenvelopeP38AReturn P38AReturn { get; set; } = new IRenvelopeP38AReturn();
    }

    [XmlType(AnonymousType=true, Namespace="P38A")]
    public class IRheader {
        /// <summary>
        /// Serialised as a Keys element that wraps one Key element for each array item.
        /// </summary>
        [XmlArrayItem("Key", IsNullable=false)]
        public IRheaderKey[] Keys { get; set; }

        [XmlElement(DataType="date")]
        public DateTime PeriodEnd { get; set; }

        public IRheaderPrincipal Principal { get; set; }

        public IRheaderAgent Agent { get; set; }

        public IRheaderDefaultCurrency DefaultCurrency { get; set; }

        /// <summary>
        /// DefaultCurrency is written only while this is true; reading a DefaultCurrency element
        /// sets it.
        /// </summary>
        [XmlIgnore]
        public bool DefaultCurrencySpecified { get; set; }

        public IRheaderIRmark IRmark { get; set; }

        /// <summary>
        /// Has no Specified flag, so Sender is always written and is Individual when left unset.
        /// </summary>
        public IRheaderSender Sender { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="P38A")]
    public class IRheaderKey {
        [XmlAttribute]
        public string Type { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="P38A")]
    public class IRheaderPrincipal {
        public ContactDetailsStructure Contact { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="P38A")]
    public class IRheaderAgent {
        public string AgentID { get; set; }

        public string Company { get; set; }

        public InternationalAddressStructure Address { get; set; }

        public ContactDetailsStructure Contact { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="P38A")]
    public class IRheaderIRmark {
        [XmlAttribute]
        public IRheaderIRmarkType Type { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="P38A")]
    public class IRenvelopeP38AReturn {
        public IRenvelopeP38AReturnEmployerDetails EmployerDetails { get; set; }

        [XmlElement("Employee")]
        public Employee[] Employee { get; set; }

        /// <summary>
        /// XmlSerializer maps xs:integer to a string, so the count is set as digits, for example
        /// "3" for three Employee elements.
        /// </summary>
        [XmlElement(DataType="integer")]
        public string P38ACount { get; set; }

        public IRenvelopeP38AReturnDeclarations Declarations { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="P38A")]
    public class IRenvelopeP38AReturnEmployerDetails {
        public string EmployerName { get; set; }

        public InternationalAddressStructure EmployerAddress { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="P38A")]
    public class IRenvelopeP38AReturnDeclarations {
        /// <summary>
        /// default(YesNoType) is Yes here, unlike in P35P14, so only a false P46HeldSpecified keeps
        /// an unset answer from going out as yes; P38ACompleted behaves the same.
        /// </summary>
        public YesNoType P46Held { get; set; }

        [XmlIgnore]
        public bool P46HeldSpecified { get; set; }

        public YesNoType P38ACompleted { get; set; }

        [XmlIgnore]
        public bool P38ACompletedSpecified { get; set; }
    }

    /// <summary>
    /// An employee paid in the year without a P45 or P46 held.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="P38A")]
    public class Employee {
        /// <summary>
        /// Has no Specified flag and is always written; an unset Section is E, the enum's zero
        /// value.
        /// </summary>
        public EmployeeSection Section { get; set; }

        public NameStructure Name { get; set; }

        public InternationalAddressStructure Address { get; set; }

        public string NINO { get; set; }

        public string WorkType { get; set; }

        /// <summary>
        /// Written as an xs:date only while StartDateSpecified is true; an unset date with the flag
        /// on goes out as 0001-01-01.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime StartDate { get; set; }

        [XmlIgnore]
        public bool StartDateSpecified { get; set; }

        /// <summary>
        /// Follows the same rule as StartDate, through EndDateSpecified.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime EndDate { get; set; }

        [XmlIgnore]
        public bool EndDateSpecified { get; set; }

        public EmployeePay Pay { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="P38A")]
    public class EmployeePay {
        /// <summary>
        /// The pay is the Pay element's text, written with the decimal's own scale, so 250.00m goes
        /// out as 250.00.
        /// </summary>
        [XmlText]
        public decimal Value { get; set; }
    }

    [XmlType(Namespace="P38A")]
    public class InternationalAddressStructure : IInternationalAddressStructure {
        [XmlElement("Line")]
        public string[] Line { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }
    }

    [XmlType(Namespace="P38A")]
    public class NameStructure {
        public string Ttl { get; set; }

        [XmlElement("Fore")]
        public string[] Fore { get; set; }

        public string Sur { get; set; }
    }

    [XmlType(Namespace="P38A")]
    public class ContactDetailsStructure {
        public NameStructure Name { get; set; }

        /// <summary>
        /// Each email and telephone is a repeated sibling element under Contact, with no wrapping
        /// list element.
        /// </summary>
        [XmlElement("Email")]
        public EmailStructure[] Email { get; set; }

        [XmlElement("Telephone")]
        public TelephoneStructure[] Telephone { get; set; }
    }

    [XmlType(Namespace="P38A")]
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

    [XmlType(Namespace="P38A")]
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

    [XmlType(Namespace="P38A")]
    public enum YesNoType {
        /// <summary>
        /// Yes is 0 and No is 1 here, the reverse of P35P14's YesNoType, so numeric values of the
        /// two enums do not carry over.
        /// </summary>
        [XmlEnum("yes")] Yes,
        [XmlEnum("no")] No,
    }

    [XmlType(Namespace="P38A")]
    public enum WorkHomeType {
        /// <summary>
        /// Work is 0 and Home is 1, so an unset Type is work, as with P35P14's Item1.
        /// </summary>
        [XmlEnum("work")] Work,
        [XmlEnum("home")] Home,
    }

    [XmlType(AnonymousType=true, Namespace="P38A")]
    public enum EmployeeSection {
        E, E1,
    }

    [XmlType(AnonymousType=true, Namespace="P38A")]
    public enum IRheaderDefaultCurrency {
        GBP,
    }

    [XmlType(AnonymousType=true, Namespace="P38A")]
    public enum IRheaderIRmarkType {
        generic,
    }

    /// <summary>
    /// The kind of sender; the module stores the index of the value.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="P38A")]
    public enum IRheaderSender {
        /// <summary>
        /// Indexes run from Individual at 0 to Other at 9, so Company is 1 and Employer 6.
        /// </summary>
        Individual, Company, Agent, Bureau, Partnership, Trust, Employer, Government,
        /// <summary>
        /// Written with spaces as Acting in Capacity, at index 8.
        /// </summary>
        [XmlEnum("Acting in Capacity")] ActinginCapacity,
        Other,
    }
}
