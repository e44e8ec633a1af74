/*
 * Holds what the log views show for a logged submission, with one ILogDetails class for each form.
 * FPS, EYU and EAS details hold lists of employee lines, while EPS details group their sections
 * into separate objects. Figures are held as text. Dates are text in the employee lines but
 * DateTime in the EPS nil-payment section.
 */
using System;
using System.Collections.Generic;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// An employee line of a logged FPS, as the log views show it.
    /// </summary>
    public interface IFPSEmployeeLogDetails
    {
        string Forenames { get; set; }
        string Surname { get; set; }
        string NINumber { get; set; }
        string StartDate { get; set; }
        string LeaveDate { get; set; }
        bool Irregular { get; set; }
        string BacsHash { get; set; }
        string LateReason { get; set; }
        string PAYELiability { get; set; }
        string NICLiability { get; set; }
    }

    /// <summary>
    /// Adds TaxPeriod and TotalLiability beyond the interface. FPSLogDetails.Employees is typed to
    /// the interface, so reading these two members needs a cast.
    /// </summary>
    public class FPSEmployeeLogDetails : IFPSEmployeeLogDetails
    {
        public string Forenames { get; set; }
        public string Surname { get; set; }
        public string NINumber { get; set; }
        public string StartDate { get; set; }
        public string LeaveDate { get; set; }
        public bool Irregular { get; set; }
        public string BacsHash { get; set; }
        public string LateReason { get; set; }
        public string PAYELiability { get; set; }
        public string NICLiability { get; set; }
        public string TaxPeriod { get; set; }
        public string TotalLiability { get; set; }
    }

    public class FPSLogDetails : ILogDetails
    {
        public FPSLogDetails()
        {
            // The list starts empty. SFPSLogDetails inherits this constructor, so its list starts
            // empty too.
            Employees = new List<IFPSEmployeeLogDetails>();
        }

        public List<IFPSEmployeeLogDetails> Employees { get; set; }
    }

    /// <summary>
    /// A logged FPS of a small employer sent with its adjustments.
    /// </summary>
    public class SFPSLogDetails : FPSLogDetails
    {
    }

    /// <summary>
    /// Has no interface, unlike the FPS line, and no BacsHash or LateReason.
    /// </summary>
    public class EYUEmployeeLogDetails
    {
        public string Forenames { get; set; }
        public string Surname { get; set; }
        public string NINumber { get; set; }
        public string StartDate { get; set; }
        public string LeaveDate { get; set; }
        public bool Irregular { get; set; }
        public string TaxPeriod { get; set; }
        public string PAYELiability { get; set; }
        public string NICLiability { get; set; }
        public string TotalLiability { get; set; }
    }

    public class EYULogDetails : ILogDetails
    {
        public EYULogDetails()
        {
            // The list starts empty, so a log with no employees shows an empty list rather than
            // null.
            Employees = new List<EYUEmployeeLogDetails>();
        }

        public List<EYUEmployeeLogDetails> Employees { get; set; }
    }

    public class EASEmployeeLogDetails
    {
        public string Forenames { get; set; }
        public string Surname { get; set; }
        public string NINumber { get; set; }
        public string WorksNumber { get; set; }
        public string StartDate { get; set; }
        public string LeaveDate { get; set; }
        public bool Irregular { get; set; }
    }

    public class EASLogDetails : ILogDetails
    {
        public EASLogDetails()
        {
            Employees = new List<EASEmployeeLogDetails>();
        }

        /// <summary>
        /// PartID and NumberOfParts are text, not numbers.
        /// </summary>
        public string PartID { get; set; }
        public string NumberOfParts { get; set; }
        public List<EASEmployeeLogDetails> Employees { get; set; }
    }

    /// <summary>
    /// There is no constructor, so each section stays null until it is set. Views must check each
    /// section before reading it.
    /// </summary>
    public class EPSLogDetails : ILogDetails
    {
        public string RelatedTaxYear { get; set; }
        public EPSNilPaymentsLogDetails NilPayments { get; set; }
        public EPSRecoverableAmountsYTDLogDetails RecoverableAmounts { get; set; }
        public EPSApprenticeshipLevyLogDetails ApprenticeshipLevy { get; set; }
        /// <summary>
        /// A class holding a single On flag, not a bare bool.
        /// </summary>
        public EPSEmploymentAllowanceIndicator EmploymentAllowance { get; set; }
        public EPSDeMinimisStateAidData StateAidData { get; set; }
        public EPSFinalSubmissionLogDetails FinalSubmission { get; set; }
        public EPSQuestionsAndDeclarationsLogDetails QuestionsAndDeclarations { get; set; }
    }

    public class EPSNilPaymentsLogDetails
    {
        /// <summary>
        /// The DateTime fields are not nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public bool NoPaymentForPeriod { get; set; }
        public DateTime NoPaymentDateFrom { get; set; }
        public DateTime NoPaymentDateTo { get; set; }
        public DateTime PeriodInactivityFrom { get; set; }
        public DateTime PeriodInactivityTo { get; set; }
    }

    /// <summary>
    /// Recovered amounts of a logged EPS, as text; the 2016 fields show only when Show2016Fields
    /// is set.
    /// </summary>
    public class EPSRecoverableAmountsYTDLogDetails
    {
        /// <summary>
        /// TaxMonth is an int here but a string in EPSApprenticeshipLevyLogDetails.
        /// </summary>
        public int TaxMonth { get; set; }
        public bool Show2016Fields { get; set; }
        public string SSPRecovered { get; set; }
        public string SMPRecovered { get; set; }
        public string OSPPRecovered { get; set; }
        public string SAPRecovered { get; set; }
        public string ASPPRecovered { get; set; }
        public string SPPRecovered { get; set; }
        public string ShPPRecovered { get; set; }
        public string SPBPRecovered { get; set; }
        public string NicCompensationSMP { get; set; }
        public string NicCompensationOSPP { get; set; }
        public string NicCompensationSAP { get; set; }
        public string NicCompensationASPP { get; set; }
        public string NicCompensationSPP { get; set; }
        public string NicCompensationShPP { get; set; }
        public string NicCompensationSPBP { get; set; }
        public string CISDeductionsSuffered { get; set; }
        public string NicsHoliday { get; set; }
        public string Advance { get; set; }
    }

    public class EPSApprenticeshipLevyLogDetails
    {
        public string TaxMonth { get; set; }
        public string YTD { get; set; }
        public string AnnualAllowance { get; set; }
    }

    public class EPSEmploymentAllowanceIndicator
    {
        public bool On { get; set; }
    }

    public class EPSFinalSubmissionLogDetails
    {
        public bool ForYear { get; set; }
        public bool BecauseSchemeCeased { get; set; }
        /// <summary>
        /// The cessation date is text, while the two flags are bools.
        /// </summary>
        public string DateSchemeCeased { get; set; }
    }

    public class EPSQuestionsAndDeclarationsLogDetails
    {
        /// <summary>
        /// Each answer is a plain bool, so an unanswered question reads the same as a no.
        /// </summary>
        public bool FreeOfTaxPmtsToEmployee { get; set; }
        public bool ExpensesVouchersOrBenefits { get; set; }
        public bool WorkedOutsideUK { get; set; }
        public bool PayToSomeoneElse { get; set; }
        public bool P11DFormsDue { get; set; }
        public bool ServiceCompany { get; set; }
    }
}
