// Stand-in for the payroll host's type library (the host program is not here).
// The providers of application, employer, employee, credentials and options data. Only the members the module calls.
using ESubs.Model.Interfaces;

public interface IApplicationDataProvider1
{
    string ActivationKey { get; }
    string AppPath { get; }
    string DataPath { get; }
    string HelpFilePath { get; }
    string Name { get; }
    string SerialNo { get; }
    string Version { get; }
}

public interface IApplicationDataProvider2
{
    int LicencedCompanyCount { get; }
    string Version2 { get; }
}

public interface IApplicationDataProvider3
{
    ProductFamilyType ProductFamily { get; }
}

public interface IApplicationDataProvider4
{
    string ActivationKey2 { get; }
    string SerialNo2 { get; }
}

public interface IApplicationDataProvider5
{
    string SubmissionFilesPath { get; }
}

public interface IApplicationDataProvider6
{
    string AccountNo { get; }
}

public interface IEmployeeConfigurableDataProvider1
{
    bool ConfigureAll();
    bool Constrain(int[] references);
    bool DeleteItems(int[] references);
}

public interface IEmployeeDataProvider1
{
    IAddressDataProvider1 Address { get; }
    System.DateTime DateOfBirth { get; }
    string Forenames { get; }
    GenderType Gender { get; }
    string NINO { get; }
    int Reference { get; }
    System.DateTime StartDate { get; }
    string Surname { get; }
    string Title { get; }
    string WorksNumber { get; }
}

public interface IEmployerDataProvider1
{
    IAddressDataProvider1 EmployerAddress { get; }
    string EmployerName { get; }
    string TaxDistrict { get; }
    string TaxReference { get; }
}

public interface IEmployerDataProvider2
{
    string BranchNumber { get; }
    string BranchPostcode { get; }
    string VATRegistrationNumber { get; }
}

public interface IEmployerDataProvider3
{
    string AccountsOfficeReference { get; }
}

public interface IEmployerDataProvider4
{
    string ECON { get; }
    string NonPAYETaxReference { get; }
    NonPAYETaxReferenceType NonPAYETaxReferenceType { get; }
}

public interface IRTIDeclarationsDataProvider1
{
    bool ExpensesVouchersOrBenefitsFromOthers { get; }
    bool FreeOfTaxPaymentsMadeToEmployee { get; }
    bool P11DFormsDue { get; }
    bool PayToSomeoneElse { get; }
    bool PersonEmployedOutsideUKWorkedFor30DaysOrMore { get; }
    bool ServiceCompany { get; }
}

public interface IRTIFinalSubmissionDataProvider1
{
    string ECON { get; }
    bool FinalSubmissionForYear { get; }
    bool FinalSubmissionSchemeCeased { get; }
}

public interface IRTIFinalSubmissionDataProvider2
{
    System.DateTime DateSchemeCeased { get; }
    bool FinalSubmissionForYear { get; }
    bool FinalSubmissionSchemeCeased { get; }
}

public interface IRTIFinalSubmissionDataProvider3 : IRTIFinalSubmissionDataProvider2
{
    bool ResponsesIncluded { get; }
}

public interface IRTIOptionsDataProvider1
{
    bool RTIEnabled { get; }
}

public interface ISubmissionCredentialsDataProvider1
{
    IAddressDataProvider1 AgentAddress { get; }
    string AgentName { get; }
    string ContactEmail { get; }
    string ContactForenames { get; }
    string ContactSurname { get; }
    string ContactTelephone { get; }
    string ContactTitle { get; }
    bool IsAgentSubmission { get; }
    string Password { get; }
    string Username { get; }
}

public interface ISubmissionCredentialsDataProvider2
{
    string AgentContactForenames { get; }
    string AgentContactSurname { get; }
}

public interface ISubmissionCredentialsDataProvider3
{
    int SenderType { get; }
}

public interface ISubmissionOptionsDataProvider1
{
    bool AutoRetrieveNotif { get; }
}

public interface ISubmissionOptionsDataProvider2
{
    string ComponentLoggingPath { get; }
    string DisconnectionText { get; }
    bool SupportsDisconnection { get; }
    bool UseComponentLogging { get; }
}

public interface ISubmissionOptionsDataProvider3
{
    bool AutoDetectLateFPS { get; }
}

public interface IUserDefinedDataProvider1
{
    IIterator1 Iterator { get; }
    string Name { get; }
    string Value { get; }
}
