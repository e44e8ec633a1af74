/*
 * Enumerations of the employer alignment submission schema, all in the EAS namespace. Members
 * without an XmlEnum attribute are written by their own names. Several enums have a single member,
 * so any instance holds that one value.
 */
namespace EAS {
    using System.Xml.Serialization;

    // Enumerations of the employer alignment submission schema. Names that the builders give one
    // schema value are aliases of it.

    [XmlType(Namespace="EAS")]
    public enum EmployerAlignmentSubmission_YesNoType {
        [XmlEnum("yes")] Yes,
        [XmlEnum("no")] No,
    }

    [XmlType(Namespace="EAS")]
    public enum EmployerAlignmentSubmission_WorkHomeType {
        /// <summary>
        /// The only member, written as W.
        /// </summary>
        W,
    }

    [XmlType(AnonymousType=true, Namespace="EAS")]
    public enum EmployerAlignmentSubmissionCompressedPartType {
        gzip,
    }

    [XmlType(AnonymousType=true, Namespace="EAS")]
    public enum EmployerAlignmentSubmissionEmployeeEmployeeDetailsGender {
        M, F,
    }

    [XmlType(AnonymousType=true, Namespace="EAS")]
    public enum EmployerAlignmentSubmissionEmployeeEmploymentIrrEmp {
        [XmlEnum("yes")] yes,
        /// <summary>
        /// Item1 takes the value of yes, which is 0, and No follows it as 1, so Item0 is also 1;
        /// the two aliases are the same values under other names.
        /// </summary>
        Item1 = yes,
        [XmlEnum("no")] No,
        Item0 = No,
    }

    [XmlType(AnonymousType=true, Namespace="EAS")]
    public enum EmployerAlignmentSubmissionEmployeeEmploymentExpatInd {
        /// <summary>
        /// The single member, value 0, written as yes.
        /// </summary>
        [XmlEnum("yes")] yes,
    }

    [XmlType(AnonymousType=true, Namespace="EAS")]
    public enum EmployerAlignmentSubmissionEmployeeEmploymentOccPenInd {
        [XmlEnum("yes")] yes,
    }

    [XmlType(AnonymousType=true, Namespace="EAS")]
    public enum EmployerAlignmentSubmissionEmployeeEmploymentPaymentToANonIndividual {
        [XmlEnum("yes")] yes,
    }

    [XmlType(Namespace="EAS", IncludeInSchema=false)]
    public enum ItemChoiceType {
        ForeignCountry, UKPostcode,
        /// <summary>
        /// Country is the same value as ForeignCountry, 0, and PostCode the same as UKPostcode, 1.
        /// IncludeInSchema=false keeps this enum out of a generated schema.
        /// </summary>
        Country = ForeignCountry, PostCode = UKPostcode,
    }

    [XmlType(AnonymousType=true, Namespace="EAS")]
    public enum IRheaderDefaultCurrency {
        GBP,
    }

    [XmlType(AnonymousType=true, Namespace="EAS")]
    public enum IRheaderIRmarkType {
        generic,
    }

    /// <summary>
    /// The kind of sender; the module stores the index of the value.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="EAS")]
    public enum IRheaderSender {
        Individual, Company, Agent, Bureau, Partnership, Trust, Employer, Government,
        [XmlEnum("Acting in Capacity")] ActinginCapacity,
        Other,
    }
}
