/*
 * XmlSerializer maps the response onto these classes by element name in the vatdeclaration/2
 * namespace. The root splits into a header (period dates and currency) and a body (reference,
 * timestamps, due date and notifications). PaymentNotificationType extends NotificationType, so a
 * payment notification carries a Narrative as well as its net figure and exactly one settlement
 * element. Elements marked with the date data type hold a day only, and optional values are either
 * paired with a Specified flag or left at their type's default when absent.
 */
namespace eVATResponse
{
    using System;
    using System.Xml.Serialization;

    // Schema classes of the VAT declaration response that the gateway returns in the success
    // response's data: the period, the receipt, and the payment and information notifications.

    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    [XmlRoot(Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2", IsNullable = false)]
    public class VATDeclarationResponse
    {
        public VATDeclarationResponseHeader Header { get; set; }

        public VATDeclarationResponseBody Body { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public class VATDeclarationResponseHeader
    {
        public VATDeclarationResponseHeaderVATPeriod VATPeriod { get; set; }

        public string CurrencyCode { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public class VATDeclarationResponseHeaderVATPeriod
    {
        [XmlElement(DataType = "date")]
        public DateTime PeriodStartDate { get; set; }

        /// <summary>
        /// Set true by the serializer only when PeriodStartDate was in the response; without it, an
        /// absent date reads as DateTime.MinValue and can't be told from a real one.
        /// </summary>
        [XmlIgnore]
        public bool PeriodStartDateSpecified { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime PeriodEndDate { get; set; }

        /// <summary>
        /// Same rule as PeriodStartDateSpecified, for the end date.
        /// </summary>
        [XmlIgnore]
        public bool PeriodEndDateSpecified { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public class VATDeclarationResponseBody
    {
        public string VATDeclarationReference { get; set; }

        /// <summary>
        /// It has no date data type, so it is read as a full date and time, unlike the other dates
        /// here.
        /// </summary>
        public DateTime ReceiptTimestamp { get; set; }

        /// <summary>
        /// It has no Specified flag, so a response without this element leaves it at
        /// DateTime.MinValue.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime PaymentDueDate { get; set; }

        public PaymentNotificationType PaymentNotification { get; set; }

        [XmlElement("InformationNotification")]
        public NotificationType[] InformationNotification { get; set; }
    }

    [XmlType(Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public class NotificationType
    {
        public string Narrative { get; set; }
    }

    /// <summary>
    /// The amount due or repayable, with Item telling how it is settled: a direct debit, a
    /// payment request, a repayment, or nothing to pay.
    /// </summary>
    [XmlType(Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public class PaymentNotificationType : NotificationType
    {
        public decimal NetVAT { get; set; }

        /// <summary>
        /// The element name picks the runtime type: a PaymentRequest element gives a
        /// PaymentRequestType in Item, a NilPaymentIndicator a NilPaymentIndicatorType, and so on.
        /// Readers test Item's type to learn how the amount is settled.
        /// </summary>
        [XmlElement("DirectDebitPaymentStatus", typeof(DirectDebitPaymentStatusType))]
        [XmlElement("NilPaymentIndicator", typeof(NilPaymentIndicatorType))]
        [XmlElement("PaymentRequest", typeof(PaymentRequestType))]
        [XmlElement("RepaymentIndicator", typeof(RepaymentIndicatorType))]
        public object Item { get; set; }
    }

    [XmlType(Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public class DirectDebitPaymentStatusType
    {
        [XmlElement(DataType = "date")]
        public DateTime CollectionDate { get; set; }
    }

    [XmlType(Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public class PaymentRequestType
    {
        /// <summary>
        /// There is no Specified flag, so when the element is absent this keeps the enum default,
        /// NoDDIInPlace.
        /// </summary>
        public PaymentRequestTypeDirectDebitInstructionStatus DirectDebitInstructionStatus { get; set; }
    }

    /// <summary>
    /// It has no members: the element's presence alone carries the meaning.
    /// </summary>
    [XmlType(Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public class NilPaymentIndicatorType
    {
    }

    [XmlType(Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public class RepaymentIndicatorType
    {
    }

    /// <summary>
    /// Whether a direct debit instruction is held; its XmlEnum name is the text passed on.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.govtalk.gov.uk/taxation/vat/vatdeclaration/2")]
    public enum PaymentRequestTypeDirectDebitInstructionStatus
    {
        /// <summary>
        /// The member name differs from the schema text; the XmlEnum attribute maps "no DDI in
        /// place" to this value.
        /// </summary>
        [XmlEnum("no DDI in place")] NoDDIInPlace,
        [XmlEnum("DDI in place")] DDIInPlace,
    }
}
