// Stand-in for the payroll host's type library (the host program is not here): the enums it
// shares with the e-submissions module. Only the values the module names. Where the module names
// one value two ways, both names stand for the same value.

public enum OutgoingFormType
{
    NotSet,
    P35P14, P35 = P35P14, P35andP14 = P35P14,
    P35Part, P35Death = P35Part,
    P14Part, P14Death = P14Part,
    P38A,
    P45Starter, P45_Starter = P45Starter, P45StarterForm = P45Starter,
    P45Leaver, P45_Leaver = P45Leaver, P45LeaverForm = P45Leaver,
    P46, P46Form = P46,
    P46Car, P46CarForm = P46Car,
    P46CarIndividual,
    P46EDR,
    CISRequest, CISReturn, CISRegistration, CISVerification,
    CISPartnerReturnMonthly, CISPartnerReturnQuarterly, ContractorSummary,
    VATReturn, VATRequest = VATReturn,
    VatMonthly, VatQuarterly,
    ECSL, ECSLs = ECSL,
    EAS, Eas = EAS,
    NVR, Nvr = NVR,
    FPS, AuthorisationForm = FPS, Fps = FPS, // the late-FPS check over the FPS data names it AuthorisationForm
    EPS, Eps = EPS,
    EYU, Rti = EYU,
    EPSNonPayment, DPS, AMEND, SPPSMP, PAYE_EOYBasic, PAYE_EOYEnhanced, EarlyYearEnhanced,
    PAYE_SUBMISSION, AES1, PCG1,
    EmployerPAYE_RTI, EmployerPAYERequestTaxCodeRTI, EmployerPDSClassPAYE, EmployerPDSClassPAYE_P11d
}

// The EPS data reader names the in-year EPS EPS, the submission log EPSInYear.
public enum OutgoingFormSubType
{
    NotSet, None = NotSet,
    Invalid,
    EPS, EPSInYear = EPS, EPSEndOfYear, EPSEmploymentAllowance, EPSAdjustments, EPSAdjustmentsNoPaymentDue,
    EPSApprenticeshipLevy, EPSApprenticeshipLevyOnly, EPSApprenticeshipLevyNoPaymentFormDue, EPSNoPaymentForFuture,
    FPSA, FpsAmend, SFPS, SmallEmployerFPS
}

public enum FormState1
{
    New, Applied, formStateTobeDeleted
}

public enum ProductFamilyType
{
    Accounts, AccountsFoundations, Apas, Construct, EFiling, HomeOffice, Sage200, Select, TAS,
    TaxAccountFamiliyClassic, TaxAccountFamilyFreelancer
}

public enum CISRequestActionType1 { Match }
public enum CISResponseMatchedType1 { Matched, Unmatched }
public enum CISResponseTaxTreatmentType1 { Gross, Net, Unmatched }
public enum SubcontractorType1 { Soletrader, Company, Partnership, Trust }
public enum YesNoNAType1 { Yes, No, NA }
public enum VATReturnResponseType1 { PaymentRequest, Repayment, DirectDebit, NilPayment }

public static class ECSalesListAction2
{
    public enum SubmissionResult { SubmissionResultNotSpecified, Success, Failure }
}

public enum HoursWorkedType1 { }
public enum SecondedStatus1
{
    Unknown, NA, Single, Multiple, Partial, Full, HasOwnFinancialArrangements, HasPayAgency, HasCitizensPayAgency
}
public enum P38ASectionType1 { None }
public enum P46ClassType2 { None, Unknown, A, B, C, X, StarterA, StarterB }
public enum P46CarFuelType1 { Electric, Hybrid, PlugInHybrid, ParaffinOrGas }
public enum P46CarIntervalOfPaymentType1 { Weekly, FourWeekly, Monthly, Annual }
public enum TaxPeriodType { TaxMonthly }
public enum NonPAYETaxReferenceType { None, SCN }
public enum DeclarationType { NO, YES }
public enum FPSDirectorNIMethod { NotApplicable, Annual }
public enum FPSCarFuel { A, D, E, F }
public enum StudentLoanPlanType { Plan1, Plan2, Plan4 }

public enum TaxPeriodUnit { Week, W1 = Week, Month, M1 = Month }

public enum RTIPayFrequencyType
{
    Weekly, Fortnightly, FourWeekly, Four_Week = FourWeekly, Monthly, Quarterly, BiAnnually,
    Annually, Annual = Annually, OneOff, Irregular, OtherIrregular = Irregular, Daily, Quinquennial
}

public enum TrivialCommutationPaymentType
{
    Pre_6th_April_2011, Post_5th_April_2011_Taxable, Post_5th_April_2011_NonTaxable, NonTaxable,
    Prior2015Taxable, Minus75, Uncrystallised, B, Type2 = B, C, Type3 = C
}

public enum RTINicTableLetter1 { _A, _B, _C, _D, _E, _G, _I, _L, _M, _O, _P, _S, _V, _Z }

public enum RTINicTableLetter2
{
    A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, U, V, W, X, Z,
    _A = A, _B = B, _C = C, _D = D, _E = E, _G = G, _I = I, _L = L, _M = M, _O = O, _P = P, _S = S,
    _V = V, _Z = Z
}
