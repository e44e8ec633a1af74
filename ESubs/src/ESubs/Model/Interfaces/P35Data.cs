/*
 * Employer year-end return data: yes/no answers, two DeclarationType answers, and recovered and
 * compensation amounts for each statutory payment. It also holds the NIC, tax, student loan, tax
 * credit, CIS and payment totals, the end-of-year and cessation dates, and a part count. This is
 * data only: every amount is a double and nothing cross-checks or totals them.
 */
using System;

namespace ESubs.Model.Interfaces
{
    public class P35Data
    {
        public bool CompletedEndOfYearSummary { get; set; }
        public bool FreeOfTaxPayments { get; set; }
        public bool ExpensesOrBenefits { get; set; }
        public bool EmployeeOutOfUK { get; set; }
        /// <summary>
        /// The three ...IsIncluded flags sit next to their matching questions, but the class
        /// doesn't link them, so any combination can be set.
        /// </summary>
        public bool EmployeeOutOfUKIsIncluded { get; set; }
        public bool EmployeesPayToThirdParty { get; set; }
        public bool EmployeesPayToThirdPartyIsIncluded { get; set; }
        public bool ServicePayments { get; set; }
        public bool ServicePaymentsIsIncluded { get; set; }
        public bool P14Declaration { get; set; }
        public DeclarationType P38ADeclaration { get; set; }
        public DeclarationType P11DDeclaration { get; set; }
        public double P35TotalNIC { get; set; }
        public double P35TotalStatutoryFunding { get; set; }
        public double P35TotalSSPRecovd { get; set; }
        public double P35TotalSMPRecovd { get; set; } 
        public double P35TotalSMPCompensation { get; set; }
        public double P35TotalSPPRecovd { get; set; }
        public double P35TotalSPPCompensation { get; set; }
        public double P35TotalSAPRecovd { get; set; }
        public double P35TotalSAPCompensation { get; set; }
        public double P35TotalOSPPRecovd { get; set; }
        public double P35TotalOSPPCompensation { get; set; }
        public double P35TotalASPPRecovd { get; set; }
        public double P35TotalASPPCompensation { get; set; }
        public double P35NICHoliday { get; set; }
        public double P35TotalP14Tax { get; set; }
        public double P35TaxFundingRecd { get; set; }
        public double P35SubcontractorTax { get; set; }
        public double P35TotalStudentLoans { get; set; }
        public double P35TaxCreditsPaid { get; set; }
        public double P35TaxCreditFundingRecd { get; set; }
        public double P35PmtsAlreadyMade { get; set; }
        public double P35CISDeductions { get; set; }
        public String ECON { get; set; }
        public double P35IncentivePmtRecd { get; set; }
        public DateTime P35EndOfTaxYear { get; set; }
        /// <summary>
        /// This is a plain flag; this class computes nothing from it.
        /// </summary>
        public Boolean BuildP35Values { get; set; }
        /// <summary>
        /// DateTime.MinValue when unset. The message body keeps its own CessationDate as a string,
        /// so a caller has to format this value before it goes there.
        /// </summary>
        public DateTime CessationDate { get; set; }
        /// <summary>
        /// Defaults to 0 when never set.
        /// </summary>
        public int NumberOfParts { get; set; }
    }
}
