/*
 * Models the EC sales list acknowledgement for XmlSerializer. The header gives the due date for
 * the period declared. The body gives the declaration reference, the receipt time, totals and one
 * response per sale line. Each line's status holds Acknowledged or Error items, so a reader checks
 * the runtime type of each item.
 */
namespace ECSLResponse {
    using System;
    using System.Xml.Serialization;

    // Schema classes of the EC sales list response that the gateway returns in the success
    // response's data.

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    [XmlRoot(Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1", IsNullable=false)]
    public class EuropeanSalesDeclarationResponse {
        public EuropeanSalesDeclarationHeaderType Header { get; set; }

        public EuropeanSalesDeclarationResponseBody Body { get; set; }
    }

    /// <summary>
    /// Item is the period declared, with the date the list is due.
    /// </summary>
    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public class EuropeanSalesDeclarationHeaderType {
        /// <summary>
        /// Filled with a TaxMonthlyPeriodType or a TaxQuarterType, picked by the element name read.
        /// </summary>
        [XmlElement("TaxMonthlyPeriod", typeof(TaxMonthlyPeriodType))]
        [XmlElement("TaxQuarter", typeof(TaxQuarterType))]
        public object Item { get; set; }
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public class TaxQuarterType {
        /// <summary>
        /// Read as a date only; its time part is midnight.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime DueDate { get; set; }
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public class TaxMonthlyPeriodType {
        [XmlElement(DataType="date")]
        public DateTime DueDate { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public class EuropeanSalesDeclarationResponseBody {
        public string DeclarationReference { get; set; }

        /// <summary>
        /// With no DataType, this is read as a full date and time.
        /// </summary>
        public DateTime ReceiptTimestamp { get; set; }

        /// <summary>
        /// Integer text kept as a string, so very large totals are not parsed into a number type.
        /// </summary>
        [XmlElement(DataType="integer")]
        public string TotalNumberOfAcknowledgedLines { get; set; }

        [XmlElement(DataType="integer")]
        public string TotalValueOfAcknowledgedSales { get; set; }

        [XmlElement("EuropeanSaleResponse")]
        public EuropeanSaleResponseType[] EuropeanSaleResponse { get; set; }
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public class EuropeanSaleResponseType {
        public EuropeanSaleType EuropeanSale { get; set; }

        public EuropeanSaleResponseTypeStatus Status { get; set; }
    }

    [XmlType(Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public class EuropeanSaleType {
        public string SubmittersReference { get; set; }

        public string CountryCode { get; set; }

        public string CustomerVATRegistrationNumber { get; set; }

        /// <summary>
        /// Decimal here, unlike the integer-typed string used in the request, so the value is
        /// parsed when read.
        /// </summary>
        public decimal TotalValueOfSupplies { get; set; }

        public string TransactionIndicator { get; set; }
    }

    /// <summary>
    /// The line's status: acknowledged, or one item per error found on it.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public class EuropeanSaleResponseTypeStatus {
        /// <summary>
        /// One boxed item per status element, in document order: an Acknowledged instance, or an
        /// enum value for each Error.
        /// </summary>
        [XmlElement("Acknowledged", typeof(EuropeanSaleResponseTypeStatusAcknowledged))]
        [XmlElement("Error", typeof(EuropeanSaleResponseTypeStatusError))]
        public object[] Items { get; set; }
    }

    /// <summary>
    /// Has no members; a line is acknowledged when an instance of it is present.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public class EuropeanSaleResponseTypeStatusAcknowledged {
    }

    /// <summary>
    /// An error on a sale line; its XmlEnum name is the text shown.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public enum EuropeanSaleResponseTypeStatusError {
        /// <summary>
        /// Error text that is not one of these four texts makes deserialization throw.
        /// </summary>
        [XmlEnum("The country code is not a valid member state code.")] InvalidCountryCode,
        [XmlEnum("The customer's VAT registration number is not valid.")] InvalidCustomerVATRegistrationNumber,
        [XmlEnum("The total value of supplies is not valid.")] InvalidTotalValueOfSupplies,
        [XmlEnum("The transaction indicator is not valid.")] InvalidTransactionIndicator,
    }
}
