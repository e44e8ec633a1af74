namespace FPS {
    using System.Xml.Serialization;

    // Enumerations of the full payment submission schema. The builders of different years name
    // the same schema value differently (Item1, Yes and Y for "yes"; _1 and A for "A"); those
    // names are aliases of one value, which is written under its XmlEnum name.

    [XmlType(Namespace="FPS")]
    public enum FullPaymentSubmission_YesType {
        [XmlEnum("yes")] yes,
        Yes = yes, Y = yes, Item0 = yes, Item1 = yes,
    }

    [XmlType(Namespace="FPS")]
    public enum FullPaymentSubmission_YesNoType {
        [XmlEnum("yes")] Yes,
        Item1 = Yes, Y = Yes,
        [XmlEnum("no")] No,
        Item0 = No, N = No,
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public enum FullPaymentSubmissionEmployeeEmployeeDetailsGender {
        M, F,
        Male = M, Female = F,
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public enum FullPaymentSubmissionEmployeeEmploymentDirectorsNIC {
        [XmlEnum("AL")] Item0,
        [XmlEnum("AN")] Item1,
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public enum FullPaymentSubmissionEmployeeEmploymentStarterStartDec {
        A, B, C,
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public enum FullPaymentSubmissionEmployeeEmploymentNIlettersAndValuesNIletter {
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public enum FullPaymentSubmissionEmployeeEmploymentPaymentPayFreq {
        W1, W2, W4, M1, M3, M6, MA, IO, IR,
        _0 = W1, _1 = W2, _2 = W4, _3 = M1, _4 = M3, _5 = M6, _6 = MA, _7 = IO, _8 = IR,
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public enum FullPaymentSubmissionEmployeeEmploymentPaymentLateReason {
        A, B, C, D, E, F, G, H,
        _1 = A, _2 = B, _3 = C, _4 = D, _5 = E, _6 = F, _7 = G, _8 = H,
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public enum FullPaymentSubmissionEmployeeEmploymentPaymentHoursWorked {
        A, B, C, D, E,
        _1 = A, _2 = B, _3 = C, _4 = D, _5 = E,
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public enum FullPaymentSubmissionEmployeeEmploymentPaymentTrivialCommutationPaymentType {
        A, B, C,
        _1 = A, _2 = B, _3 = C,
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public enum FullPaymentSubmissionEmployeeEmploymentPaymentStudentLoanRecoveredPlanType {
        [XmlEnum("01")] Item01,
        [XmlEnum("02")] Item02,
        [XmlEnum("04")] Item04,
    }

    [XmlType(AnonymousType=true, Namespace="FPS")]
    public enum FullPaymentSubmissionEmployeeEmploymentPaymentBenefitsCarFuel {
        A, D, E, F,
    }

    /// <summary>
    /// Which of the address's last elements is written.
    /// </summary>
    [XmlType(Namespace="FPS", IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        ForeignCountry, UKPostcode,
        P = UKPostcode,
    }

    /// <summary>
    /// Which stay element of a secondment is written. The builders of different years name the
    /// three choices after the host's seconded statuses, in the schema's order.
    /// </summary>
    [XmlType(Namespace="FPS", IncludeInSchema=false)]
    public enum ItemChoiceType2 {
        InOutUK, Stay183DaysOrMore, StayLessThan183Days,
        Gross = Stay183DaysOrMore, Taxable = StayLessThan183Days, NotKnown = InOutUK,
        CoverPartialDuties = Stay183DaysOrMore, CoverFullDuties = StayLessThan183Days, AllMedicalStaff = InOutUK,
    }

    /// <summary>
    /// Whether the tax period is a week or a month number.
    /// </summary>
    [XmlType(Namespace="FPS", IncludeInSchema=false)]
    public enum ItemChoiceType3 {
        MonthNo, WeekNo,
        Month = MonthNo, Week = WeekNo,
    }
}
