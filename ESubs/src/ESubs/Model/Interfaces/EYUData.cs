/*
 * Shapes the data of an earlier year update. An EYUData holds employees, each employee holds
 * employments, and each employment holds year-to-date pay figures and NicData entries, one for
 * each table letter. The constructors create empty Employees, Employments and NICData lists, so
 * builders can add to them at once. Starter, OccupationalPension, TrivialCommutationPaymentData
 * and FlexibleDrawdownData start null. An EYUExclusionData records an employee left out, keyed by
 * employee reference and payroll ID.
 */
using System;
using System.Collections.Generic;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Earlier year update: the corrections for each employee of the earlier tax year.
    /// </summary>
    public class EYUData
    {
        public EYUData()
        {
            Employees = new List<EYUEmployeeData>();
        }

        public List<EYUEmployeeData> Employees { get; set; }
    }

    public class EYUEmployeeData : EmployeeData
    {
        public EYUEmployeeData()
        {
            Employments = new List<EYUEmploymentData>();
        }

        public string PassportNumber { get; set; }
        public string PartnerSurname { get; set; }
        public string PartnerForenames { get; set; }
        public string PartnerNINO { get; set; }
        /// <summary>
        /// These liabilities sit beside the per-employment PAYELiability and NICLiability; they are
        /// separate properties with nothing here that keeps them in step.
        /// </summary>
        public double PAYELiability { get; set; }
        public double NICLiability { get; set; }
        public List<EYUEmploymentData> Employments { get; set; }
    }

    /// <summary>
    /// The year-to-date figures of one employment; the monetary values become the corrections once
    /// the figures reported before are taken off.
    /// </summary>
    public class EYUEmploymentData : ITrivialCommutationData, IFlexibleDrawdownData
    {
        public EYUEmploymentData()
        {
            // Only NICData is created here. TrivialCommutationPaymentData stays null, so code that
            // reads the data through ITrivialCommutationData must check for null.
            NICData = new List<NicData>();
        }

        /// <summary>
        /// Null unless the employment has starter details.
        /// </summary>
        public EYUEmploymentStarterData Starter { get; set; }
        public string PayrollID { get; set; }
        public bool PaymentToANonIndividual { get; set; }
        /// <summary>
        /// DateTime is not nullable, so an unset leave date reads as DateTime.MinValue. StartDate
        /// and the nil-payment dates behave the same way.
        /// </summary>
        public DateTime LeaveDate { get; set; }
        public string TaxCode { get; set; }
        public bool BasisNonCumulative { get; set; }
        public string TaxCodeRegime { get; set; }
        public double TaxablePay { get; set; }
        public double BenefitsTaxedViaPayroll { get; set; }
        public double EmployeePensionContributionsPaid { get; set; }
        public double EmployeePensionContributionsNotPaid { get; set; }
        public double Tax { get; set; }
        public double StudentLoanRecovered { get; set; }
        public double PostgradLoanRecovered { get; set; }
        public double SSP { get; set; }
        public double SMP { get; set; }
        public double OSPP { get; set; }
        public double SAP { get; set; }
        public double ASPP { get; set; }
        public double SPP { get; set; }
        public double ShPP { get; set; }
        public double DRincome { get; set; }
        public double PAYELiability { get; set; }
        public double NICLiability { get; set; }
        public List<NicData> NICData { get; set; }
        /// <summary>
        /// These two properties satisfy ITrivialCommutationData and IFlexibleDrawdownData, so the
        /// same handling code serves both EYU and FPS employments.
        /// </summary>
        public List<FPSTrivialCommutationPaymentData> TrivialCommutationPaymentData { get; set; }
        public FPSFlexibleDrawdownData FlexibleDrawdownData { get; set; }
    }

    public class EYUEmploymentStarterData
    {
        public DateTime StartDate { get; set; }
        public P46ClassType2 StarterDeclaration { get; set; }
        public bool StudentLoanIndicator { get; set; }
        public bool PostgradLoanIndicator { get; set; }
        public bool Seconded { get; set; }
        public SecondedStatus1 SecondedStatus { get; set; }
        public bool EEACommCit { get; set; }
        public bool EPM6 { get; set; }
        public EYUPensionData OccupationalPension { get; set; }
    }

    public class EYUPensionData
    {
        public bool Bereaved { get; set; }
        public double Amount { get; set; }
    }

    public enum EYUExclusionReason
    {
        /// <summary>
        /// NoPayment is the only reason that can be given.
        /// </summary>
        NoPayment
    }

    /// <summary>
    /// An employee left out of an earlier year update, and why.
    /// </summary>
    public class EYUExclusionData
    {
        /// <summary>
        /// Reference and payroll ID together identify the employment, the same pair that
        /// ISummaryLogManager.GetFPSSummary takes.
        /// </summary>
        public int EmployeeReference { get; set; }
        public string PayrollID { get; set; }
        public EYUExclusionReason ExclusionReason { get; set; }
    }

    /// <summary>
    /// National insurance figures of one table letter.
    /// </summary>
    public class NicData
    {
        public RTINicTableLetter2 TableLetter { get; set; }
        public string SCON { get; set; }
        public double GrossEarningsForNICsYTD { get; set; }
        public double PaySubjectToNIC { get; set; }
        public double EarningsAtLEL { get; set; }
        public double EarningsLELToPT { get; set; }
        public double EarningsPTToUAP { get; set; }
        public double EarningsUAPToUEL { get; set; }
        public double EarningsPTToUEL { get; set; }
        public double TotalEmpNIC { get; set; }
        public double TotalEmpNICYTD { get; set; }
        public double EmpeeContribns { get; set; }
        public double EmpeeContribnsYTD { get; set; }
    }
}
