/*
 * Maps the in-year movements return to XML through XmlSerializer. IRenvelope is the root: first
 * the IRheader, with keys, period end, principal and agent contacts, IRmark and sender kind, then
 * the InYearMovements body of P45Part1, P45Part3 and P46 entries. The address, name, contact,
 * office, tax code and period structures are named types shared by those entries. Property order
 * sets the element order on writing. Each optional value-type element or attribute is written only
 * while its paired Specified flag is true, and a null reference property or array writes no
 * element.
 */
namespace MOV {
    using System;
    using System.Xml.Serialization;

    // Schema classes of the in-year movements return (P45 part 1, P45 part 3, P46). The builders
    // serialise them as they stand, so they carry the schema's own namespace.

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    [XmlRoot(Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1", IsNullable=false)]
    public class IRenvelope {
        /// <summary>
        /// Declared before InYearMovements because XmlSerializer writes elements in declaration
        /// order, which puts the header first.
        /// </summary>
        public IRheader IRheader { get; set; }

        public IRenvelopeInYearMovements InYearMovements { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class IRheader {
        /// <summary>
        /// XmlArrayItem gives a Keys wrapper element with one Key child per array entry, each
        /// carrying its Type attribute and its text; a null array leaves out the wrapper.
        /// </summary>
        [XmlArrayItem("Key", IsNullable=false)]
        public IRheaderKey[] Keys { get; set; }

        /// <summary>
        /// DataType date writes only the yyyy-MM-dd part and drops the time of day; as a value type
        /// with no Specified flag it is written even when never set, as the date of
        /// DateTime.MinValue.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime PeriodEnd { get; set; }

        public IRheaderPrincipal Principal { get; set; }

        /// <summary>
        /// Null leaves the Agent element out of the header; Principal behaves the same way.
        /// </summary>
        public IRheaderAgent Agent { get; set; }

        public IRheaderDefaultCurrency DefaultCurrency { get; set; }

        /// <summary>
        /// Must be set true along with DefaultCurrency, or the element is skipped on writing; on
        /// reading, XmlSerializer sets it when the element is present.
        /// </summary>
        [XmlIgnore]
        public bool DefaultCurrencySpecified { get; set; }

        /// <summary>
        /// The Type attribute has no Specified flag, and IRheaderIRmarkType has one member, so it
        /// is written as generic; Value is the element's text.
        /// </summary>
        public IRheaderIRmark IRmark { get; set; }

        /// <summary>
        /// Has no Specified flag, so it is always written; left unset it goes out as Individual,
        /// the first value of IRheaderSender.
        /// </summary>
        public IRheaderSender Sender { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class IRheaderKey {
        [XmlAttribute]
        public string Type { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class IRheaderPrincipal {
        public mov_PAYEcontactDetailsStructure Contact { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class IRheaderAgent {
        public string AgentID { get; set; }

        public string Company { get; set; }

        public mov_PAYEInternationalAddressStructure Address { get; set; }

        public mov_PAYEcontactDetailsStructure Contact { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class IRheaderIRmark {
        [XmlAttribute]
        public IRheaderIRmarkType Type { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class IRenvelopeInYearMovements {
        public string EmployerName { get; set; }

        /// <summary>
        /// XmlElement on these arrays writes each entry as a sibling element with no wrapper, so
        /// the body holds every P45Part1, then every P45Part3, then every P46; a null array writes
        /// none of that kind.
        /// </summary>
        [XmlElement("P45Part1")]
        public P45Part1[] P45Part1 { get; set; }

        [XmlElement("P45Part3")]
        public P45Part3[] P45Part3 { get; set; }

        [XmlElement("P46")]
        public P46[] P46 { get; set; }
    }

    /// <summary>
    /// A leaver's P45 part 1.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class P45Part1 {
        public string NINO { get; set; }

        public mov_PAYENameStructure Name { get; set; }

        public mov_PAYEInternationalAddressStructure Address { get; set; }

        public string WorksNumber { get; set; }

        /// <summary>
        /// The date elements of these forms have no Specified flags, so they are written even when
        /// unset.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime BirthDate { get; set; }

        /// <summary>
        /// Written as male or female, through the XmlEnum names on mov_GenderType.
        /// </summary>
        public mov_GenderType Gender { get; set; }

        [XmlElement(DataType="date")]
        public DateTime LeavingDate { get; set; }

        public mov_TaxCodeStructure TaxCodeAtLeaving { get; set; }

        /// <summary>
        /// Null leaves out CumulativeDetails; when present, both totals in it are always written.
        /// </summary>
        public P45Part1CumulativeDetails CumulativeDetails { get; set; }

        public P45Part1ThisEmployment ThisEmployment { get; set; }

        public mov_YesType StudentLoanIndicator { get; set; }

        /// <summary>
        /// mov_YesType has the single value yes, so this flag alone decides whether the indicator
        /// is sent; DeceasedIndicator works the same way.
        /// </summary>
        [XmlIgnore]
        public bool StudentLoanIndicatorSpecified { get; set; }

        public mov_YesType DeceasedIndicator { get; set; }

        [XmlIgnore]
        public bool DeceasedIndicatorSpecified { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class P45Part1CumulativeDetails {
        public mov_WeekOrMonthNumberStructure Period { get; set; }

        /// <summary>
        /// Decimals are written through XmlConvert in invariant form with a period as separator,
        /// keeping the value's scale: 1234.5m becomes 1234.5 and 1234.50m becomes 1234.50.
        /// </summary>
        public decimal TotalPayToDate { get; set; }

        public decimal TotalTaxToDate { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class P45Part1ThisEmployment {
        public decimal TotalPay { get; set; }

        public decimal TotalTax { get; set; }
    }

    /// <summary>
    /// A starter's P45 part 3, with the previous employment's figures.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class P45Part3 {
        public string NINO { get; set; }

        public mov_PAYENameStructure Name { get; set; }

        public mov_PAYEInternationalAddressStructure Address { get; set; }

        public string WorksNumber { get; set; }

        [XmlElement(DataType="date")]
        public DateTime BirthDate { get; set; }

        public mov_GenderType Gender { get; set; }

        public string JobTitle { get; set; }

        [XmlElement(DataType="date")]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Null leaves out PreviousEmployer together with the office details inside it.
        /// </summary>
        public P45Part3PreviousEmployer PreviousEmployer { get; set; }

        [XmlElement(DataType="date")]
        public DateTime LeavingDate { get; set; }

        public mov_TaxCodeStructure TaxCodeAtLeaving { get; set; }

        public P45Part3CumulativeDetails CumulativeDetails { get; set; }

        /// <summary>
        /// Shares its type with TaxCodeAtLeaving, so both are written alike and only the element
        /// name differs.
        /// </summary>
        public mov_TaxCodeStructure TaxCodeInUse { get; set; }

        public mov_YesType NoPayUntilApril { get; set; }

        [XmlIgnore]
        public bool NoPayUntilAprilSpecified { get; set; }

        /// <summary>
        /// Written only while P11FigureSpecified is true; otherwise any value here stays out of the
        /// XML.
        /// </summary>
        public decimal P11Figure { get; set; }

        [XmlIgnore]
        public bool P11FigureSpecified { get; set; }

        /// <summary>
        /// The name the builder sets the P11 figure under.
        /// </summary>
        [XmlIgnore]
        public decimal P11FigureValue {
            // Reads and writes P11Figure directly. Setting it does not change P11FigureSpecified,
            // so that flag must also be set for the figure to be written.
            get { return P11Figure; }
            set { P11Figure = value; }
        }

        public mov_YesType StudentLoanIndicator { get; set; }

        [XmlIgnore]
        public bool StudentLoanIndicatorSpecified { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class P45Part3PreviousEmployer {
        public mov_PAYEofficeStructure HMRCOfficeDetails { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class P45Part3CumulativeDetails {
        public mov_WeekOrMonthNumberStructure Period { get; set; }

        /// <summary>
        /// XmlElement renames these to TotalPayToDate and TotalTaxToDate, so the XML matches
        /// P45Part1CumulativeDetails even though the property names differ.
        /// </summary>
        [XmlElement("TotalPayToDate")]
        public decimal TotalPayToDateValue { get; set; }

        [XmlElement("TotalTaxToDate")]
        public decimal TotalTaxToDateValue { get; set; }
    }

    /// <summary>
    /// A starter without a P45.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class P46 {
        /// <summary>
        /// Comes first in each P46 and is written as A, B or C through XmlEnum; with no Specified
        /// flag it is always written, as A when left unset.
        /// </summary>
        public P46Statement Statement { get; set; }

        public string NINO { get; set; }

        public mov_PAYENameStructure Name { get; set; }

        public mov_PAYEInternationalAddressStructure Address { get; set; }

        public string WorksNumber { get; set; }

        [XmlElement(DataType="date")]
        public DateTime BirthDate { get; set; }

        public mov_GenderType Gender { get; set; }

        public string JobTitle { get; set; }

        [XmlElement(DataType="date")]
        public DateTime StartDate { get; set; }

        public mov_TaxCodeStructure TaxCodeInUse { get; set; }

        public mov_YesType StudentLoanIndicator { get; set; }

        [XmlIgnore]
        public bool StudentLoanIndicatorSpecified { get; set; }
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class mov_PAYEInternationalAddressStructure {
        /// <summary>
        /// Each line becomes its own Line element, in array order and with no wrapper; null writes
        /// no lines.
        /// </summary>
        [XmlElement("Line")]
        public string[] Line { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class mov_PAYENameStructure {
        public string Ttl { get; set; }

        /// <summary>
        /// Each forename is a separate Fore element, in array order.
        /// </summary>
        [XmlElement("Fore")]
        public string[] Fore { get; set; }

        public string Sur { get; set; }
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class mov_PAYEcontactDetailsStructure {
        public mov_PAYENameStructure Name { get; set; }

        /// <summary>
        /// Email and Telephone repeat without a wrapper, one element per entry.
        /// </summary>
        [XmlElement("Email")]
        public mov_PAYEcontactDetailsStructureEmail[] Email { get; set; }

        [XmlElement("Telephone")]
        public mov_PAYEcontactDetailsStructureTelephone[] Telephone { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class mov_PAYEcontactDetailsStructureEmail {
        [XmlAttribute]
        public mov_WorkHomeType Type { get; set; }

        /// <summary>
        /// Type and Preferred become attributes only while their flags are true; Value is the
        /// address itself, written as the element's text.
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

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class mov_PAYEcontactDetailsStructureTelephone {
        /// <summary>
        /// Unlike Email, the number is a child element and the Telephone element has no text of its
        /// own; each of its three attributes follows its Specified flag.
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

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class mov_PAYEofficeStructure {
        public string Number { get; set; }

        public string Reference { get; set; }
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class mov_TaxCodeStructure {
        [XmlAttribute]
        public mov_TaxCodeStructureWeek1Month1Indicator Week1Month1Indicator { get; set; }

        /// <summary>
        /// The attribute appears only while this flag is true; Value holds the code itself as the
        /// element's text.
        /// </summary>
        [XmlIgnore]
        public bool Week1Month1IndicatorSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// A tax week or month number, two digits wide.
    /// </summary>
    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1")]
    public class mov_WeekOrMonthNumberStructure {
        /// <summary>
        /// Written as W or M; with no Specified flag it is always written, as W when left unset.
        /// </summary>
        [XmlAttribute]
        public mov_WeekOrMonthNumberStructureType Type { get; set; }

        /// <summary>
        /// Holds the number as text, for example "05" for period five, given the two-digit width.
        /// </summary>
        [XmlText(DataType="integer")]
        public string Value { get; set; }
    }
}
