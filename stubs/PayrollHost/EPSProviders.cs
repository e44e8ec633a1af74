// Stand-in for the payroll host's type library (the host program is not here).
// The providers of employer payment summary data. Only the members the module calls.

public interface IEPSAccountProvider1
{
    string AccountHoldersName { get; }
    string AccountNumber { get; }
    string BuildingSocRef { get; }
    string SortCode { get; }
}

public interface IEPSApprenticeshipLevyDataProvider1
{
    double AppLevyAnnualAllowance { get; }
    double AppLevyDueYTD { get; }
    int AppLevyTaxMonth { get; }
}

public interface IEPSDataProvider1
{
    double Advance { get; }
    double ASPPRecovered { get; }
    double CISDeductionsSuffered { get; }
    IRTIDeclarationsDataProvider1 Declarations { get; }
    IRTIFinalSubmissionDataProvider3 FinalSubmission { get; }
    double NICCompensationOnASPP { get; }
    double NICCompensationOnOSPP { get; }
    double NICCompensationOnSAP { get; }
    double NICCompensationOnSMP { get; }
    double NICsHoliday { get; }
    double OSPPRecovered { get; }
    double SAPRecovered { get; }
    double SMPRecovered { get; }
    double SSPRecovered { get; }
}

public interface IEPSDataProvider2
{
    bool NoPaymentForPeriod { get; }
}

public interface IEPSDataProvider3
{
    IRTIDeclarationsDataProvider1 Declarations { get; }
    IEPSPaymentDataProvider1 EPSPayments { get; }
    IRTIFinalSubmissionDataProvider3 FinalSubmission { get; }
    bool NoPaymentForPeriod { get; }
    System.DateTime NoPaymentFrom { get; }
    System.DateTime NoPaymentTo { get; }
    System.DateTime PeriodOfInactivityFrom { get; }
    System.DateTime PeriodOfInactivityTo { get; }
}

public interface IEPSDataProvider4
{
    IEPSAccountProvider1 Account { get; }
    IRTIDeclarationsDataProvider1 Declarations { get; }
    IEPSEmployerAllowanceIndicator1 EmployerAllowanceIndicator { get; }
    IEPSPaymentDataProvider2 EPSPayments { get; }
    IRTIFinalSubmissionDataProvider3 FinalSubmission { get; }
    bool NoPaymentForPeriod { get; }
    System.DateTime NoPaymentFrom { get; }
    System.DateTime NoPaymentTo { get; }
    System.DateTime PeriodOfInactivityFrom { get; }
    System.DateTime PeriodOfInactivityTo { get; }
}

public interface IEPSDataProvider4a
{
    IEPSAccountProvider1 Account { get; }
    IRTIDeclarationsDataProvider1 Declarations { get; }
    IEPSEmployerAllowanceIndicator1 EmployerAllowanceIndicator { get; }
    IEPSPaymentDataProvider2a EPSPayments2 { get; }
    IRTIFinalSubmissionDataProvider3 FinalSubmission { get; }
    bool NoPaymentForPeriod { get; }
    System.DateTime NoPaymentFrom { get; }
    System.DateTime NoPaymentTo { get; }
    System.DateTime PeriodOfInactivityFrom { get; }
    System.DateTime PeriodOfInactivityTo { get; }
}

public interface IEPSDataProvider5
{
    IEPSAccountProvider1 Account { get; }
    IRTIDeclarationsDataProvider1 Declarations { get; }
    IEPSEmployerAllowanceIndicator1 EmployerAllowanceIndicator { get; }
    IEPSPaymentDataProvider3 EPSPayments3 { get; }
    IRTIFinalSubmissionDataProvider3 FinalSubmission { get; }
    bool NoPaymentForPeriod { get; }
    System.DateTime NoPaymentFrom { get; }
    System.DateTime NoPaymentTo { get; }
    System.DateTime PeriodOfInactivityFrom { get; }
    System.DateTime PeriodOfInactivityTo { get; }
}

public interface IEPSDataProvider6 : IEPSDataProvider5
{
    IEPSApprenticeshipLevyDataProvider1 ApprenticeshipLevy { get; }
}

public interface IEPSDataProvider7
{
    IEPSAccountProvider1 Account { get; }
    IEPSApprenticeshipLevyDataProvider1 ApprenticeshipLevy { get; }
    IRTIDeclarationsDataProvider1 Declarations { get; }
    IEPSDeMinimisStateAidDataProvider1 DeMinimisStateAidDataProvider1 { get; }
    IEPSEmployerAllowanceIndicator1 EmployerAllowanceIndicator { get; }
    IEPSPaymentDataProvider4 EPSPayments4 { get; }
    IRTIFinalSubmissionDataProvider3 FinalSubmission { get; }
    bool NoPaymentForPeriod { get; }
    System.DateTime NoPaymentFrom { get; }
    System.DateTime NoPaymentTo { get; }
    System.DateTime PeriodOfInactivityFrom { get; }
    System.DateTime PeriodOfInactivityTo { get; }
}

public interface IEPSDeMinimisStateAidDataProvider1
{
    bool Agri { get; }
    double Aid { get; }
    bool FisheriesAqua { get; }
    bool Indust { get; }
    bool NA { get; }
    bool RoadTrans { get; }
}

public interface IEPSEmployerAllowanceIndicator1
{
    bool On { get; }
}

public interface IEPSPaymentDataProvider1
{
    double ASPPRecovered { get; }
    double CISDeductionsSuffered { get; }
    double NICCompensationOnASPP { get; }
    double NICCompensationOnOSPP { get; }
    double NICCompensationOnSAP { get; }
    double NICCompensationOnSMP { get; }
    double NICsHoliday { get; }
    double OSPPRecovered { get; }
    double SAPRecovered { get; }
    double SMPRecovered { get; }
    double SSPRecovered { get; }
}

public interface IEPSPaymentDataProvider2
{
    double ASPPRecovered { get; }
    double CISDeductionsSuffered { get; }
    double NICCompensationOnASPP { get; }
    double NICCompensationOnOSPP { get; }
    double NICCompensationOnSAP { get; }
    double NICCompensationOnSMP { get; }
    double OSPPRecovered { get; }
    double SAPRecovered { get; }
    double SMPRecovered { get; }
}

public interface IEPSPaymentDataProvider2a : IEPSPaymentDataProvider2
{
    short TaxMonth { get; }
}

public interface IEPSPaymentDataProvider3
{
    double CISDeductionsSuffered { get; }
    double NICCompensationOnSAP { get; }
    double NICCompensationOnShPP { get; }
    double NICCompensationOnSMP { get; }
    double NICCompensationOnSPP { get; }
    double SAPRecovered { get; }
    double ShPPRecovered { get; }
    double SMPRecovered { get; }
    double SPPRecovered { get; }
    short TaxMonth { get; }
}

public interface IEPSPaymentDataProvider4 : IEPSPaymentDataProvider3
{
    double NICCompensationOnSPBP { get; }
    double SPBPRecovered { get; }
}
