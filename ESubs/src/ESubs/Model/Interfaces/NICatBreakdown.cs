/*
 * One row per table letter, holding earnings bands and contribution totals as doubles plus a SCON
 * string and a week-53 flag. P14Data keeps a list of these rows.
 */
using System;

namespace ESubs.Model.Interfaces
{
    public class NICatBreakdown
    {
        public String TableLetter { get; set; }
        public double EarningsAtLEL { get; set; }
        public double EarningsLELToET { get; set; }
        public double EarningsETToUEL { get; set; }
        public double TotalContribution { get; set; }
        public double EmployeeContribution { get; set; }
        public String SCON { get; set; }
        public Boolean Week53PaymentMade { get; set; }
    }
}
