/*
 * Turns one employment's figures into the 2019 earlier-year-update payment block. Build rounds
 * each amount, sets a presence flag for it, and fills in the tax code, trivial commutation
 * payments and flexible drawdown through the private helpers. Most amounts are rounded to the
 * penny, but student loan and each trivial commutation value are rounded to whole pounds.
 * BuildTaxCode writes TaxCodeRegime back into the employment it is given, so building also changes
 * the caller's input object.
 */
using System.Collections.Generic;
using EYU;

namespace ESubs.Model
{
    public class EYUEmploymentPaymentBuilder_2019 : IEYUEmploymentPaymentBuilder
    {
        public EarlierYearUpdateEmployeeEmploymentPayment Build(
                ESubs.Model.Interfaces.EYUEmploymentData employment,
                EarlierYearUpdateEmployeeEmployeeDetailsGender gender)
        {
            var taxablePay = MonetaryCalculator.ToNearestPenny(employment.TaxablePay);

            var taxedViaPayroll = MonetaryCalculator.ToNearestPenny(employment.BenefitsTaxedViaPayroll);

            var employeePaid = MonetaryCalculator.ToNearestPenny(employment.EmployeePensionContributionsPaid);

            var employeeNotPaid = MonetaryCalculator.ToNearestPenny(employment.EmployeePensionContributionsNotPaid);

            // Student loan is rounded to whole pounds, unlike the penny rounding used for the
            // other amounts.
            var studentLoanRecovered = MonetaryCalculator.ToNearestWholePound(employment.StudentLoanRecovered);
            
            var tax = MonetaryCalculator.ToNearestPenny(employment.Tax);

            var smp = MonetaryCalculator.ToNearestPenny(employment.SMP);

            var spp = MonetaryCalculator.ToNearestPenny(employment.SPP);

            var shpp = MonetaryCalculator.ToNearestPenny(employment.ShPP);

            var sap = MonetaryCalculator.ToNearestPenny(employment.SAP);

            // Each Specified flag tests the rounded value rather than the raw input, so an amount
            // that rounds to zero is left unspecified, while a negative amount still counts as
            // specified.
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
                FlexibleDrawdown = BuildFlexibleDrawdown(employment)
            };
        }


        /// <summary>
        /// The exact, case-sensitive code "NI" becomes "NT", and a leading S or s is stripped with
        /// regime "S" recorded on the employment. For example, "S1250L" gives Value "1250L" and
        /// TaxRegime "S", while "1250L" keeps whatever TaxCodeRegime the input already had. The
        /// stripped code lives only in the local variable, so employment.TaxCode is left as it was
        /// but TaxCodeRegime is overwritten.
        /// </summary>
        private EarlierYearUpdateEmployeeEmploymentPaymentTaxCode BuildTaxCode(
            ESubs.Model.Interfaces.EYUEmploymentData employment)
        {
            string taxCode = employment.TaxCode;

            if (taxCode == "NI")
            {   
                taxCode = "NT";
            }

            // IsNullOrEmpty keeps StartsWith away from a null code, and a null or empty code is
            // passed through unchanged as the Value.
            if (!string.IsNullOrEmpty(taxCode) 
                && taxCode.StartsWith(
                    value: "S", 
                    comparisonType: System.StringComparison.OrdinalIgnoreCase)
            )
            {
                taxCode = taxCode.Remove(0, 1);
                employment.TaxCodeRegime = "S";
            }

            // An empty regime is sent as null so that no empty regime is emitted, and
            // BasisNonCumulativeSpecified copies the input flag as it is.
            return new EarlierYearUpdateEmployeeEmploymentPaymentTaxCode()
            {
                Value = taxCode,
                BasisNonCumulativeSpecified = employment.BasisNonCumulative,
                TaxRegime = string.IsNullOrEmpty(employment.TaxCodeRegime) 
                    ? null : 
                    employment.TaxCodeRegime
            };
        }

        /// <summary>
        /// Returns an empty array, never null, when there is no payment data. Input order is kept
        /// and each value is rounded to whole pounds.
        /// </summary>
        private EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPayment[] BuildTrivialCommutationPayments(
            ESubs.Model.Interfaces.EYUEmploymentData employment) {

            var result = new List<EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPayment>();
            
            if (employment.TrivialCommutationPaymentData != null) 
            {
                // The cap is the number of members in the output type enum, so with N members the
                // (N+1)th and later input entries are dropped without any error.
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
        /// Minus75 maps to Item75 and Uncrystallised maps to Item100, and every other input value
        /// falls through to Item0.
        /// </summary>
        private EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType GetTrivialCommutationType(
            TrivialCommutationPaymentType trivialCommutationPaymentType) {
            switch (trivialCommutationPaymentType) {
                case TrivialCommutationPaymentType.Minus75:
                    return EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType.Item75;
                case TrivialCommutationPaymentType.Uncrystallised:
                    return EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType.Item100;
            }
            return EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType.Item0;
        }

        /// <summary>
        /// Returns null when there is no drawdown data or when none of the three flags is set.
        /// Otherwise all three fields hold Y, but each one's Specified flag carries its input flag,
        /// so only the true flags are emitted. Both amounts are marked specified in every case,
        /// even when they round to zero.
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
