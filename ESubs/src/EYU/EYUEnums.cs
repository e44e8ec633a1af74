/*
 * Enumerations that XmlSerializer uses for the earlier year update schema in the EYU namespace;
 * members without XmlEnum are written by their own names. An alias has the same numeric value as
 * its target, so Y == Yes and Male == M are true in code.
 */
namespace EYU {
    using System.Xml.Serialization;

    // Enumerations of the earlier year update schema. Names that the builders of different years
    // give one schema value are aliases of it, written under its XmlEnum name.

    [XmlType(Namespace="EYU")]
    public enum EarlierYearUpdate_YesType {
        [XmlEnum("yes")] Yes,
        Y = Yes,
    }

    [XmlType(Namespace="EYU")]
    public enum EarlierYearUpdate_YesNoType {
        [XmlEnum("yes")] Yes,
        Y = Yes,
        [XmlEnum("no")] No,
        N = No,
    }

    [XmlType(Namespace="EYU")]
    public enum EarlierYearUpdate_WorkHomeType {
        W,
    }

    [XmlType(AnonymousType=true, Namespace="EYU")]
    public enum EarlierYearUpdateCompressedPartType {
        gzip,
    }

    [XmlType(AnonymousType=true, Namespace="EYU")]
    public enum EarlierYearUpdateEmployeeEmployeeDetailsGender {
        /// <summary>
        /// M is 0 and F is 1, so an unset gender is M, and Male and Female compare equal to M and
        /// F.
        /// </summary>
        M, F,
        Male = M, Female = F,
    }

    [XmlType(AnonymousType=true, Namespace="EYU")]
    public enum EarlierYearUpdateEmployeeEmploymentStarterStartDec {
        A, B, C,
    }

    [XmlType(AnonymousType=true, Namespace="EYU")]
    public enum EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter {
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
    }

    [XmlType(AnonymousType=true, Namespace="EYU")]
    public enum EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType {
        /// <summary>
        /// These three take the numeric XmlEnum names 0, 75 and 100; the named members after them
        /// are written by member name.
        /// </summary>
        [XmlEnum("0")] Item0,
        [XmlEnum("75")] Item75,
        [XmlEnum("100")] Item100,
        Pre_6th_April_2011, Post_5th_April_2011_Taxable, Post_5th_April_2011_NonTaxable, NonTaxable,
        Prior2015Taxable, Post2015Taxable,
    }

    [XmlType(Namespace="EYU", IncludeInSchema=false)]
    public enum ItemChoiceType {
        ForeignCountry, UKPostcode,
        /// <summary>
        /// Line has the same value as ForeignCountry and Postcode the same as UKPostcode, so code
        /// that sets Postcode is setting UKPostcode.
        /// </summary>
        Line = ForeignCountry, Postcode = UKPostcode,
    }

    [XmlType(Namespace="EYU", IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        InOutUK, Stay183DaysOrMore, StayLessThan183Days,
        /// <summary>
        /// HasPayAgency equals InOutUK (0), HasNoFinArrangements equals Stay183DaysOrMore (1), and
        /// HasFinArrangements equals StayLessThan183Days (2).
        /// </summary>
        HasNoFinArrangements = Stay183DaysOrMore, HasFinArrangements = StayLessThan183Days, HasPayAgency = InOutUK,
    }

    [XmlType(AnonymousType=true, Namespace="EYU")]
    public enum IRheaderDefaultCurrency {
        GBP,
    }

    [XmlType(AnonymousType=true, Namespace="EYU")]
    public enum IRheaderIRmarkType {
        generic,
    }

    /// <summary>
    /// The kind of sender; the module stores the index of the value.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="EYU")]
    public enum IRheaderSender {
        /// <summary>
        /// The order fixes the stored index: 0 is Individual and 8 is ActinginCapacity, which is
        /// written as Acting in Capacity.
        /// </summary>
        Individual, Company, Agent, Bureau, Partnership, Trust, Employer, Government,
        [XmlEnum("Acting in Capacity")] ActinginCapacity,
        Other,
    }
}
