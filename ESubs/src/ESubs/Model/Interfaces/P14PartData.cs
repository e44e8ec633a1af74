/*
 * Totals of contributions, tax, statutory payments and student loan deductions, tagged with a
 * UniqueID. P35P14Data carries one of these beside its P14 list, and nothing here sums P14Data
 * into it.
 */
using System;

namespace ESubs.Model.Interfaces
{
    public class P14PartData
    {
        public String UniqueID {get;	set;}
	    public double TotalContributions {get;	set;}
        public double TotalTax { get; set; }
        public double TotalSSP { get; set; }
        public double TotalSMP { get; set; }
        public double TotalSPP { get; set; }
        public double TotalOSPP { get; set; }
        public double TotalASPP { get; set; }
        public double TotalSAP { get; set; }
        public double TotalStudentLoanDeductions { get; set; }
    }
}
