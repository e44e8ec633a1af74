/*
 * Works out the combined amounts of a P35 summary from a P35Data and the submission tax year.
 * Build chains the sums in unrounded doubles: tax and NIC, plus student loan, minus net statutory
 * recoveries, plus subcontractor tax, minus payments made, the incentive payment and CIS
 * deductions. It then wraps each intermediate in its own output object passed through
 * MonetaryCalculator.ToNearestPenny. Several objects are null for tax years where they do not
 * apply, while most of the arithmetic runs the same way every year. Build stores the year that the
 * year-dependent helpers read.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class P35CombinedAmountsBuilder : IP35CombinedAmountsBuilder
    {
        /// <summary>
        /// Holds the unrounded final figure from the most recent Build, unlike the
        /// TotalAfterCISdeductions field, which goes through ToNearestPenny.
        /// </summary>
        public double TotalAmountPayable
        {
            get;
            private set;
        }

        private int SubmissionTaxYear { get; set; }

        public P35P14.P35SummaryCombinedAmounts Build(P35Data p35Data, int submissionTaxYear)
        {
            // Must be set before the helpers run, because the year-dependent ones read it instead
            // of taking the year as a parameter.
            SubmissionTaxYear = submissionTaxYear;
            // Worked example: NIC 1000, tax 2000 and funding 0 give 3000, and a student loan of
            // 150 makes 3150. Statutory recoveries of 200 leave 2950, and subcontractor tax of 50
            // brings it to 3000. With 2500 paid, no incentive and CIS deductions of 100, the final
            // figure is 3000 − 2500 − 0 − 100 = 400.
            var totalTaxAndNIC = p35Data.P35TotalNIC + p35Data.P35TotalP14Tax + p35Data.P35TaxFundingRecd;
            var studentLoan = p35Data.P35TotalStudentLoans;
            var totalTaxNICAndSL = totalTaxAndNIC + studentLoan;

            var statPaymentsRecovered = CalculateNetStatutoryPaymentsRecovered(p35Data);

            var combinedLessStatutoryRecovered = totalTaxNICAndSL - statPaymentsRecovered;

            var subcontractorTax = p35Data.P35SubcontractorTax;

            // Subcontractor tax is added in every year, even though its own output field is null
            // before 2007.
            var totalPayable = combinedLessStatutoryRecovered + subcontractorTax;

            var totalPaid = p35Data.P35PmtsAlreadyMade;

            // The incentive is zero before 2006, so subtracting it below changes nothing for those
            // years.
            var incentivePayment = GetIncentivePayment(p35Data);

            var totalRemainingToPay = totalPayable - totalPaid - incentivePayment;

            var cisDeductions = p35Data.P35CISDeductions;

            var totalRemainingToPayAfterCISDeductions = totalRemainingToPay - cisDeductions;

            TotalAmountPayable = totalRemainingToPayAfterCISDeductions;

            // Each field is rounded separately from the unrounded intermediates, so the rounded
            // parts need not add up exactly to the rounded totals.
            return new P35P14.P35SummaryCombinedAmounts
                {
                    TotalTaxAndNIC = BuildTotalTaxAndNIC(totalTaxAndNIC),
                    StudentLoan = BuildStudentLoan(studentLoan),
                    TotalNICsTaxAndStudentLoan = BuildTotalNICsTaxAndStudentLoan(totalTaxNICAndSL),
                    NetStatutoryPaymentsRecovered = BuildNetStatutoryPaymentsRecovered(statPaymentsRecovered),
                    TaxCreditFunding = BuildTaxCreditFunding(p35Data),
                    TaxCredit = BuildTaxCredit(p35Data),
                    NetTaxCredits = BuildNetTaxCredits(p35Data),
                    NetDeductions = BuildNetDeductions(p35Data, statPaymentsRecovered),
                    CombinedLessStatutoryRecovered = BuildCombinedLessStatutoryRecovered(combinedLessStatutoryRecovered),
                    SubcontractorTax = BuildSubcontractorTax(subcontractorTax),
                    TotalPayable = BuildTotalPayable(totalPayable),
                    TotalPaid = BuildTotalPaid(totalPaid),
                    IncentivePayment = BuildIncentivePayment(incentivePayment),
                    TotalRemainingToPay = BuildTotalRemainingToPay(totalRemainingToPay),
                    CISdeductions = BuildCISDeductions(cisDeductions),
                    TotalAfterCISdeductions = BuildTotalAfterCISdeductions(totalRemainingToPayAfterCISDeductions)
                };
        }

        /// <summary>
        /// Adds the recovered and compensation amounts for each statutory payment type and
        /// subtracts statutory funding. If funding exceeds the recoveries, the result is negative
        /// and raises the amount payable in Build.
        /// </summary>
        private double CalculateNetStatutoryPaymentsRecovered(P35Data p35Data)
        {
            var statPaymentsRecovered = GetSummaryNICHoliday(p35Data) +
                                        p35Data.P35TotalSSPRecovd +
                                        p35Data.P35TotalSMPRecovd +
                                        p35Data.P35TotalSMPCompensation +
                                        p35Data.P35TotalSAPRecovd +
                                        p35Data.P35TotalSAPCompensation -
                                        p35Data.P35TotalStatutoryFunding;
            // Before 2012 the single SPP pair is added; from 2012 separate OSPP and ASPP pairs are
            // added instead, so no year counts both sets.
            if (SubmissionTaxYear < 2012)
            {
                statPaymentsRecovered += p35Data.P35TotalSPPCompensation +
                                         p35Data.P35TotalSPPRecovd;
            }
            else
            {
                statPaymentsRecovered +=
                    p35Data.P35TotalOSPPCompensation +
                    p35Data.P35TotalOSPPRecovd +
                    p35Data.P35TotalASPPCompensation +
                    p35Data.P35TotalASPPRecovd;
            }

            return statPaymentsRecovered;
        }

        private double GetSummaryNICHoliday(P35Data p35Data)
        {
            // The NIC holiday amount counts only for years before 2006; later years ignore
            // P35NICHoliday.
            if (SubmissionTaxYear < 2006)
            {
                return p35Data.P35NICHoliday;
            }

            return 0;
        }

        private P35P14.P35SummaryCombinedAmountsNetDeductions BuildNetDeductions(P35Data p35Data, double statPaymentsRecovered)
        {
            // Like the three tax-credit builders below, this field exists only for 2006 and
            // earlier, and later years get null. Net deductions add statutory recoveries to tax
            // credits paid less funding received, but this figure feeds no other amount.
            if (SubmissionTaxYear > 2006)
            {
                return null;
            }

            return
                new P35P14.P35SummaryCombinedAmountsNetDeductions
                    {
                        Value =
                            MonetaryCalculator.ToNearestPenny
                                (p35Data.P35TaxCreditsPaid - p35Data.P35TaxCreditFundingRecd + statPaymentsRecovered)
                    };
        }

        /// <summary>
        /// Tax credits paid less tax credit funding received; for example, 500 paid and 300 funded
        /// give 200.
        /// </summary>
        private P35P14.P35SummaryCombinedAmountsNetTaxCredits BuildNetTaxCredits(P35Data p35Data)
        {
            if (SubmissionTaxYear > 2006)
            {
                return null;
            }

            return
                new P35P14.P35SummaryCombinedAmountsNetTaxCredits
                    {
                        Value =
                            MonetaryCalculator.ToNearestPenny(p35Data.P35TaxCreditsPaid - p35Data.P35TaxCreditFundingRecd)
                    };
        }

        private P35P14.P35SummaryCombinedAmountsTaxCredit BuildTaxCredit(P35Data p35Data)
        {
            if (SubmissionTaxYear > 2006)
            {
                return null;
            }

            return
                new P35P14.P35SummaryCombinedAmountsTaxCredit
                    {
                        Value = MonetaryCalculator.ToNearestPenny(p35Data.P35TaxCreditsPaid)
                    };
        }

        private P35P14.P35SummaryCombinedAmountsTaxCreditFunding BuildTaxCreditFunding(P35Data p35Data)
        {
            if (SubmissionTaxYear > 2006)
            {
                return null;
            }

            return
                new P35P14.P35SummaryCombinedAmountsTaxCreditFunding
                    {
                        Value = MonetaryCalculator.ToNearestPenny(p35Data.P35TaxCreditFundingRecd)
                    };
        }

        /// <summary>
        /// This and the other static builders have no year check, so their fields are present in
        /// every tax year.
        /// </summary>
        private static P35P14.P35SummaryCombinedAmountsTotalAfterCISdeductions
            BuildTotalAfterCISdeductions(double totalRemainingToPayAfterCISDeductions)
        {
            return new P35P14.P35SummaryCombinedAmountsTotalAfterCISdeductions
            {
                Value = MonetaryCalculator.ToNearestPenny(totalRemainingToPayAfterCISDeductions)
            };
        }

        private static P35P14.P35SummaryCombinedAmountsCISdeductions BuildCISDeductions(double cisDeductions)
        {
            return new P35P14.P35SummaryCombinedAmountsCISdeductions
            {
                Value = MonetaryCalculator.ToNearestPenny(cisDeductions)
            };
        }

        private static P35P14.P35SummaryCombinedAmountsTotalRemainingToPay BuildTotalRemainingToPay(
            double totalRemainingToPay)
        {
            return new P35P14.P35SummaryCombinedAmountsTotalRemainingToPay
            {
                Value = MonetaryCalculator.ToNearestPenny(totalRemainingToPay)
            };
        }

        private P35P14.P35SummaryCombinedAmountsIncentivePayment BuildIncentivePayment(double incentivePayment)
        {
            // Null before 2006, matching GetIncentivePayment returning zero for those years.
            if (SubmissionTaxYear < 2006)
            {
                return null;
            }

            return new P35P14.P35SummaryCombinedAmountsIncentivePayment
            {
                Value = MonetaryCalculator.ToNearestPenny(incentivePayment)
            };
        }

        private double GetIncentivePayment(P35Data p35Data)
        {
            if (SubmissionTaxYear < 2006)
            {
                return 0;
            }

            // For 2006 and 2007 the incentive is rounded to a whole unit with Math.Round's default
            // to-even rule, so 12.5 becomes 12 and 13.5 becomes 14. From 2008 it is used
            // unchanged.
            return SubmissionTaxYear < 2008 ? System.Math.Round(p35Data.P35IncentivePmtRecd, 0) : p35Data.P35IncentivePmtRecd;
        }

        private static P35P14.P35SummaryCombinedAmountsTotalPaid BuildTotalPaid(double totalPaid)
        {
            return new P35P14.P35SummaryCombinedAmountsTotalPaid
            {
                Value = MonetaryCalculator.ToNearestPenny(totalPaid)
            };
        }

        private static P35P14.P35SummaryCombinedAmountsTotalPayable BuildTotalPayable(double totalPayable)
        {
            return new P35P14.P35SummaryCombinedAmountsTotalPayable
                {
                    Value = MonetaryCalculator.ToNearestPenny(totalPayable)
                };
        }

        private static P35P14.P35SummaryCombinedAmountsNetStatutoryPaymentsRecovered BuildNetStatutoryPaymentsRecovered(
            double statPaymentsRecovered)
        {
            return new P35P14.P35SummaryCombinedAmountsNetStatutoryPaymentsRecovered
                {
                    Value = MonetaryCalculator.ToNearestPenny(statPaymentsRecovered)
                };
        }

        private static P35P14.P35SummaryCombinedAmountsTotalNICsTaxAndStudentLoan BuildTotalNICsTaxAndStudentLoan(
            double totalTaxNICAndSL)
        {
            return new P35P14.P35SummaryCombinedAmountsTotalNICsTaxAndStudentLoan
                {
                    Value = MonetaryCalculator.ToNearestPenny(totalTaxNICAndSL)
                };
        }

        private P35P14.P35SummaryCombinedAmountsStudentLoan BuildStudentLoan(double studentLoan)
        {
            // After 2006 the reported student loan drops its fraction toward zero, so 150.75
            // becomes 150.00. Build's totals still use the untruncated 150.75.
            if (SubmissionTaxYear > 2006)
            {
                studentLoan = System.Math.Truncate(studentLoan);
            }

            return new P35P14.P35SummaryCombinedAmountsStudentLoan
                {
                    Value =
                        MonetaryCalculator.ToNearestPenny(
                            (studentLoan))
                };
        }

        private static P35P14.P35SummaryCombinedAmountsTotalTaxAndNIC BuildTotalTaxAndNIC(double totalTaxAndNIC)
        {
            return new P35P14.P35SummaryCombinedAmountsTotalTaxAndNIC
                {
                    Value = MonetaryCalculator.ToNearestPenny(totalTaxAndNIC)
                };
        }

        private P35P14.P35SummaryCombinedAmountsSubcontractorTax BuildSubcontractorTax(double subcontractorTax)
        {
            if (SubmissionTaxYear < 2007)
            {
                return null;
            }

            return new P35P14.P35SummaryCombinedAmountsSubcontractorTax
                {
                    Value = MonetaryCalculator.ToNearestPenny(subcontractorTax)
                };
        }

        private P35P14.P35SummaryCombinedAmountsCombinedLessStatutoryRecovered BuildCombinedLessStatutoryRecovered(double combinedLessStatutoryRecovered)
        {
            // This field and SubcontractorTax start in 2007, the first year the four tax-credit
            // fields are null. For 2006 and earlier the reverse holds.
            if (SubmissionTaxYear < 2007)
            {
                return null;
            }

            return
                new P35P14.P35SummaryCombinedAmountsCombinedLessStatutoryRecovered
                    {
                        Value = MonetaryCalculator.ToNearestPenny(combinedLessStatutoryRecovered)
                    };
        }
    }
}
