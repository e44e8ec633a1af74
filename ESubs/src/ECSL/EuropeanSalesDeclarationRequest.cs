/*
 * Models the EC sales list submission for XmlSerializer. The root carries a SchemaVersion
 * attribute, a header with the contact, currency and declared period, and a body of sale lines.
 * Period numbers reach the XML through two enums whose XmlEnum texts hold the digits written.
 */
namespace ESubs.Model.Interfaces.Forms {
    using System.Xml.Serialization;

    // Schema classes of the EC sales list (European sales declaration) request.

    /// <summary>
    /// The header and body are created with the request, for the form builder to fill.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    [XmlRoot(Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1", IsNullable=false)]
    public class EuropeanSalesDeclarationRequest {
        /// <summary>
        /// Both start as empty objects, so both elements are written even before anything is filled
        /// in.
        /// </summary>
        public EuropeanSalesDeclarationHeaderType Header { get; set; } = new EuropeanSalesDeclarationHeaderType();

        public EuropeanSalesDeclarationRequestBody Body { get; set; } = new EuropeanSalesDeclarationRequestBody();

        /// <summary>
        /// Left out while null.
        /// </summary>
        [XmlAttribute]
        public string SchemaVersion { get; set; }
    }

    /// <summary>
    /// Item is the period declared: a TaxQuarterType or a TaxMonthlyPeriodType.
    /// </summary>
    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public class EuropeanSalesDeclarationHeaderType {
        public string SubmittersContactName { get; set; }

        public string CurrencyCode { get; set; }

        /// <summary>
        /// The element name is chosen by the runtime type of Item, TaxQuarter or TaxMonthlyPeriod;
        /// null writes neither, and any other type makes serialization throw.
        /// </summary>
        [XmlElement("TaxMonthlyPeriod", typeof(TaxMonthlyPeriodType))]
        [XmlElement("TaxQuarter", typeof(TaxQuarterType))]
        public object Item { get; set; }

        /// <summary>
        /// A bool is always written, as false unless it is set.
        /// </summary>
        public bool ApplyStrictEuropeanSaleValidation { get; set; }
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public class TaxQuarterType {
        public TaxQuarterNumberType TaxQuarterNumber { get; set; }

        /// <summary>
        /// gYear keeps the year as text, e.g. 2021, with no date parsing.
        /// </summary>
        [XmlElement(DataType="gYear")]
        public string TaxQuarterYear { get; set; }
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public class TaxMonthlyPeriodType {
        public TaxMonthType TaxMonth { get; set; }

        [XmlElement(DataType="gYear")]
        public string TaxMonthPeriodYear { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public class EuropeanSalesDeclarationRequestBody {
        [XmlElement("EuropeanSale")]
        public EuropeanSaleType[] EuropeanSale { get; set; }
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public class EuropeanSaleType {
        public string SubmittersReference { get; set; }

        public string CountryCode { get; set; }

        public string CustomerVATRegistrationNumber { get; set; }

        /// <summary>
        /// An integer-typed string: written as given, in whole units with no decimals.
        /// </summary>
        [XmlElement(DataType="integer")]
        public string TotalValueOfSupplies { get; set; }

        public string TransactionIndicator { get; set; }
    }

    /// <summary>
    /// Quarters 1 to 4; the builder casts the quarter less one.
    /// </summary>
    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public enum TaxQuarterNumberType {
        /// <summary>
        /// Worked example: quarter 3 less one is 2, which is Item3, written as 3.
        /// </summary>
        [XmlEnum("1")] Item1,
        [XmlEnum("2")] Item2,
        [XmlEnum("3")] Item3,
        [XmlEnum("4")] Item4,
    }

    /// <summary>
    /// Months 1 to 12; the builder casts the month number itself.
    /// </summary>
    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public enum TaxMonthType {
        /// <summary>
        /// Item01 starts at 1, so month 7 is Item07, written as 07; the default value 0 names no
        /// member, and XmlSerializer refuses to write it.
        /// </summary>
        [XmlEnum("01")] Item01 = 1,
        [XmlEnum("02")] Item02,
        [XmlEnum("03")] Item03,
        [XmlEnum("04")] Item04,
        [XmlEnum("05")] Item05,
        [XmlEnum("06")] Item06,
        [XmlEnum("07")] Item07,
        [XmlEnum("08")] Item08,
        [XmlEnum("09")] Item09,
        [XmlEnum("10")] Item10,
        [XmlEnum("11")] Item11,
        [XmlEnum("12")] Item12,
    }
}
