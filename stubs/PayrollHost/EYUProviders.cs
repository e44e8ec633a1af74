// Stand-in for the payroll host's type library (the host program is not here).
// The providers of earlier year update data. Only the members the module calls.

public interface IEYUDataProvider1
{
    IEYUEmployeeDataProvider1 EYUEmployeeData { get; }
}

public interface IEYUDataProvider2
{
    IEYUEmployeeDataProvider2 EYUEmployeeData { get; }
}

public interface IEYUDataProvider3
{
    IEYUEmployeeDataProvider3 EYUEmployeeData3 { get; }
}

public interface IEYUDataProvider4
{
    IEYUEmployeeDataProvider4 EYUEmployeeData4 { get; }
}

public interface IEYUDataProvider5
{
    IEYUEmployeeDataProvider5 EYUEmployeeData5 { get; }
}

public interface IEYUDataProvider6
{
    IEYUEmployeeDataProvider6 EYUEmployeeData6 { get; }
}

public interface IEYUDataProvider7
{
    IEYUEmployeeDataProvider7 EYUEmployeeData7 { get; }
}

public interface IEYUEmployeeDataProvider1
{
    System.Collections.ICollection EmployeeCount { get; }
    IEmployeeDataProvider1 EmployeeData { get; }
    IEYUEmploymentDataProvider1 EYUEmploymentData { get; }
    IIterator1 Iterator { get; }
    string PartnerForenames { get; }
    string PartnerNINO { get; }
    string PartnerSurname { get; }
    string PassportNumber { get; }
}

public interface IEYUEmployeeDataProvider2
{
    System.Collections.ICollection EmployeeCount { get; }
    IEmployeeDataProvider1 EmployeeData { get; }
    IEYUEmploymentDataProvider2 EYUEmploymentData { get; }
    IIterator1 Iterator { get; }
    string PartnerForenames { get; }
    string PartnerNINO { get; }
    string PartnerSurname { get; }
    string PassportNumber { get; }
}

public interface IEYUEmployeeDataProvider3
{
    System.Collections.ICollection EmployeeCount { get; }
    IEmployeeDataProvider1 EmployeeData { get; }
    IEYUEmploymentDataProvider3 EYUEmploymentData3 { get; }
    IIterator1 Iterator { get; }
    string PartnerForenames { get; }
    string PartnerNINO { get; }
    string PartnerSurname { get; }
    string PassportNumber { get; }
}

public interface IEYUEmployeeDataProvider4
{
    System.Collections.ICollection EmployeeCount { get; }
    IEmployeeDataProvider1 EmployeeData { get; }
    IEYUEmploymentDataProvider4 EYUEmploymentData4 { get; }
    IIterator1 Iterator { get; }
    string PartnerForenames { get; }
    string PartnerNINO { get; }
    string PartnerSurname { get; }
    string PassportNumber { get; }
}

public interface IEYUEmployeeDataProvider5
{
    System.Collections.ICollection EmployeeCount { get; }
    IEmployeeDataProvider1 EmployeeData { get; }
    IEYUEmploymentDataProvider5 EYUEmploymentData5 { get; }
    IIterator1 Iterator { get; }
    string PartnerForenames { get; }
    string PartnerNINO { get; }
    string PartnerSurname { get; }
    string PassportNumber { get; }
}

public interface IEYUEmployeeDataProvider6
{
    System.Collections.ICollection EmployeeCount { get; }
    IEmployeeDataProvider1 EmployeeData { get; }
    IEYUEmploymentDataProvider6 EYUEmploymentData6 { get; }
    IIterator1 Iterator { get; }
    string PartnerForenames { get; }
    string PartnerNINO { get; }
    string PartnerSurname { get; }
    string PassportNumber { get; }
}

public interface IEYUEmployeeDataProvider7
{
    System.Collections.ICollection EmployeeCount { get; }
    IEmployeeDataProvider1 EmployeeData { get; }
    IEYUEmploymentDataProvider7 EYUEmploymentData7 { get; }
    IIterator1 Iterator { get; }
    string PartnerForenames { get; }
    string PartnerNINO { get; }
    string PartnerSurname { get; }
    string PassportNumber { get; }
}

public interface IEYUEmploymentDataProvider1
{
    double ASPP { get; }
    IIterator1 Iterator { get; }
    System.DateTime LeaveDate { get; }
    IEYUNicDataProvider1 NICData { get; }
    double OSPP { get; }
    string PayrollID { get; }
    double SAP { get; }
    double SMP { get; }
    double SSP { get; }
    IEYUEmploymentStarterDataProvider1 StarterData { get; }
    double StudentLoanRecovered { get; }
    double Tax { get; }
    double TaxablePay { get; }
    string TaxCode { get; }
    bool TaxCodeBasisNonCumulative { get; }
}

public interface IEYUEmploymentDataProvider2
{
    double ASPP { get; }
    double BenefitsTaxedViaPayrollYTD { get; }
    double EmployeePenContributionsNotPaid { get; }
    double EmployeePenContributionsPaid { get; }
    IIterator1 Iterator { get; }
    System.DateTime LeaveDate { get; }
    IEYUNicDataProvider2 NICData { get; }
    double OSPP { get; }
    bool PaymentToANonIndividual { get; }
    string PayrollID { get; }
    double SAP { get; }
    double SMP { get; }
    double SSP { get; }
    IEYUEmploymentStarterDataProvider1 StarterData { get; }
    double StudentLoanRecovered { get; }
    double Tax { get; }
    double TaxablePay { get; }
    string TaxCode { get; }
    bool TaxCodeBasisNonCumulative { get; }
    IFPSTrivialCommutationPaymentDataProvider TrivialCommutationPayments { get; }
}

public interface IEYUEmploymentDataProvider3
{
    double BenefitsTaxedViaPayrollYTD { get; }
    double EmployeePenContributionsNotPaid { get; }
    double EmployeePenContributionsPaid { get; }
    IIterator1 Iterator { get; }
    System.DateTime LeaveDate { get; }
    IEYUNicDataProvider3 NICData3 { get; }
    bool PaymentToANonIndividual { get; }
    string PayrollID { get; }
    double SAP { get; }
    double ShPP { get; }
    double SMP { get; }
    double SPP { get; }
    double SSP { get; }
    IEYUEmploymentStarterDataProvider1 StarterData { get; }
    double StudentLoanRecovered { get; }
    double Tax { get; }
    double TaxablePay { get; }
    string TaxCode { get; }
    bool TaxCodeBasisNonCumulative { get; }
    IFPSTrivialCommutationPaymentDataProvider TrivialCommutationPayments { get; }
}

public interface IEYUEmploymentDataProvider4
{
    double BenefitsTaxedViaPayrollYTD { get; }
    double EmployeePenContributionsNotPaid { get; }
    double EmployeePenContributionsPaid { get; }
    IFPSFlexibleDrawdownDataProvider1 FlexibleDrawDown1 { get; }
    IIterator1 Iterator { get; }
    System.DateTime LeaveDate { get; }
    IEYUNicDataProvider4 NICData4 { get; }
    bool PaymentToANonIndividual { get; }
    string PayrollID { get; }
    double SAP { get; }
    double ShPP { get; }
    double SMP { get; }
    double SPP { get; }
    double SSP { get; }
    IEYUEmploymentStarterDataProvider1 StarterData { get; }
    double StudentLoanRecovered { get; }
    double Tax { get; }
    double TaxablePay { get; }
    string TaxCode { get; }
    bool TaxCodeBasisNonCumulative { get; }
    string TaxCodeRegime { get; }
    IFPSTrivialCommutationPaymentDataProvider TrivialCommutationPayments { get; }
}

public interface IEYUEmploymentDataProvider5
{
    double BenefitsTaxedViaPayrollYTD { get; }
    double EmployeePenContributionsNotPaid { get; }
    double EmployeePenContributionsPaid { get; }
    IFPSFlexibleDrawdownDataProvider2 FlexibleDrawDown2 { get; }
    IIterator1 Iterator { get; }
    System.DateTime LeaveDate { get; }
    IEYUNicDataProvider4 NICData4 { get; }
    bool PaymentToANonIndividual { get; }
    string PayrollID { get; }
    double SAP { get; }
    double ShPP { get; }
    double SMP { get; }
    double SPP { get; }
    double SSP { get; }
    IEYUEmploymentStarterDataProvider1 StarterData { get; }
    double StudentLoanRecovered { get; }
    double Tax { get; }
    double TaxablePay { get; }
    string TaxCode { get; }
    bool TaxCodeBasisNonCumulative { get; }
    string TaxCodeRegime { get; }
    IFPSTrivialCommutationPaymentDataProvider TrivialCommutationPayments { get; }
}

public interface IEYUEmploymentDataProvider6 : IEYUEmploymentDataProvider5
{
    double DRincome { get; }
}

public interface IEYUEmploymentDataProvider7
{
    double BenefitsTaxedViaPayrollYTD { get; }
    double DRincome { get; }
    double EmployeePenContributionsNotPaid { get; }
    double EmployeePenContributionsPaid { get; }
    IFPSFlexibleDrawdownDataProvider2 FlexibleDrawDown2 { get; }
    IIterator1 Iterator { get; }
    System.DateTime LeaveDate { get; }
    IEYUNicDataProvider4 NICData4 { get; }
    bool PaymentToANonIndividual { get; }
    string PayrollID { get; }
    double PostgradLoanRecovered { get; }
    double SAP { get; }
    double ShPP { get; }
    double SMP { get; }
    double SPP { get; }
    double SSP { get; }
    IEYUEmploymentStarterDataProvider2 StarterData2 { get; }
    double StudentLoanRecovered { get; }
    double Tax { get; }
    double TaxablePay { get; }
    string TaxCode { get; }
    bool TaxCodeBasisNonCumulative { get; }
    string TaxCodeRegime { get; }
    IFPSTrivialCommutationPaymentDataProvider TrivialCommutationPayments { get; }
}

public interface IEYUEmploymentStarterDataProvider1
{
    bool EEACommCit { get; }
    bool EPM6 { get; }
    IEYUPensionDataProvider1 OccupationalPension { get; }
    bool Seconded { get; }
    SecondedStatus1 SecondedStatus { get; }
    System.DateTime StartDate { get; }
    P46ClassType2 StarterDeclaration { get; }
    bool StudentLoanIndicator { get; }
}

public interface IEYUEmploymentStarterDataProvider2 : IEYUEmploymentStarterDataProvider1
{
    bool PostgradLoanIndicator { get; }
}

public interface IEYUExclusionDataProvider
{
    string PayrollID { get; }
    int Reference { get; }
}

public interface IEYUNicDataProvider1
{
    double EarningsAtLEL { get; }
    double EarningsLELToPT { get; }
    double EarningsPTToUAP { get; }
    double EarningsUAPToUEL { get; }
    double EmpeeContribns { get; }
    IIterator1 Iterator { get; }
    RTINicTableLetter1 TableLetter { get; }
    double TotalEmpNIC { get; }
}

public interface IEYUNicDataProvider2 : IEYUNicDataProvider1
{
    double GrossEarningsForNICsYTD { get; }
    string SCON { get; }
}

public interface IEYUNicDataProvider3
{
    double EarningsAtLEL { get; }
    double EarningsLELToPT { get; }
    double EarningsPTToUAP { get; }
    double EarningsUAPToUEL { get; }
    double EmpeeContribns { get; }
    double GrossEarningsForNICsYTD { get; }
    IIterator1 Iterator { get; }
    string SCON { get; }
    RTINicTableLetter2 TableLetter2 { get; }
    double TotalEmpNIC { get; }
}

public interface IEYUNicDataProvider4
{
    double EarningsAtLEL { get; }
    double EarningsLELToPT { get; }
    double EarningsPTToUEL { get; }
    double EmpeeContribns { get; }
    double GrossEarningsForNICsYTD { get; }
    IIterator1 Iterator { get; }
    RTINicTableLetter2 TableLetter2 { get; }
    double TotalEmpNIC { get; }
}

public interface IEYUPensionDataProvider1
{
    double Amount { get; }
    bool Bereaved { get; }
}
