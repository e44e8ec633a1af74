/*
 * Leaver details extending EmployeeData: pay frequency, leave date, last update period, to-date
 * and this-employment pay and tax totals, and deceased and student-loan flags.
 */
using System;

namespace ESubs.Model.Interfaces
{
    public class P45LeaverData : EmployeeData
    {
        public bool TaxCodeW1M1 { get; set; }
        public PayFrequencyType PayFrequency { get; set; }
        public DateTime LeaveDate { get; set; }
        public int LastUpdatePeriod { get; set; }
        public double TotalPayTD { get; set; }
        public double TotalTaxTD { get; set; }
        public double TotalPayThisEmployment { get; set; }
        public double TotalTaxThisEmployment { get; set; }
        public bool IsEmployeeDeceased { get; set; }
        public bool StudentLoanIndicator { get; set; }
    }
}
