// Stand-in for the payroll host's type library (the host program is not here).
// The providers of construction industry scheme data and the response actions. Only the members the module calls.

public interface ICISRequestDataProvider1
{
    CISRequestActionType1 Action { get; }
    IContractorDataProvider1 Contractor { get; }
    YesNoNAType1 Declaration { get; }
    IIterator1 Iterator { get; }
    ICISResponseAction1 ResponseHandler { get; }
    ISubcontractorDataProvider1 Subcontractor { get; }
}

public interface ICISResponseAction1
{
    string CRN { get; set; }
    CISResponseMatchedType1 Matched { get; set; }
    string NINO { get; set; }
    CISResponseTaxTreatmentType1 TaxTreatment { get; set; }
    string UTR { get; set; }
    string VerificationNumber { get; set; }
    string WorksNumber { get; set; }
    IIterator1 Iterator { get; }
    void Action();
}

public interface ICISReturnDataProvider1
{
    IContractorDataProvider1 Contractor { get; }
    double CostOfMaterials { get; }
    YesNoNAType1 EmploymentStatusDeclaration { get; }
    YesNoNAType1 InactivityDeclaration { get; }
    YesNoNAType1 InformationCorrectDeclaration { get; }
    IIterator1 Iterator { get; }
    YesNoNAType1 NilReturnDeclaration { get; }
    ISubcontractorDataProvider1 Subcontractor { get; }
    double TotalDeducted { get; }
    double TotalPayments { get; }
    YesNoNAType1 UnmatchedRate { get; }
    YesNoNAType1 VerificationDeclaration { get; }
    string VerificationNumber { get; }
}

public interface IContractorDataProvider1
{
    string AccountsOfficeRef { get; }
    string UTR { get; }
}

public interface IPartnershipDataProvider1
{
    string Name { get; }
    string UTR { get; }
}

public interface ISubcontractorDataProvider1
{
    IAddressDataProvider1 Address { get; }
    string CRN { get; }
    string Forenames { get; }
    string NINO { get; }
    IPartnershipDataProvider1 Partnership { get; }
    string Surname { get; }
    string Telephone { get; }
    string Title { get; }
    string TradingName { get; }
    SubcontractorType1 Type { get; }
    string UTR { get; }
    string WorksNumber { get; }
}
