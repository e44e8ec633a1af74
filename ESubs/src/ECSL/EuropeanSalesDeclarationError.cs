/*
 * Models the EC sales list error body for XmlSerializer. The root carries the submission reference
 * and a body listing the sale lines in error. Each line gives the submitter's reference and a
 * status whose Error elements read into enum values.
 */
namespace ECSLError {
    using System.Xml.Serialization;

    // Schema classes of the EC sales list error that the gateway returns in the error response's
    // application detail: the lines in error, each with its errors.

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    [XmlRoot(Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1", IsNullable=false)]
    public class EuropeanSalesDeclarationError {
        public string ESSubmissionRef { get; set; }

        public EuropeanSalesDeclarationErrorBody Body { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public class EuropeanSalesDeclarationErrorBody {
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
        /// <summary>
        /// Only the submitter's reference is mapped here, so other child elements of a returned
        /// sale are skipped when reading.
        /// </summary>
        public string SubmittersReference { get; set; }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public class EuropeanSaleResponseTypeStatus {
        /// <summary>
        /// Each Error element's text is matched against the XmlEnum texts and stored as a boxed
        /// enum value; text outside that list makes deserialization throw.
        /// </summary>
        [XmlElement("Error", typeof(EuropeanSaleResponseTypeStatusError))]
        public object[] Items { get; set; }
    }

    /// <summary>
    /// An error on a sale line; its XmlEnum name is the text shown.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.govtalk.gov.uk/taxation/vat/europeansalesdeclaration/1")]
    public enum EuropeanSaleResponseTypeStatusError {
        [XmlEnum("The country code is not a valid member state code.")] InvalidCountryCode,
        [XmlEnum("The customer's VAT registration number is not valid.")] InvalidCustomerVATRegistrationNumber,
        [XmlEnum("The total value of supplies is not valid.")] InvalidTotalValueOfSupplies,
        [XmlEnum("The transaction indicator is not valid.")] InvalidTransactionIndicator,
    }
}
