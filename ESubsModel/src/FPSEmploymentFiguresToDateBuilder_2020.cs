/*
 * Converts one employment's to-date figures into the full payment submission figures-to-date
 * element, and adds postgraduate loans to the fields handled by the 2017 builder. Taxable pay and
 * total tax are rounded to the penny and always set. Student loans, postgraduate loans, the two
 * pension contribution totals and payroll benefits each get a Specified flag that decides whether
 * the value is emitted. The flag rests on IsNonNegative, and the pension totals also need their
 * IsIncluded switch.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class FPSEmploymentFiguresToDateBuilder_2020 : IFPSEmploymentFiguresToDateBuilder
    {
        #region IFPSEmploymentFiguresToDateBuilder

        public FPS.FullPaymentSubmissionEmployeeEmploymentFiguresToDate Build(FPSEmploymentData employment)
        {
            // The emitted student loan value is rounded to whole pounds, but its Specified flag is
            // tested on the penny-rounded amount.
            decimal studentLoansTD = MonetaryCalculator.ToNearestWholePound(employment.StudentLoansTD);
            bool studentLoansTDSpecified = MonetaryCalculator.IsNonNegative(MonetaryCalculator.ToNearestPenny(employment.StudentLoansTD));

            // Postgraduate loans follow the student loan pattern: the value is rounded to whole
            // pounds, and the flag is tested on the penny-rounded amount.
            decimal postgradLoansTD = MonetaryCalculator.ToNearestWholePound(employment.PostgradLoansTD);
            bool postGradLoansTDSpecified = MonetaryCalculator.IsNonNegative(MonetaryCalculator.ToNearestPenny(employment.PostgradLoansTD));

            decimal empeePenContribnsPaidYTD = MonetaryCalculator.ToNearestPenny(employment.EmployeePensionContributionsPaidYTD);
            bool empeePenContribnsPaidYTDSpecified = employment.EmployeePensionContributionsPaidYTDIsIncluded;
            // The flag starts from the IsIncluded switch, and the sign test applies only when the
            // switch is on. An excluded total therefore stays unspecified whatever its amount.
            if (empeePenContribnsPaidYTDSpecified)
                empeePenContribnsPaidYTDSpecified = MonetaryCalculator.IsNonNegative(empeePenContribnsPaidYTD);

            decimal empeePenContribnsNotPaidYTD = MonetaryCalculator.ToNearestPenny(employment.EmployeePensionContributionsNotPaidYTD);
            bool empeePenContribnsNotPaidYTDSpecified = employment.EmployeePensionContributionsNotPaidYTDIsIncluded;
            // Same rule as the paid total: the IsIncluded switch first, then the sign test on the
            // penny-rounded value.
            if (empeePenContribnsNotPaidYTDSpecified)
                empeePenContribnsNotPaidYTDSpecified = MonetaryCalculator.IsNonNegative(empeePenContribnsNotPaidYTD);

            decimal benefitsTaxedViaPayrollYTD = MonetaryCalculator.ToNearestPenny(employment.BenefitsTaxedViaPayrollYTD);
            // Benefits have no IsIncluded switch, so their flag rests on IsNonNegative alone.
            bool benefitsTaxedViaPayrollYTDSpecified = MonetaryCalculator.IsNonNegative(benefitsTaxedViaPayrollYTD);

            return new FPS.FullPaymentSubmissionEmployeeEmploymentFiguresToDate
            {
                TaxablePay = MonetaryCalculator.ToNearestPenny(employment.TotalTaxablePayTD),
                TotalTax = MonetaryCalculator.ToNearestPenny(employment.TotalTaxPaidTD),
                StudentLoansTDSpecified = studentLoansTDSpecified,
                StudentLoansTD = studentLoansTD,
                PostgradLoansTDSpecified = postGradLoansTDSpecified,
                PostgradLoansTD = postgradLoansTD,
                EmpeePenContribnsPaidYTDSpecified = empeePenContribnsPaidYTDSpecified,
                EmpeePenContribnsPaidYTD = empeePenContribnsPaidYTD,
                EmpeePenContribnsNotPaidYTDSpecified = empeePenContribnsNotPaidYTDSpecified,
                EmpeePenContribnsNotPaidYTD = empeePenContribnsNotPaidYTD,
                BenefitsTaxedViaPayrollYTDSpecified = benefitsTaxedViaPayrollYTDSpecified,
                BenefitsTaxedViaPayrollYTD = benefitsTaxedViaPayrollYTD
            };
        }

        #endregion IFPSEmploymentFiguresToDateBuilder
    }
}
