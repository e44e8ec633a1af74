// Stand-in for the payroll host's type library (the host program is not here).
// The providers of full payment submission data. Only the members the module calls.
using ESubs.Model.Interfaces;

public interface IFPSBenefitsDataProvider1
{
    IFPSCarDataProvider1 CarData1 { get; }
}

public interface IFPSBenefitsDataProvider2
{
    IFPSCarDataProvider2 CarData2 { get; }
}

public interface IFPSCarDataProvider1
{
    bool Ammendment { get; }
    System.DateTime AvailableFrom { get; }
    System.DateTime AvailableTo { get; }
    double CashEquivalent { get; }
    int CO2 { get; }
    bool CO2Specified { get; }
    IFreeFuelDataProvider1 FreeFuelData { get; }
    FPSCarFuel FuelType { get; }
    string ID { get; }
    IIterator1 Iterator { get; }
    string Make { get; }
    double Price { get; }
}

public interface IFPSCarDataProvider2 : IFPSCarDataProvider1
{
    System.DateTime FirstRegd { get; }
    int ZeroEmissionsMileage { get; }
}

public interface IFPSDataProvider9
{
    IRTIDeclarationsDataProvider1 Declarations { get; }
    IRTIFinalSubmissionDataProvider3 FinalSubmission { get; }
    IFPSEmployeeDataProvider9 FPSEmployeeData9 { get; }
}

public interface IFPSDataProvider10
{
    IRTIDeclarationsDataProvider1 Declarations { get; }
    IRTIFinalSubmissionDataProvider3 FinalSubmission { get; }
    IFPSEmployeeDataProvider10 FPSEmployeeData10 { get; }
}

public interface IFPSEmployeeDataProvider9
{
    System.Collections.ICollection EmployeeCount { get; }
    IEmployeeDataProvider1 EmployeeData { get; }
    IFPSEmploymentDataProvider8 FPSEmploymentData8 { get; }
    IIterator1 Iterator { get; }
    string PartnerForenames { get; }
    string PartnerNINO { get; }
    string PartnerSurname { get; }
    string PassportNumber { get; }
}

public interface IFPSEmployeeDataProvider10
{
    System.Collections.ICollection EmployeeCount { get; }
    IEmployeeDataProvider1 EmployeeData { get; }
    IFPSEmploymentDataProvider9 FPSEmploymentData9 { get; }
    IIterator1 Iterator { get; }
    string PartnerForenames { get; }
    string PartnerNINO { get; }
    string PartnerSurname { get; }
    string PassportNumber { get; }
}

public interface IFPSEmploymentDataProvider8
{
    bool AggregatedEarnings { get; }
    string BACSHash { get; }
    IFPSBenefitsDataProvider1 Benefits { get; }
    double BenefitsTaxedViaPayroll { get; }
    double BenefitsTaxedViaPayrollYTD { get; }
    double DeductionsFromNetPay { get; }
    FPSDirectorNIMethod DirectorNIMethod { get; }
    int DirectorWeekMonthAppointment { get; }
    double DRincome { get; }
    double EmployeePensionContributionsNotPaid { get; }
    double EmployeePensionContributionsNotPaidYTD { get; }
    bool EmployeePensionContributionsNotPaidYTDIsIncluded { get; }
    double EmployeePensionContributionsPaid { get; }
    double EmployeePensionContributionsPaidYTD { get; }
    bool EmployeePensionContributionsPaidYTDIsIncluded { get; }
    IFPSFlexibleDrawdownDataProvider2 FlexibleDrawDown2 { get; }
    double HoursWorked2 { get; }
    bool IncludeOldPayrollID { get; }
    bool IncludePostgradLoanRecovered { get; }
    bool IncludeStudentLoanRecovered { get; }
    bool IrregularEmployment { get; }
    double ItemsSubjectToClass1NIC { get; }
    IIterator1 Iterator { get; }
    int LateReason { get; }
    System.DateTime LeaveDate { get; }
    IFPSNicDataProvider4 NICData4 { get; }
    double NonTaxOrNICPayment { get; }
    bool OccPenInd { get; }
    string OldPayrollID { get; }
    bool OnStrike { get; }
    double PayAfterStatutoryDeductions { get; }
    bool PaymentAfterLeaving { get; }
    System.DateTime PaymentDate { get; }
    RTIPayFrequencyType PaymentFrequency { get; }
    int PaymentTaxPeriodsAdvanced { get; }
    int PaymentTaxPeriodsCovered { get; }
    bool PaymentToNonIndividual { get; }
    string PayrollID { get; }
    double PostgradLoanRecovered { get; }
    double PostGradLoansTD { get; }
    double SAPPaidTD { get; }
    double ShPPPaidTD { get; }
    double SMPPaidTD { get; }
    double SPPPaidTD { get; }
    IFPSEmploymentStarterDataProvider2 StarterData2 { get; }
    StudentLoanPlanType StudentLoanPlanType { get; }
    double StudentLoanRecovered { get; }
    double StudentLoansTD { get; }
    double TaxablePay { get; }
    string TaxCode { get; }
    bool TaxCodeBasisNonCumulative { get; }
    string TaxCodeRegime { get; }
    double TaxDeductedOrRefunded { get; }
    int TaxPeriodNumber { get; }
    TaxPeriodUnit TaxPeriodUnit { get; }
    double TotalTaxablePayTD { get; }
    double TotalTaxPaidTD { get; }
    IFPSTrivialCommutationPaymentDataProvider TrivialCommutationPayments { get; }
    bool UnpaidAbsence { get; }
}

public interface IFPSEmploymentDataProvider9
{
    bool AggregatedEarnings { get; }
    string BACSHash { get; }
    IFPSBenefitsDataProvider2 Benefits2 { get; }
    double BenefitsTaxedViaPayroll { get; }
    double BenefitsTaxedViaPayrollYTD { get; }
    double Class1ANICs { get; }
    double Class1ANICsYTD { get; }
    double DeductionsFromNetPay { get; }
    FPSDirectorNIMethod DirectorNIMethod { get; }
    int DirectorWeekMonthAppointment { get; }
    double DRincome { get; }
    double EmployeePensionContributionsNotPaid { get; }
    double EmployeePensionContributionsNotPaidYTD { get; }
    bool EmployeePensionContributionsNotPaidYTDIsIncluded { get; }
    double EmployeePensionContributionsPaid { get; }
    double EmployeePensionContributionsPaidYTD { get; }
    bool EmployeePensionContributionsPaidYTDIsIncluded { get; }
    IFPSFlexibleDrawdownDataProvider2 FlexibleDrawDown2 { get; }
    double HoursWorked2 { get; }
    bool IncludeOldPayrollID { get; }
    bool IncludePostgradLoanRecovered { get; }
    bool IncludeStudentLoanRecovered { get; }
    bool IrregularEmployment { get; }
    double ItemsSubjectToClass1NIC { get; }
    IIterator1 Iterator { get; }
    int LateReason { get; }
    System.DateTime LeaveDate { get; }
    IFPSNicDataProvider4 NICData4 { get; }
    double NonTaxOrNICPayment { get; }
    bool OccPenInd { get; }
    bool OffPayrollWorkerInd { get; }
    string OldPayrollID { get; }
    bool OnStrike { get; }
    double PayAfterStatutoryDeductions { get; }
    bool PaymentAfterLeaving { get; }
    System.DateTime PaymentDate { get; }
    RTIPayFrequencyType PaymentFrequency { get; }
    int PaymentTaxPeriodsAdvanced { get; }
    int PaymentTaxPeriodsCovered { get; }
    bool PaymentToNonIndividual { get; }
    string PayrollID { get; }
    double PostgradLoanRecovered { get; }
    double PostGradLoansTD { get; }
    double SAPPaidTD { get; }
    double ShPPPaidTD { get; }
    double SMPPaidTD { get; }
    double SPBPPaidTD { get; }
    double SPPPaidTD { get; }
    IFPSEmploymentStarterDataProvider2 StarterData2 { get; }
    StudentLoanPlanType StudentLoanPlanType { get; }
    double StudentLoanRecovered { get; }
    double StudentLoansTD { get; }
    double TaxablePay { get; }
    string TaxCode { get; }
    bool TaxCodeBasisNonCumulative { get; }
    string TaxCodeRegime { get; }
    double TaxDeductedOrRefunded { get; }
    int TaxPeriodNumber { get; }
    TaxPeriodUnit TaxPeriodUnit { get; }
    double TotalTaxablePayTD { get; }
    double TotalTaxPaidTD { get; }
    IFPSTrivialCommutationPaymentDataProvider TrivialCommutationPayments { get; }
    bool UnpaidAbsence { get; }
}

public interface IFPSEmploymentStarterDataProvider1
{
    bool EEACommCit { get; }
    bool EPM6 { get; }
    IFPSPensionDataProvider1 OccupationalPension { get; }
    bool Seconded { get; }
    SecondedStatus1 SecondedStatus { get; }
    System.DateTime StartDate { get; }
    P46ClassType2 StarterDeclaration { get; }
    IFPSPensionDataProvider1 StatePension { get; }
    bool StudentLoanIndicator { get; }
}

public interface IFPSEmploymentStarterDataProvider2 : IFPSEmploymentStarterDataProvider1
{
    bool PostgradLoanIndicator { get; }
}

public interface IFPSFlexibleDrawdownDataProvider1
{
    bool FlexiblyAccessingPensionRights { get; }
    double NonTaxablePayment { get; }
    bool PensionDeathBenefit { get; }
    double TaxablePayment { get; }
}

public interface IFPSFlexibleDrawdownDataProvider2 : IFPSFlexibleDrawdownDataProvider1
{
    bool SeriousIllHealthLumpSum { get; }
}

public interface IFPSNicDataProvider4
{
    double EarningsAtLELYTD { get; }
    double EarningsLELToPTYTD { get; }
    double EarningsPTToUELYTD { get; }
    double EmpeeContribnsInPd { get; }
    double EmpeeContribnsYTD { get; }
    double GrossEarningsForNICsInPd { get; }
    double GrossEarningsForNICsYTD { get; }
    IIterator1 Iterator { get; }
    RTINicTableLetter2 TableLetter2 { get; }
    double TotalEmpNICInPd { get; }
    double TotalEmpNICYTD { get; }
}

public interface IFPSPensionDataProvider1
{
    double Amount { get; }
    bool Bereaved { get; }
}

public interface IFPSTrivialCommutationPaymentDataProvider
{
    IIterator1 Iterator { get; }
    TrivialCommutationPaymentType PaymentType { get; }
    double Value { get; }
}

public interface IFreeFuelDataProvider1
{
    double CashEquivalent { get; }
    System.DateTime Provided { get; }
    System.DateTime Withdrawn { get; }
}
