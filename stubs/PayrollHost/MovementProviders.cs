// Stand-in for the payroll host's type library (the host program is not here).
// The providers of P45, P46, P46(Car) and P38A data. Only the members the module calls.
using ESubs.Model.Interfaces;

public interface IP38ADataProvider1
{
    IEmployeeDataProvider1 EmployeeData { get; }
    IIterator1 Iterator { get; }
    string JobTitle { get; }
    System.DateTime LeaveDate { get; }
    P38ASectionType1 P38ASection { get; }
    bool P46Held { get; }
    double TotalPay { get; }
}

public interface IP45LeaverDataProvider2
{
    IEmployeeConfigurableDataProvider1 ConfigurableData { get; }
    IEmployeeDataProvider1 EmployeeData { get; }
    bool IsEmployeeDeceased { get; }
    IIterator1 Iterator { get; }
    int LastUpdatePeriod { get; }
    System.DateTime LeaveDate { get; }
    PayFrequencyType PayFrequency { get; }
    int PreviousSubmissionCount { get; }
    bool StudentLoanIndicator { get; }
    string TaxCode { get; }
    bool TaxCodeW1M1 { get; }
    double TotalPayTD { get; }
    double TotalPayThisEmployment { get; }
    double TotalTaxTD { get; }
    double TotalTaxThisEmployment { get; }
}

public interface IP45StarterDataProvider1
{
    IEmployeeConfigurableDataProvider1 ConfigurableData { get; }
    bool ContinueStudentLoanDeductions { get; }
    IEmployeeDataProvider1 EmployeeData { get; }
    bool IsEmployeeDirector { get; }
    IIterator1 Iterator { get; }
    string JobTitle { get; }
    double P45PayPrevEmployer { get; }
    double P45TaxPrevEmployer { get; }
    PayFrequencyType PayFrequency { get; }
    System.DateTime PreviousEmployerLeaveDate { get; }
    int PreviousSubmissionCount { get; }
    string PreviousTaxOfficeNumber { get; }
    string PreviousTaxOfficeReference { get; }
    System.DateTime StartDate { get; }
    string TaxCode { get; }
    bool TaxCodeW1M1 { get; }
}

public interface IP45StarterDataProvider2 : IP45StarterDataProvider1
{
    bool NoPayUntilApril { get; }
    double P11Figure { get; }
    bool P11FigureSupplied { get; }
    string TaxCodePreviousEmployment { get; }
}

public interface IP45StarterDataProvider3 : IP45StarterDataProvider2
{
    bool TaxCodeW1M1PreviousEmployment { get; }
}

public interface IP46CarDataProvider3
{
    double Accessories { get; }
    double CapitalContribution { get; }
    double CarPrice { get; }
    double CashForgone { get; }
    short CO2Emissions { get; }
    IEmployeeConfigurableDataProvider1 ConfigurableData { get; }
    System.DateTime DateFirstAvailable { get; }
    System.DateTime DateFirstRegistered { get; }
    System.DateTime DateWithdrawn { get; }
    bool DirectorOrEarnings { get; }
    int EmpCarRef { get; }
    IEmployeeDataProvider1 EmployeeData { get; }
    short EngineSize { get; }
    bool FuelReimbursedByEmployee { get; }
    P46CarFuelType1 FuelType { get; }
    IIterator1 Iterator { get; }
    string MakeAndModel { get; }
    bool NoApprovedCO2 { get; }
    int PreviousSubmissionCount { get; }
    bool PrivateUseIndicator { get; }
    double PrivateUsePayment { get; }
    P46CarIntervalOfPaymentType1 PrivateUsePaymentInterval { get; }
    bool ProvidedCar { get; }
    string Registration { get; }
    bool ReplacedCar { get; }
    short ReplacedCarEngineSize { get; }
    string ReplacedCarMakeAndModel { get; }
    bool SecondCar { get; }
    bool WithdrawnCar { get; }
    short WithdrawnCarEngineSize { get; }
    string WithdrawnCarMakeAndModel { get; }
}

public interface IP46CarDataProvider4 : IP46CarDataProvider3
{
    int ZeroEmissionsMileage { get; }
}

public interface IP46DataProvider2
{
    IEmployeeConfigurableDataProvider1 ConfigurableData { get; }
    IEmployeeDataProvider1 EmployeeData { get; }
    bool IsDirector { get; }
    IIterator1 Iterator { get; }
    string JobTitle { get; }
    P46ClassType2 P46Class { get; }
    PayFrequencyType PayFrequency { get; }
    int PreviousSubmissionCount { get; }
    System.DateTime StartDate { get; }
    bool StudentLoanIndicator { get; }
    string TaxCode { get; }
    bool TaxCodeW1M1 { get; }
}
