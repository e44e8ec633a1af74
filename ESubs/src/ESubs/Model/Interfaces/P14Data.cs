/*
 * Year-end record for one employee. It extends EmployeeData with the current tax code, leave date,
 * pay frequency, and year-to-date statutory payments, pay, tax, student loan and tax credit
 * totals. The constructor starts both breakdown lists empty, so an employee can carry rows in
 * either shape without a null check. Nothing here ties the two lists together or derives the
 * totals from them.
 */
using System;
using System.Collections.Generic;

namespace ESubs.Model.Interfaces
{
    public class P14Data : EmployeeData
    {
        public P14Data()
        {
            NICatBreakdownData = new List<NICatBreakdown>();
            NICatBreakdown2Data = new List<NICatBreakdown2>();
        }

        public String CurrentTaxCode { get; set; }
        public Boolean IsCurrentTaxCodeW1M1 { get; set; }
        public DateTime LeaveDate { get; set; }
        public double SSPPaidTD { get; set; }
        public double SMPPaidTD { get; set; }
        public double SPPPaidTD { get; set; }
        public double OSPPPaidTD { get; set; }
        public double ASPPPaidTD { get; set; }
        public double SAPPaidTD { get; set; }
        public double PrevEmptTaxablePay { get; set; }
        public double PrevEmptTaxPaid { get; set; }
        public double TotalTaxablePayTD { get; set; }
        public double TotalTaxPaidTD { get; set; }
        public double EeStudentLoanDeducted { get; set; }
        public double EeTaxCreditsReceived { get; set; }
        public PayFrequencyType PayFrequency { get; set; }
        public DateTime P14EndOfTaxYear { get; set; }
        public List<NICatBreakdown> NICatBreakdownData { get; set; }
        public double WidowsOrphansCont { get; set; }
        public List<NICatBreakdown2> NICatBreakdown2Data { get; set; }
    }
}
