// Stand-in for the payroll host's type library (the host program is not here).
// The providers of VAT return and EC sales list data and their response actions. Only the members the module calls.
using ESubs.Model.Interfaces;

public interface IECSaleDataProvider1
{
    string CountryCode { get; }
    string CustomerVATRegNumber { get; }
    string SubmittersReference { get; }
    double TotalValueOfSupplies { get; }
    string TransactionIndicator { get; }
}

public interface IECSalesListAction1
{
    void AddStatus(string status);
    string CountryCode { get; set; }
    string CustomerVATRegNumber { get; set; }
    string DeclarationReference { get; set; }
    System.DateTime DueDate { get; set; }
    IIterator1 Iterator { get; }
    string ReceiptTimestamp { get; set; }
    ECSalesListAction2.SubmissionResult SubmissionLineResult { get; set; }
    string SubmittersReference { get; set; }
    int SuccessfulLineCount { get; set; }
    int TotalAcknowledgedSales { get; set; }
    decimal TotalValueOfSupplies { get; set; }
    string TransactionIndicator { get; set; }
    void Action();
}

public interface IECSalesListDataProvider1
{
    IECSaleDataProvider1 ECSale { get; }
    IIterator1 Iterator { get; }
    IECSalesListAction1 ResponseHandler { get; }
    int TaxQuarter { get; }
    int TaxYear { get; }
    bool UseStrictValidation { get; }
}

public interface IECSalesListDataProvider2 : IECSalesListDataProvider1
{
    int TaxMonth { get; }
    TaxPeriodType TaxPeriod { get; }
}

public interface IVATReturnDataProvider1
{
    decimal NetECAcquisitions { get; }
    decimal NetECSupplies { get; }
    decimal NetPurchasesAndInputs { get; }
    decimal NetSalesAndOutputs { get; }
    decimal NetVAT { get; }
    IVATReturnResponseAction1 ResponseHandler { get; }
    decimal TotalVAT { get; }
    decimal VATDueOnECAcquisitions { get; }
    decimal VATDueOnOutputs { get; }
    decimal VATReclaimedOnInputs { get; }
}

public interface IVATReturnResponseAction1
{
    void Action();
    string CurrencyCode { get; set; }
    string DDInstructionStatus { get; set; }
    string ExtraInformation { get; set; }
    string HMRCReference { get; set; }
    string Narrative { get; set; }
    double NetVAT { get; set; }
    System.DateTime PaymentCollectionDate { get; set; }
    System.DateTime PaymentDueDate { get; set; }
    System.DateTime PeriodEnd { get; set; }
    System.DateTime PeriodStart { get; set; }
    string ReceiptTime { get; set; }
    VATReturnResponseType1 ReceiptType { get; set; }
}
