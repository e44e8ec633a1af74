// Stand-in for the payroll host's type library (the host program is not here).
// The outgoing form data the host hands in, its iterators, notifications and the shared sub-objects. Only the members the module calls.
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;

public interface IAddressDataProvider1
{
    string Line1 { get; }
    string Line2 { get; }
    string Line3 { get; }
    string Line4 { get; }
    string Line5 { get; }
    string Postcode { get; }
    string Country { get; }
}

public interface IBatchSubmissionDataProvider
{
    int Count { get; }
    IIterator1 Iterator { get; }
    bool PrepareData(System.DateTime date);
}

public interface IIterator1
{
    bool MoveFirst();
    bool MoveNext();
}

public interface IOutgoingFormData
{
    object GetProvider(ref string interfaceName);
    bool Provides(ref string interfaceName);
}

public interface ISubmissionLogConverterDataProvider1
{
    string AppliedBy { get; }
    string CorrelationId { get; }
    System.DateTime Date { get; }
    System.DateTime DoB { get; }
    long EmployeeReference { get; }
    string Forenames { get; }
    int FormCount { get; }
    OutgoingFormType FormType { get; }
    FormCategory IncomingFormCategory { get; }
    System.DateTime LoanStartDate { get; }
    bool LoanStartDateSpecified { get; }
    System.DateTime LoanStopDate { get; }
    bool LoanStopDateSpecified { get; }
    string NiNumber { get; }
    System.DateTime PertainsToDate { get; }
    SubmissionResult Status { get; }
    string Surname { get; }
    int TaxYear { get; }
    string WorksNumber { get; }
}

public interface ISubmissionProcessNotify1
{
    void SubmissionComplete(ref SubmissionResult result);
    void SubmissionPosted();
}

public interface ISubmissionProcessNotify2
{
    void SubmissionResults(string correlationId, string irMark, string irMarkReceipt);
}
