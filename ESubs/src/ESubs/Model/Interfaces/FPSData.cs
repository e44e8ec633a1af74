using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Container for details serialisable for a FPS submission.
    /// </summary>
    public class FPSData
    {
        /// <summary>
        /// Employees start empty. FinalSubmission and Declarations stay null unless they are set.
        /// </summary>
        public FPSData()
        {
            Employees = new List<FPSEmployeeData>();
        }

        public List<FPSEmployeeData> Employees { get; set; }

        /// <summary>
        /// Final submission header.
        /// </summary>
        public RTIFinalSubmission FinalSubmission { get; set; }

        /// <summary>
        /// Correspondence header.
        /// </summary>
        public RTIDeclarations Declarations { get; set; }        
    }

    /// <summary>
    /// Container for details serialisable for the HMRC 'Employee' element in a FPS submission.
    /// This element includes 'EmployeeData' in the message.
    /// </summary>
    public class FPSEmployeeData : EmployeeData
    {
        #region Identity

        public string PassportNumber { get; set; }
        public string PartnerSurname { get; set; }
        public string PartnerForenames { get; set; }
        public string PartnerNINO { get; set; }

        #endregion

        #region Values formerly/initially held internal to the RTI ESubs classes

        /// <summary>
        /// This value is user input.
        /// </summary>
        public double PAYELiability { get; set; }

        /// <summary>
        /// This value is user input.
        /// </summary>
        public double NICLiability { get; set; }

        #endregion
        
        /// <summary>
        /// Each employee can have more than one employment, and the constructor starts this list
        /// empty.
        /// </summary>
        public List<FPSEmploymentData> Employments { get; set; }


        #region Non-Submitted or not stored values
        /// <summary>
        /// Kept in memory only: it is initialised so it is never null by default, and it is not
        /// part of the submitted message.
        /// </summary>
        public NonSubmittedData NonSubmittedData { get; set; } = new NonSubmittedData();

        #endregion

        #region Constructors

        public FPSEmployeeData()
        {
            Employments = new List<FPSEmploymentData>();
        }

        #endregion
    }

    /// <summary>
    /// Container for details serialisable for the HMRC 'Employment' element in a FPS submission.
    /// This element includes 'EmploymentData' in the message.
    /// </summary>
    public class FPSEmploymentData : ITrivialCommutationData, IFlexibleDrawdownData
    {
        #region Constructor


        /// <summary>
        /// Values worked out for the employment that are not sent in the submission.
        /// </summary>
        public NonSubmittedData NonSubmittedData { get; set; } = new NonSubmittedData();

        public FPSEmploymentData()
        {
            NICData = new List<NicData>();
        }

        #endregion

        #region Non-PreviousEmployments
        #region Published

        public FPSEmploymentStarterData Starter { get; set; }
        
        public string PayrollID { get; set; }
        public bool PayrollIDChanged { get; set; }
        public string OldPayrollID { get; set; }
        public bool IrregularEmployment { get; set; }
        /// <summary>
        /// DateTime.MinValue stands for no leave date, because the type is not nullable.
        /// </summary>
        public DateTime LeaveDate { get; set; }
        public double TotalTaxablePayTD { get; set; }
        public double TotalTaxPaidTD { get; set; }
        public double StudentLoansTD { get; set; }
        public double PostgradLoansTD { get; set; }
        #endregion

        #region Payment
        public string BACSHash { get; set; }
        public RTIPayFrequencyType PaymentFrequency { get; set; }
        public DateTime PaymentDate { get; set; }
        #endregion
        #region Specified pay frequency
        /// <summary>
        /// Held as an int code, not an enum, so its valid values are set by the consumer.
        /// </summary>
        public int LateReason { get; set; }
        public TaxPeriodUnit TaxPeriodUnit { get; set; }
        public int TaxPeriodNumber { get; set; }
        /// <summary>
        /// Periods covered and periods advanced describe how many tax periods one payment spans.
        /// For example, a weekly payment covering 2 weeks has 2 here.
        /// </summary>
        public int PaymentTaxPeriodsCovered { get; set; }
        public int PaymentTaxPeriodsAdvanced { get; set; }
        #endregion
        #region Earnings above the upper earnings limit indicator

        public bool AggregatedEarnings { get; set; }

        #endregion

        #region Payment after employment ceased indicator

        public bool PaymentAfterLeaving { get; set; }

        #endregion

        #region Pay
        public HoursWorkedType1 HoursWorkedEnum { get; set; }
        public double HoursWorked { get; set; }
        public string TaxCode { get; set; }
        public bool TaxCodeBasisNonCumulative { get; set; }
        public string TaxCodeRegime { get; set; }
        public double TaxablePay { get; set; }
        public double NonTaxOrNICPayment { get; set; }
        public double DeductionsFromNetPay
        {
            get;
            set;
        }

        public double PayAfterStatutoryDeductions
        {
            get;
            set;
        }

        #endregion

        #region Benefits
        public double BenefitsTaxedViaPayroll { get; set; }
        #endregion

        #region Deductions
        #region National Insurance Contribution (NIC)
        public double Class1ANICsYTD { get; set; }
        public double BenefitsSubjectToClass1NIC { get; set; }
        public double BenefitsNotSubjectToClass1NIC { get; set; }
        public double EmployeePensionContributionsPaid { get; set; }
        public double ItemsSubjectToClass1NIC { get; set; }
        public double EmployeePensionContributionsNotPaid { get; set; }
        #endregion
        #region Studett loans
        public double StudentLoanRecovered { get; set; }
        /// <summary>
        /// The Include flags decide whether the recovered amounts are sent at all, so 0 with the
        /// flag set still writes a zero value.
        /// </summary>
        public bool IncludeStudentLoanRecovered { get; set; }
        public StudentLoanPlanType StudentLoanPlanType { get; set; }
        public double PostgradLoanRecovered { get; set; }                
        public bool IncludePostgradLoanRecovered { get; set; }
        #endregion
        #region Tax Deducted Or Refunded (take home)
        public double TaxDeductedOrRefunded { get; set; }
        #endregion
        #endregion

        #region MVP
        public double SSPPaidTD { get; set; }
        public double SMPPaidTD { get; set; }
        public double SAPPaidTD { get; set; }

        #endregion

        #region IMP
        public double OSPPPaidTD { get; set; }
        #endregion

        #region Adoption Payments

        public double ASPPPaidTD { get; set; } //new in RTI101
        public double SPPPaidTD { get; set; } //new in RTI101
        public double ShPPPaidTD { get; set; } //new in RTI101
        public double SPBPPaidTD { get; set; } //new in RTI101
        #endregion
        
        #region Pension contributions

        public double EmployeePensionContributionsPaidYTD
        {
            get;
            set;
        }

        public double EmployeePensionContributionsNotPaidYTD
        {
            get;
            set;
        }

        /// <summary>
        /// The Included flags decide whether the matching year-to-date pension amounts are sent.
        /// </summary>
        public bool EmployeePensionContributionsPaidYTDIsIncluded
        {
            get;
            set;
        }

        public bool EmployeePensionContributionsNotPaidYTDIsIncluded
        {
            get;
            set;
        }
        #endregion

        #region Director's Remuneration
        public double DRincome { get; set; }
        #endregion

        #region National Insurance contributions
        /// <summary>
        /// One entry per NI category letter. The list starts empty.
        /// </summary>
        public List<NicData> NICData { get; set; }
        public FPSDirectorNIMethod DirectorNIMethod { get; set; }
        public int DirectorWeekMonthAppointment { get; set; }
        #endregion
        
        #region Off Payroll Worker

        public bool OffPayrollWorkerInd { get; set; }
 
        #endregion

        #region Occupational Pension Indicator


        public bool OccPenInd { get; set; }

        #endregion

        #region On Strike


        public bool OnStrike { get; set; }

        #endregion

        #region Payment To Non-Individual


        public bool PaymentToNonIndividual { get; set; }

        #endregion

        #region Balances outstanding from last Return

        /// <summary>
        /// Same bucket as BenefitsTaxedViaPayroll
        /// </summary>
        public double BenefitsTaxedViaPayrollYTD { get; set; }


        #endregion

        #region Trivial Commutation Payment data
        /// <summary>
        /// This list is not created by the constructor, so it can be null.
        /// </summary>
        public List<FPSTrivialCommutationPaymentData> TrivialCommutationPaymentData { get; set; }


        #endregion

        public bool UnpaidAbsence { get; set; }
        #region Calculated Values, added by UI as it relates to Trivial Commutation.
        /// <summary>
        /// This value is user input.
        /// </summary>
        public double PAYELiability { get; set; }

        /// <summary>
        /// This value is user input.
        /// </summary>
        public double NICLiability { get; set; }

        #endregion


        #region Supplementary
        public bool IsSupplementary { get; set; }

        #endregion
        #endregion

        /// <summary>
        /// These stay null unless set. FlexibleDrawdownData serialises only its true flags and
        /// non-zero amounts.
        /// </summary>
        public FPSFlexibleDrawdownData FlexibleDrawdownData { get; set; }
        public FPSBenefitsData BenefitsData { get; set; }
    }
    public class FPSFlexibleDrawdownData
    {
        /// <summary>
        /// If true, serialise
        /// </summary>
        public bool FlexiblyAccessingPensionRights
        {
            get; set;
        }

        /// <summary>
        /// If true, serialise
        /// </summary>
        public bool PensionDeathBenefit
        {
            get;
            set;
        }

        /// <summary>
        /// If true, serialise
        /// </summary>
        public bool SeriousIllHealthLumpSum
        {
            get;
            set;
        }

        /// <summary>
        /// If non-zero, serialise as TaxablePayment element
        /// </summary>
        public double TaxablePayment
        {
            get;
            set;
        }

        /// <summary>
        /// If non-zero, serialise
        /// </summary>
        public double NonTaxablePayment
        {
            get;
            set;
        }
    }



    /// <summary>
    /// Container for details serialisable for the HMRC 'StarterData' element of an FPS employment.
    /// </summary>
    public class FPSEmploymentStarterData
    {

        #region Membership

        #region Not previously published

        public DateTime StartDate { get; set; }
        public P46ClassType2 StarterDeclaration { get; set; }
        public bool StudentLoanIndicator { get; set; }
        public bool PostgradLoanIndicator { get; set; }
        public bool Seconded { get; set; }
        public SecondedStatus1 SecondedStatus { get; set; }
        public bool EEACommCit { get; set; }
        public bool EPM6 { get; set; }
        #endregion

        #endregion

        #region Pension
        public FPSPensionData OccupationalPension { get; set; }
        public FPSPensionData StatePension { get; set; }
        #endregion
    }
    /// <summary>
    /// Container for details serialisable for the HMRC 'OccupationalPension'/'StatePension' element in a FPS submission EmploymentData.StarterData.
    /// </summary>
    public class FPSPensionData
    {

        public bool Bereaved { get; set; }
        public double Amount { get; set; }
    }

    /// <summary>
    /// Container for details of a trivial commutation payment in a FPS submission EmploymentData.
    /// </summary>
    public class FPSTrivialCommutationPaymentData
    {

        public double Value { get; set; }
        public TrivialCommutationPaymentType PaymentType { get; set; }
    }

    /// <summary>
    /// Container for details serialisable for the HMRC 'BenefitsData' element in a FPS submission EmploymentData.
    /// </summary>
    public class FPSBenefitsData
    {

        public List<FPSCarData> CarData { get; set; }
    }

    /// <summary>
    /// Container for details serialisable for the HMRC 'CarData' element in a FPS submission 'BenefitsData' element.
    /// </summary>
    public class FPSCarData
    {

        public string Make { get; set; }

        /// <summary>
        /// CO2 is only meaningful when CO2Specified is true, so 0 otherwise counts as not supplied,
        /// not as zero emissions.
        /// </summary>
        public bool CO2Specified { get; set; }

        /// <summary>
        /// 'MINIMUM' 0, 'MAXIMUM' 999
        /// </summary>
        public int CO2 { get; set; }
        public FPSCarFuel Fuel { get; set; }
        public bool Amendment { get; set; }
        public string ID { get; set; }
        public double Price { get; set; }
        public DateTime AvailableFrom { get; set; }
        public double CashEquivalent { get; set; }

        /// <summary>
        /// DateTime.MinValue means the car is still available.
        /// </summary>
        public DateTime AvailableTo { get; set; }
        public FPSCarFreeFuelData FreeFuel { get; set; }
        public DateTime FirstRegd { get; set; }
        public int ZeroEmissionsMileage { get; set; }
    }

    /// <summary>
    /// Container for details serialisable for the HMRC 'FreeFuelData' element in a FPS submission 'CarData' element.
    /// </summary>
    public class FPSCarFreeFuelData
    {
        public DateTime Provided { get; set; }
        public double CashEquivalent { get; set; }
        public DateTime Withdrawn { get; set; }
    }

    

    #region Non-submitted data
    /// <summary>
    /// Values computed but not submitted in the message.
    /// </summary>
    public class NonSubmittedData
    {
        public double Class1ANICLiability { get; set; }
    }
    #endregion

    /// <summary>
    /// Container for details serialisable for the HMRC 'FinalSubmission' element.
    /// </summary>
    public class RTIFinalSubmission
    {
        public bool FinalSubmissionForYear { get; set; }
        public bool FinalSubmissionSchemeCeased { get; set; }

        public string ECON { get; set; }

        public DateTime DateSchemeCeased { get; set; }

        public bool ResponsesIncluded { get; set; }
    }

    /// <summary>
    /// Container for details serialisable for the HMRC 'APayrollBureau' element in FPS and 'AnEmployer' in the EPS submissions' 'Declarations' element.
    /// This element includes the optional 'DeclarationForEmployer' element in the message header.
    /// </summary>
    public class RTIDeclarations
    {
        public bool FreeOfTaxPaymentsMadeToEmployee { get; set; }
        public bool ExpensesVouchersOrBenefitsFromOthers { get; set; }
        public bool PersonEmployedOutsideUKWorkedFor30DaysOrMore { get; set; }
        public bool PayToSomeoneElse { get; set; }
        public bool P11DFormsDue { get; set; }

        public bool ServiceCompany { get; set; }
    }
}
