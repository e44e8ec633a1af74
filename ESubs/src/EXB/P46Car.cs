/*
 * The P46Car record classes, which sit in the body of the expenses and benefits envelope and are
 * serialised by XmlSerializer in the EXB namespace. A record is split into employee details, the
 * submission reason, car details, CO2 emissions, monetary details and fuel, each its own class, so
 * a part left null is not written. Optional value-type elements follow the Specified flag
 * convention, and the CO2 part uses a choice identifier to pick element names at run time.
 */
namespace EXB {
    using System;
    using System.Xml.Serialization;

    // The P46(Car) record of the expenses and benefits return: a car made available to an
    // employee, or withdrawn.

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46Car {
        public P46CarEmployeeDetails EmployeeDetails { get; set; }

        /// <summary>
        /// Null when no reason indicator is set; the validator reports that.
        /// </summary>
        public P46CarSubmissionReason SubmissionReason { get; set; }

        public P46CarCarDetails CarDetails { get; set; }

        public P46CarCO2Emissions CO2Emissions { get; set; }

        public P46CarMonetaryDetails MonetaryDetails { get; set; }

        public P46CarFuel Fuel { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46CarEmployeeDetails {
        public string NINO { get; set; }

        public P46CarEmployeeDetailsName Name { get; set; }

        /// <summary>
        /// Written only when BirthDateSpecified is true, and then as a date with no time part.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime BirthDate { get; set; }

        [XmlIgnore]
        public bool BirthDateSpecified { get; set; }

        /// <summary>
        /// Written as male or female through the XmlEnum names of GenderType, and omitted unless
        /// GenderSpecified is true.
        /// </summary>
        public GenderType Gender { get; set; }

        [XmlIgnore]
        public bool GenderSpecified { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46CarEmployeeDetailsName {
        public string Ttl { get; set; }

        /// <summary>
        /// Each forename becomes its own Fore element, so two forenames give two Fore elements in
        /// array order.
        /// </summary>
        [XmlElement("Fore")]
        public string[] Fore { get; set; }

        public string Sur { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46CarSubmissionReason {
        /// <summary>
        /// ProvidedCar, SecondCar and Director each depend only on their own Specified flag, so
        /// more than one of them can appear in a single record.
        /// </summary>
        public YesNoType ProvidedCar { get; set; }

        [XmlIgnore]
        public bool ProvidedCarSpecified { get; set; }

        public P46CarSubmissionReasonCarReplaced ReplacedCar { get; set; }

        /// <summary>
        /// The builder always fills ReplacedCar; this flag decides whether it is written.
        /// </summary>
        [XmlIgnore]
        public bool ReplacedCarSpecified { get; set; }

        public YesNoType SecondCar { get; set; }

        [XmlIgnore]
        public bool SecondCarSpecified { get; set; }

        public YesNoType Director { get; set; }

        [XmlIgnore]
        public bool DirectorSpecified { get; set; }

        /// <summary>
        /// Has no Specified flag, so it is written whenever it is non-null.
        /// </summary>
        public P46CarSubmissionReasonCarWithdrawn CarWithdrawn { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46CarSubmissionReasonCarReplaced {
        /// <summary>
        /// Has no Specified flag, so it is always written inside ReplacedCar; if it is left unset
        /// it is Yes, the enum's first value.
        /// </summary>
        public YesNoType Replaced { get; set; }

        public YesNoType MultipleCarIndicator { get; set; }

        [XmlIgnore]
        public bool MultipleCarIndicatorSpecified { get; set; }

        /// <summary>
        /// Uses the car-details engine size class rather than the withdrawn-car one; both take the
        /// same P46CarEngineSizeTypeCategory attribute values.
        /// </summary>
        public P46CarMultipleCars MultipleCars { get; set; }
    }

    /// <summary>
    /// The car that was replaced.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46CarMultipleCars {
        public string MakeAndModel { get; set; }

        public P46CarCarDetailsEngineSize EngineSize { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46CarSubmissionReasonCarWithdrawn {
        /// <summary>
        /// The enum's single member Item is written as yes, and with no Specified flag it is always
        /// present in a withdrawn car.
        /// </summary>
        public P46CarSubmissionReasonCarWithdrawnWithdrawn Withdrawn { get; set; }

        public string MakeAndModel { get; set; }

        public P46CarSubmissionReasonCarWithdrawnEngineSize EngineSize { get; set; }

        /// <summary>
        /// Always written as a date, so an unset value comes out as 0001-01-01.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime DateWithdrawn { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46CarSubmissionReasonCarWithdrawnEngineSize {
        [XmlAttribute]
        public P46CarEngineSizeTypeCategory Category { get; set; }

        /// <summary>
        /// The size goes in as element text beside the Category attribute: Category Item2000 with
        /// Value "1998" writes &lt;EngineSize Category="2000"&gt;1998&lt;/EngineSize&gt;.
        /// </summary>
        [XmlText(DataType="nonNegativeInteger")]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46CarCarDetails {
        public string MakeAndModel { get; set; }

        [XmlElement(DataType="date")]
        public DateTime DateFirstRegistered { get; set; }

        public P46CarCarDetailsEngineSize EngineSize { get; set; }

        public P46CarCarDetailsFuelType FuelType { get; set; }

        [XmlIgnore]
        public bool FuelTypeSpecified { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46CarCarDetailsEngineSize {
        [XmlAttribute]
        public P46CarEngineSizeTypeCategory Category { get; set; }

        [XmlText(DataType="nonNegativeInteger")]
        public string Value { get; set; }
    }

    /// <summary>
    /// The approved CO2 figure, or the marker that there is none or that the car was registered
    /// before 1998, and, for low emission cars, the zero emission mileage. Items and
    /// ItemsElementName are parallel arrays.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46CarCO2Emissions {
        /// <summary>
        /// Each entry's element name comes from the entry at the same index of ItemsElementName,
        /// and its runtime type must match that name: a string for CO2Emissions and
        /// ZeroEmissionMileage, and the enum's Item value for the two markers, which is written as
        /// yes. For example, Items { "95" } with names { P46CarCO2Emissions } writes
        /// &lt;CO2Emissions&gt;95&lt;/CO2Emissions&gt;.
        /// </summary>
        [XmlElement("CO2Emissions", typeof(string), DataType="nonNegativeInteger")]
        [XmlElement("NoApprovedFigure", typeof(P46CarCO2EmissionsNoApproved))]
        [XmlElement("RegisteredBefore1998", typeof(P46CarCO2EmissionsBefore1998))]
        [XmlElement("ZeroEmissionMileage", typeof(string), DataType="nonNegativeInteger")]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        /// <summary>
        /// XmlIgnore keeps this array out of the output; it serves only to name the Items entries.
        /// </summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46CarMonetaryDetails {
        public P46CarMonetaryDetailsCarPrice CarPrice { get; set; }

        public P46CarMonetaryDetailsAccessoriesPrice AccessoriesPrice { get; set; }

        [XmlElement(DataType="date")]
        public DateTime DateFirstAvailable { get; set; }

        public P46CarMonetaryDetailsCashForgone CashForgone { get; set; }

        public P46CarMonetaryDetailsCapitalContributions CapitalContributions { get; set; }

        public P46CarMonetaryDetailsPrivateUsePayment PrivateUsePayment { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46CarMonetaryDetailsCarPrice {
        /// <summary>
        /// The decimal becomes the element's text, so a CarPrice of 12345.67 writes
        /// &lt;CarPrice&gt;12345.67&lt;/CarPrice&gt;; the other price classes below work the same
        /// way.
        /// </summary>
        [XmlText]
        public decimal Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46CarMonetaryDetailsAccessoriesPrice {
        [XmlText]
        public decimal Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46CarMonetaryDetailsCashForgone {
        [XmlText]
        public decimal Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46CarMonetaryDetailsCapitalContributions {
        [XmlText]
        public decimal Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46CarMonetaryDetailsPrivateUsePayment {
        /// <summary>
        /// Written as an attribute with the member name, for example Interval="Monthly", and only
        /// when IntervalSpecified is true.
        /// </summary>
        [XmlAttribute]
        public P46CarMonetaryDetailsPrivateUsePaymentInterval Interval { get; set; }

        [XmlIgnore]
        public bool IntervalSpecified { get; set; }

        [XmlText]
        public decimal Value { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public class P46CarFuel {
        /// <summary>
        /// PrivateUse has no flag and is always written; FuelPaidByEmployee is written only when
        /// FuelPaidByEmployeeSpecified is true.
        /// </summary>
        public YesNoType PrivateUse { get; set; }

        public YesNoType FuelPaidByEmployee { get; set; }

        [XmlIgnore]
        public bool FuelPaidByEmployeeSpecified { get; set; }
    }

    [XmlType(Namespace="EXB")]
    public enum P46CarEngineSizeTypeCategory {
        /// <summary>
        /// Written as the attribute values 1400 and 2000 through XmlEnum; Above2000 and
        /// NotApplicable are written by their names.
        /// </summary>
        [XmlEnum("1400")] Item1400,
        [XmlEnum("2000")] Item2000,
        Above2000,
        NotApplicable,
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public enum P46CarCarDetailsFuelType {
        Electric, Hybrid, NotApplicable,
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public enum P46CarSubmissionReasonCarWithdrawnWithdrawn {
        [XmlEnum("yes")] Item,
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public enum P46CarCO2EmissionsNoApproved {
        [XmlEnum("yes")] Item,
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public enum P46CarCO2EmissionsBefore1998 {
        [XmlEnum("yes")] Item,
    }

    [XmlType(AnonymousType=true, Namespace="EXB")]
    public enum P46CarMonetaryDetailsPrivateUsePaymentInterval {
        Weekly, FourWeekly, Monthly, Annual,
    }

    /// <summary>
    /// Element names of the CO2 emissions items.
    /// </summary>
    [XmlType(Namespace="EXB", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        /// <summary>
        /// XmlSerializer matches these values to the Items element names through their XmlEnum
        /// names, so each must equal one of the names declared on Items; ZeroEmissionMileage
        /// already matches by its member name. IncludeInSchema=false keeps the enum out of any
        /// generated schema.
        /// </summary>
        [XmlEnum("CO2Emissions")] P46CarCO2Emissions,
        [XmlEnum("NoApprovedFigure")] P46CarCO2EmissionsNoApproved,
        [XmlEnum("RegisteredBefore1998")] P46CarCO2EmissionsBefore1998,
        ZeroEmissionMileage,
    }
}
