/*
 * Provides, for XmlSerializer in the P35P14 namespace, monetary wrappers whose decimal is the
 * element text, as well as address, name, email and telephone structures. It also holds the
 * enumerations for the header, return and submission type, element choice names, P14 codes and P35
 * declarations. Several enums give one numeric value more than one name. The address type
 * implements IInternationalAddressStructure, as P38A's address type does.
 */
namespace P35P14
{
    using System.Xml.Serialization;
    using ESubs.Model.Interfaces;

    // Base types and enumerations of the end-of-year return (P35/P14) schema. Names that the
    // builders give one schema value are aliases of it, written under its XmlEnum name.

    /// <summary>
    /// An amount in pounds and pence, written as the element's text.
    /// </summary>
    [XmlType(Namespace="P35P14")]
    public class IRmonetaryStructure {
        /// <summary>
        /// Nothing here rounds the decimal or checks its sign, and it is written with its own
        /// scale: 12.5m goes out as 12.5 and 12.50m as 12.50.
        /// </summary>
        [XmlText]
        public decimal Value { get; set; }
    }

    [XmlType(Namespace="P35P14")]
    public class IRnonNegativeMonetaryStructure {
        [XmlText]
        public decimal Value { get; set; }
    }

    /// <summary>
    /// An amount in whole pounds.
    /// </summary>
    [XmlType(Namespace="P35P14")]
    public class IRwholeUnitsMonetaryStructure {
        /// <summary>
        /// Whole pounds depend on the value that is set, because the type writes whatever decimal
        /// it holds.
        /// </summary>
        [XmlText]
        public decimal Value { get; set; }
    }

    [XmlType(Namespace="P35P14")]
    public class IRnonNegativeWholeUnitsMonetaryStructure {
        [XmlText]
        public decimal Value { get; set; }
    }

    [XmlType(Namespace="P35P14")]
    public class InternationalAddressStructure : IInternationalAddressStructure {
        [XmlElement("Line")]
        public string[] Line { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }
    }

    [XmlType(Namespace="P35P14")]
    public class NameStructure {
        public string Ttl { get; set; }

        [XmlElement("Fore")]
        public string[] Fore { get; set; }

        public string Sur { get; set; }
    }

    [XmlType(Namespace="P35P14")]
    public class EmailStructure {
        [XmlAttribute]
        public WorkHomeType Type { get; set; }

        /// <summary>
        /// While false, the serializer omits the Type attribute; MobileSpecified and
        /// PreferredSpecified below act the same way for their attributes.
        /// </summary>
        [XmlIgnore]
        public bool TypeSpecified { get; set; }

        [XmlAttribute]
        public YesNoType Preferred { get; set; }

        [XmlIgnore]
        public bool PreferredSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace="P35P14")]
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

    // An unset answer is "no": the P35 builder leaves a "no" of the checklist at the default.
    [XmlType(Namespace="P35P14")]
    public enum YesNoType {
        /// <summary>
        /// No is 0 and default(YesNoType) is No. Item0 and N also equal 0. Yes takes 1 because it
        /// follows N, which is 0, and Item1 and Y equal 1.
        /// </summary>
        [XmlEnum("no")] No,
        Item0 = No, N = No,
        [XmlEnum("yes")] Yes,
        Item1 = Yes, Y = Yes,
    }

    [XmlType(Namespace="P35P14")]
    public enum WorkHomeType {
        /// <summary>
        /// Item1 has the value 0 and is written as work; Item0 has 1 and is written as home, so an
        /// unset WorkHomeType is work.
        /// </summary>
        [XmlEnum("work")] Item1,
        [XmlEnum("home")] Item0,
    }

    [XmlType(Namespace="P35P14")]
    public enum GenderType {
        M, F,
    }

    [XmlType(AnonymousType=true, Namespace="P35P14")]
    public enum CompressedPartType {
        gzip,
    }

    [XmlType(AnonymousType=true, Namespace="P35P14")]
    public enum IRheaderIRmarkType {
        generic,
    }

    [XmlType(AnonymousType=true, Namespace="P35P14")]
    public enum IRheaderDefaultCurrency {
        GBP,
    }

    /// <summary>
    /// The kind of sender; the module stores the index of the value.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="P35P14")]
    public enum IRheaderSender {
        Individual, Company, Agent, Bureau, Partnership, Trust, Employer, Government,
        /// <summary>
        /// Written with spaces as Acting in Capacity; by index it is 8, between Government at 7 and
        /// Other at 9.
        /// </summary>
        [XmlEnum("Acting in Capacity")] ActinginCapacity,
        Other,
    }

    [XmlType(AnonymousType=true, Namespace="P35P14")]
    public enum IRenvelopeEndOfYearReturnReturnType {
        NonRepayment,
    }

    [XmlType(AnonymousType=true, Namespace="P35P14")]
    public enum IRenvelopeEndOfYearReturnSubmissionType {
        EOYS, P14, P35Part,
    }

    /// <summary>
    /// Element names of the return's items; p14 and P35Count are the names some builders use.
    /// </summary>
    [XmlType(Namespace="P35P14", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        /// <summary>
        /// Values run from CompressedPart at 0 to UniqueID at 9, with NumberOfParts at 1 and P14 at
        /// 2.
        /// </summary>
        CompressedPart, NumberOfParts, P14, P14Amended, P14Count, P35, P35Amended, PartTotals,
        PartTotalsAmended, UniqueID,
        /// <summary>
        /// p14 equals P14 (2), and P35Count equals NumberOfParts (1); a comparison or switch on the
        /// value cannot tell an alias from its member.
        /// </summary>
        p14 = P14, P35Count = NumberOfParts,
    }

    [XmlType(AnonymousType=true, Namespace="P35P14")]
    public enum P14PayAndTaxThisEmpCodeW1M1Ind {
        W1, M1,
    }

    [XmlType(AnonymousType=true, Namespace="P35P14")]
    public enum P14AmendedPayAndTaxThisEmpCodeW1M1Ind {
        W1, M1,
    }

    [XmlType(AnonymousType=true, Namespace="P35P14")]
    public enum P14PayAndTaxThisEmpWeek53Indicator {
        A, F, S,
    }

    [XmlType(AnonymousType=true, Namespace="P35P14")]
    public enum P14AmendedPayAndTaxThisEmpWeek53Indicator {
        A, F, S,
    }

    [XmlType(AnonymousType=true, Namespace="P35P14")]
    public enum P35DeclarationsP14Declaration {
        /// <summary>
        /// Yes is the only value, so this declaration can only ever be given as yes.
        /// </summary>
        [XmlEnum("yes")] Yes,
    }

    [XmlType(AnonymousType=true, Namespace="P35P14")]
    public enum P35DeclarationsP38Adeclaration {
        /// <summary>
        /// Unlike the P14 declaration, this one can also be no; an unset value is Yes, the enum's
        /// zero.
        /// </summary>
        [XmlEnum("yes")] Yes,
        [XmlEnum("no")] No,
    }

    [XmlType(AnonymousType=true, Namespace="P35P14")]
    public enum P35DeclarationsP11Ddeclaration {
        [XmlEnum("yes")] Yes,
        [XmlEnum("no")] No,
    }

    [XmlType(AnonymousType=true, Namespace="P35P14")]
    public enum P35AmendedDeclarationsP14Declaration {
        [XmlEnum("yes")] Yes,
    }

    [XmlType(AnonymousType=true, Namespace="P35P14")]
    public enum P35AmendedDeclarationsP38Adeclaration {
        [XmlEnum("yes")] Yes,
        [XmlEnum("no")] No,
    }

    [XmlType(AnonymousType=true, Namespace="P35P14")]
    public enum P35AmendedDeclarationsP11Ddeclaration {
        [XmlEnum("yes")] Yes,
        [XmlEnum("no")] No,
    }
}
