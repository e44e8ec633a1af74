/*
 * Builds the 2021 earlier-year-update payment block, adding PostgradLoanRecovered alongside the
 * DRincome figure. Build rounds each amount, sets its presence flag, and calls the helpers that
 * fill the tax code, trivial commutation payments and flexible drawdown. The tax code step strips
 * an S or C prefix from employment.TaxCode in place and keeps whichever regime matched. Because of
 * this, Build changes the caller's employment object, and a second call on the same object tests
 * the already stripped code again.
 */
using System.Collections.Generic;
using EYU;

namespace ESubs.Model
{
// 2021 differences:
//  - Postgrad loans
    public class EYUEmploymentPaymentBuilder_2021 : IEYUEmploymentPaymentBuilder
    {
        public EarlierYearUpdateEmployeeEmploymentPayment Build(
                ESubs.Model.Interfaces.EYUEmploymentData employment,
                EarlierYearUpdateEmployeeEmployeeDetailsGender gender)
        {
            var taxablePay = MonetaryCalculator.ToNearestPenny(employment.TaxablePay);

            var taxedViaPayroll = MonetaryCalculator.ToNearestPenny(employment.BenefitsTaxedViaPayroll);

            var employeePaid = MonetaryCalculator.ToNearestPenny(employment.EmployeePensionContributionsPaid);

            var employeeNotPaid = MonetaryCalculator.ToNearestPenny(employment.EmployeePensionContributionsNotPaid);

            // Student loan is rounded to whole pounds, unlike the other amounts.
            var studentLoanRecovered = MonetaryCalculator.ToNearestWholePound(employment.StudentLoanRecovered);
            
            var tax = MonetaryCalculator.ToNearestPenny(employment.Tax);

            var smp = MonetaryCalculator.ToNearestPenny(employment.SMP);

            var spp = MonetaryCalculator.ToNearestPenny(employment.SPP);

            var shpp = MonetaryCalculator.ToNearestPenny(employment.ShPP);

            var sap = MonetaryCalculator.ToNearestPenny(employment.SAP);

            var drIncome = MonetaryCalculator.ToNearestPenny(employment.DRincome);

            // The postgraduate loan is rounded to the penny, whereas the student loan above uses
            // whole pounds.
            var postgrad = MonetaryCalculator.ToNearestPenny(employment.PostgradLoanRecovered);

            // DRincome is specified only when it is strictly above 0.01, and every other flag,
            // including the postgraduate loan, is specified when its rounded value is non-zero.
            return new EarlierYearUpdateEmployeeEmploymentPayment()
            {
                TaxCode = BuildTaxCode(employment),
                TaxablePay = taxablePay,
                TaxablePaySpecified = taxablePay!=decimal.Zero,
                BenefitsTaxedViaPayroll = taxedViaPayroll,
                BenefitsTaxedViaPayrollSpecified = taxedViaPayroll != decimal.Zero,
                EmpeePenContribnsPaid = employeePaid,
                EmpeePenContribnsPaidSpecified = employeePaid != decimal.Zero,
                EmpeePenContribnsNotPaid = employeeNotPaid,
                EmpeePenContribnsNotPaidSpecified = employeeNotPaid != decimal.Zero,
                StudentLoanRecovered = studentLoanRecovered,
                StudentLoanRecoveredSpecified = studentLoanRecovered != decimal.Zero,
                Tax = tax,
                TaxSpecified = tax != decimal.Zero,
                SMP = smp,
                SMPSpecified = smp != decimal.Zero,
                SPP = spp,
                SPPSpecified = spp != decimal.Zero,
                SAP = sap,
                SAPSpecified = sap != decimal.Zero,
                ShPP = shpp,
                ShPPSpecified = shpp != decimal.Zero,
                TrivialCommutationPayment = BuildTrivialCommutationPayments(employment),
                FlexibleDrawdown = BuildFlexibleDrawdown(employment),
                DRincome = drIncome,
                DRincomeSpecified = drIncome > 0.01M,
                PostgradLoanRecovered = postgrad,
                PostgradLoanRecoveredSpecified = postgrad != decimal.Zero
            };
        }

        /// <summary>
        /// Writes both the NI-to-NT change and prefix stripping back to employment.TaxCode.
        /// Prefixes are tried in the order of TaxRegimes.Values and the loop stops at the first
        /// match, so only one leading character is ever removed. A null or empty code skips the
        /// loop entirely.
        /// </summary>
        private EarlierYearUpdateEmployeeEmploymentPaymentTaxCode BuildTaxCode(
            ESubs.Model.Interfaces.EYUEmploymentData employment)
        {

            if (employment.TaxCode == "NI")
            {   
                employment.TaxCode = "NT";
            }

            if (!string.IsNullOrEmpty(employment.TaxCode))
            {
                foreach (var taxRegime in TaxRegimes.Values)
                {
                    if (BuildRegime(taxRegime, employment))
                    {
                        break;
                    }
                }
            }

            return new EarlierYearUpdateEmployeeEmploymentPaymentTaxCode()
            {
                Value = employment.TaxCode,
                BasisNonCumulativeSpecified = employment.BasisNonCumulative,
                TaxRegime = string.IsNullOrEmpty(employment.TaxCodeRegime)
                    ? null
                    : employment.TaxCodeRegime
            };
        }

        /// <summary>
        /// Builds a regime into the given employment if it is present and
        /// returns True.
        /// </summary>
        /// <param name="regime">S or C</param>
        /// <param name="employment"></param>
        /// <returns></returns>
        private bool BuildRegime(string regime, ESubs.Model.Interfaces.EYUEmploymentData employment)
        {
            // A matched S or C is kept as the regime, so "C1250L" gives TaxCode "1250L" and
            // TaxRegime "C". When no prefix matches, any TaxCodeRegime already set on the input is
            // left untouched.
            var retVal = false;
            if (employment.TaxCode.StartsWith(
                value: regime, 
                comparisonType: System.StringComparison.OrdinalIgnoreCase)
            )
            {
                employment.TaxCode = employment.TaxCode.Remove(0, 1);
                employment.TaxCodeRegime = regime;
                retVal = true;
            }
            
            return retVal;
        }

        /// <summary>
        /// Returns an empty array, never null, when there is no data, and keeps the input order.
        /// </summary>
        private EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPayment[] BuildTrivialCommutationPayments(
            ESubs.Model.Interfaces.EYUEmploymentData employment) {

            var result = new List<EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPayment>();
            
            if (employment.TrivialCommutationPaymentData != null) 
            {
                // The cap is the member count of the output type enum, and extra entries are
                // dropped without error. Each kept value is rounded to whole pounds.
                int maxPayments = System.Enum.GetValues(
                    typeof(EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType)).Length;

                foreach(var trivialCommutationPayment in employment.TrivialCommutationPaymentData) {
                    if (result.Count < maxPayments) {
                        result.Add(new EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPayment() {
                            type = GetTrivialCommutationType(trivialCommutationPayment.PaymentType),
                            Value = MonetaryCalculator.ToNearestWholePound(trivialCommutationPayment.Value)
                        });
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Minus75 maps to Item75 and Uncrystallised maps to Item100, and everything else maps to
        /// Item0.
        /// </summary>
        private EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType GetTrivialCommutationType(TrivialCommutationPaymentType trivialCommutationPaymentType) {
            switch (trivialCommutationPaymentType) {
                case TrivialCommutationPaymentType.Minus75:
                    return EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType.Item75;
                case TrivialCommutationPaymentType.Uncrystallised:
                    return EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType.Item100;
            }
            return EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType.Item0;
        }

        /// <summary>
        /// Returns null unless data exists and at least one flag is set. Only the true flags have
        /// their Y emitted, while both amounts are always specified, even when zero.
        /// </summary>
        private EarlierYearUpdateEmployeeEmploymentPaymentFlexibleDrawdown BuildFlexibleDrawdown(
            ESubs.Model.Interfaces.EYUEmploymentData employment) {

            if (employment.FlexibleDrawdownData != null) {
                var flexibleDrawdown = employment.FlexibleDrawdownData;
                // A drawdown block is produced for pension rights access, a death benefit or a
                // serious ill-health lump sum.
                if (flexibleDrawdown.FlexiblyAccessingPensionRights || flexibleDrawdown.PensionDeathBenefit
                    || flexibleDrawdown.SeriousIllHealthLumpSum) {

                    var taxablePayment = MonetaryCalculator.ToNearestPenny(flexibleDrawdown.TaxablePayment);

                    var nontaxablePayment = MonetaryCalculator.ToNearestPenny(flexibleDrawdown.NonTaxablePayment);

                    return new EarlierYearUpdateEmployeeEmploymentPaymentFlexibleDrawdown() {
                        FlexiblyAccessingPensionRights = EarlierYearUpdate_YesType.Y,
                        FlexiblyAccessingPensionRightsSpecified = flexibleDrawdown.FlexiblyAccessingPensionRights,
                        PensionDeathBenefit = EarlierYearUpdate_YesType.Y,
                        PensionDeathBenefitSpecified = flexibleDrawdown.PensionDeathBenefit,
                        SeriousIllHealthLumpSum = EarlierYearUpdate_YesType.Y,
                        SeriousIllHealthLumpSumSpecified = flexibleDrawdown.SeriousIllHealthLumpSum,
                        TaxablePayment = taxablePayment,
                        TaxablePaymentSpecified = true,
                        NontaxablePayment = nontaxablePayment,
                        NontaxablePaymentSpecified = true
                    };
                }
            }
            return null;
        }


    }

}
