namespace RTI {
    using System.Xml.Serialization;

    // Enumerations of the RTI schema of the first year (full payment and employer payment
    // summary). Names that the builders give one schema value are aliases of it.

    [XmlType(Namespace="RTI")]
    public enum RTI_YesType {
        [XmlEnum("yes")] Item1,
        Item0 = Item1,
    }

    [XmlType(Namespace="RTI")]
    public enum RTI_YesNoType {
        [XmlEnum("yes")] Item1,
        Yes = Item1,
        [XmlEnum("no")] Item0,
    }

    [XmlType(Namespace="RTI")]
    public enum RTI_WorkHomeType {
        home,
    }

    [XmlType(AnonymousType=true, Namespace="RTI")]
    public enum RTIFullPaymentSubmissionCompressedPartType {
        gzip,
    }

    [XmlType(AnonymousType=true, Namespace="RTI")]
    public enum RTIFullPaymentSubmissionEmployeeEmployeeDetailsGender {
        M, F,
    }

    [XmlType(AnonymousType=true, Namespace="RTI")]
    public enum RTIFullPaymentSubmissionEmployeeEmploymentStarterStartDec {
        A, B, C,
    }

    [XmlType(Namespace="RTI", IncludeInSchema=false)]
    public enum ItemChoiceType {
        ForeignCountry, UKPostcode,
    }

    [XmlType(Namespace="RTI", IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        InOutUK, StayLessThan6Months, StayOver6Months,
    }

    [XmlType(AnonymousType=true, Namespace="RTI")]
    public enum IRheaderDefaultCurrency {
        GBP,
    }

    [XmlType(AnonymousType=true, Namespace="RTI")]
    public enum IRheaderIRmarkType {
        generic,
    }

    /// <summary>
    /// The kind of sender; the module stores the index of the value.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="RTI")]
    public enum IRheaderSender {
        Individual, Company, Agent, Bureau, Partnership, Trust, Employer, Government,
        [XmlEnum("Acting in Capacity")] ActinginCapacity,
        Other,
    }
}
