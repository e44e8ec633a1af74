// Stand-in for the payroll host's type library (the host program is not here).
// The providers of end-of-year return (P35/P14) data. Only the members the module calls.
using ESubs.Model.Interfaces;

public interface IEeNICatBreakdownDataProvider1
{
    double EarningsAtLEL { get; }
    double EarningsETToUEL { get; }
    double EarningsLELToET { get; }
    double EmployeeContribution { get; }
    IIterator1 Iterator { get; }
    string SCON { get; }
    string TableLetter { get; }
    double TotalContribution { get; }
    bool Week53PaymentMade { get; }
}

public interface IEeNICatBreakdownDataProvider2 : IEeNICatBreakdownDataProvider1
{
    double EarningsETToUAP { get; }
    double EarningsUAPToUEL { get; }
}

public interface IP14DataProvider1
{
    string CurrentTaxCode { get; }
    IEeNICatBreakdownDataProvider1 EeNICatBreakdownData { get; }
    double EeStudentLoanDeducted { get; }
    double EeTaxCreditsReceived { get; }
    System.Collections.ICollection EmployeeCount { get; }
    IEmployeeDataProvider1 EmployeeData { get; }
    bool IsCurrentTaxCodeW1M1 { get; }
    IIterator1 Iterator { get; }
    System.DateTime LeaveDate { get; }
    System.DateTime P14EndOfTaxYear { get; }
    PayFrequencyType PayFrequency { get; }
    double PrevEmptTaxablePay { get; }
    double PrevEmptTaxPaid { get; }
    double SAPPaidTD { get; }
    double SMPPaidTD { get; }
    double SPPPaidTD { get; }
    double SSPPaidTD { get; }
    System.DateTime StartDate { get; }
    double TotalTaxablePayTD { get; }
    double TotalTaxPaidTD { get; }
}

public interface IP14DataProvider2 : IP14DataProvider1
{
    double WidowsOrphansCont { get; }
}

public interface IP14DataProvider3 : IP14DataProvider2
{
    IEeNICatBreakdownDataProvider2 EeNICatBreakdownData2 { get; }
}

public interface IP14DataProvider4 : IP14DataProvider3
{
    double ASPPPaidTD { get; }
    double OSPPPaidTD { get; }
}

public interface IP14P35DataProvider1
{
    IP14DataProvider1 P14DataProvider { get; }
    IP35DataProvider1 P35DataProvider { get; }
}

public interface IP14P35DataProvider2
{
    IP14DataProvider2 P14DataProvider2 { get; }
    IP35DataProvider2 P35DataProvider2 { get; }
}

public interface IP14P35DataProvider3
{
    IP14DataProvider3 P14DataProvider3 { get; }
    IP35DataProvider2 P35DataProvider2 { get; }
}

public interface IP14P35DataProvider4
{
    IP14DataProvider4 P14DataProvider4 { get; }
    IP35DataProvider3 P35DataProvider3 { get; }
}

public interface IP14PartDataProvider1 : IP14DataProvider2
{
    double TotalContributions { get; }
    double TotalSAP { get; }
    double TotalSMP { get; }
    double TotalSPP { get; }
    double TotalSSP { get; }
    double TotalStudentLoanDeductions { get; }
    double TotalTax { get; }
    string UniqueID { get; }
}

public interface IP14PartDataProvider2 : IP14PartDataProvider1
{
    IEeNICatBreakdownDataProvider2 EeNICatBreakdownData2 { get; }
}

public interface IP14PartDataProvider3 : IP14PartDataProvider2
{
    double ASPPPaidTD { get; }
    double OSPPPaidTD { get; }
    double TotalASPP { get; }
    double TotalOSPP { get; }
}

public interface IP35DataProvider1
{
    bool BuildP35Values { get; }
    bool CompletedEndOfYearSummary { get; }
    string ECON { get; }
    bool EmployeeOutOfUK { get; }
    bool EmployeeOutOfUKIsIncluded { get; }
    bool EmployeesPayToThirdParty { get; }
    bool EmployeesPayToThirdPartyIsIncluded { get; }
    bool ExpensesOrBenefits { get; }
    bool FreeOfTaxPayments { get; }
    DeclarationType P11DDeclaration { get; }
    bool P14Declaration { get; }
    double P35CISDeductions { get; }
    System.DateTime P35EndOfTaxYear { get; }
    double P35IncentivePmtRecd { get; }
    double P35NICHoliday { get; }
    double P35PmtsAlreadyMade { get; }
    double P35SubcontractorTax { get; }
    double P35TaxCreditFundingRecd { get; }
    double P35TaxCreditsPaid { get; }
    double P35TaxFundingRecd { get; }
    double P35TotalNIC { get; }
    double P35TotalP14Tax { get; }
    double P35TotalSAPCompensation { get; }
    double P35TotalSAPRecovd { get; }
    double P35TotalSMPCompensation { get; }
    double P35TotalSMPRecovd { get; }
    double P35TotalSPPCompensation { get; }
    double P35TotalSPPRecovd { get; }
    double P35TotalSSPRecovd { get; }
    double P35TotalStatutoryFunding { get; }
    double P35TotalStudentLoans { get; }
    DeclarationType P38ADeclaration { get; }
    bool ServicePayments { get; }
    bool ServicePaymentsIsIncluded { get; }
}

public interface IP35DataProvider2 : IP35DataProvider1
{
    System.DateTime CessationDate { get; }
}

public interface IP35DataProvider3 : IP35DataProvider2
{
    double P35TotalASPPCompensation { get; }
    double P35TotalASPPRecovd { get; }
    double P35TotalOSPPCompensation { get; }
    double P35TotalOSPPRecovd { get; }
}

public interface IP35PartDataProvider1 : IP35DataProvider2
{
    int NumberOfParts { get; }
}

public interface IP35PartDataProvider2 : IP35PartDataProvider1
{
    double P35TotalASPPCompensation { get; }
    double P35TotalASPPRecovd { get; }
    double P35TotalOSPPCompensation { get; }
    double P35TotalOSPPRecovd { get; }
}
