/*
 * Repeats every NICatBreakdown field and adds two earnings bands, ET-to-UAP and UAP-to-UEL. It is
 * a separate class rather than a subclass, so the two types can't be swapped, and P14Data holds a
 * separate list of each.
 */
using System;

namespace ESubs.Model.Interfaces
{
    public class NICatBreakdown2
    {
        public String TableLetter { get; set; }
        public double EarningsAtLEL { get; set; }
        public double EarningsLELToET { get; set; }
        public double EarningsETToUEL { get; set; }
        public double TotalContribution { get; set; }
        public double EmployeeContribution { get; set; }
        public String SCON { get; set; }
        public Boolean Week53PaymentMade { get; set; }

        public double EarningsETToUAP { get; set; }
        public double EarningsUAPToUEL { get; set; }
    }
}
