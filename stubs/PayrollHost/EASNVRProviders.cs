// Stand-in for the payroll host's type library (the host program is not here).
// The providers of employer alignment and NINO verification data. Only the members the module calls.

public interface IEASDataProvider2
{
    IEASEmployeeDataProvider2 EASEmployeeData { get; }
    int NumberOfParts { get; }
    string PartID { get; }
}

public interface IEASEmployeeDataProvider2
{
    IEASEmploymentDataProvider2 EASEmploymentData { get; }
    System.Collections.ICollection EmployeeCount { get; }
    IEmployeeDataProvider1 EmployeeData { get; }
    IIterator1 Iterator { get; }
}

public interface IEASEmploymentDataProvider2
{
    bool ExpatInd { get; }
    bool IrregularEmployment { get; }
    IIterator1 Iterator { get; }
    System.DateTime LeaveDate { get; }
    bool OccPenInd { get; }
    bool PaymentToNonIndividual { get; }
    string PayrollID { get; }
    System.DateTime StartDate { get; }
    string TaxCode { get; }
    bool TaxCodeBasisNonCumulative { get; }
    string TaxCodeSVR { get; }
}

public interface INVRDataProvider2
{
    IEmployeeDataProvider1 EmployeeData { get; }
    string ForeignCountry { get; }
    IIterator1 Iterator { get; }
    string PayrollID { get; }
}
