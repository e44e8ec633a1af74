/*
 * Builds the payment element of an earlier-year update for one employment in the 2018 layout. It
 * extends the 2017 shape with a tax regime split off the tax code and an optional flexible
 * drawdown block. Build sends each amount through MonetaryCalculator and sets its Specified flag
 * only for a non-zero result. Private helpers supply the tax code, the trivial commutation entries
 * and the drawdown block, which is left null when it does not apply. BuildTaxCode also writes
 * TaxCodeRegime back onto the employment passed in, so the caller's object is changed by Build.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmploymentPaymentBuilder_2018 : IEYUEmploymentPaymentBuilder
    {
        public EYU.EarlierYearUpdateEmployeeEmploymentPayment Build(EYUEmploymentData employment, EYU.EarlierYearUpdateEmployeeEmployeeDetailsGender gender)
        {
            // Specified flags below test these values after the MonetaryCalculator call, so an
            // input that becomes zero here is marked not specified.
            var taxablePay = MonetaryCalculator.ToNearestPenny(employment.TaxablePay);
            var benefitsTaxedViaPayroll = MonetaryCalculator.ToNearestPenny(employment.BenefitsTaxedViaPayroll);
            var employeePensionContributionsPaid = MonetaryCalculator.ToNearestPenny(employment.EmployeePensionContributionsPaid);
            var employeePensionContributionsNotPaid = MonetaryCalculator.ToNearestPenny(employment.EmployeePensionContributionsNotPaid);
            // Student loan uses ToNearestWholePound, unlike the penny-based amounts.
            var loanRecovered = MonetaryCalculator.ToNearestWholePound(employment.StudentLoanRecovered);
            var tax = MonetaryCalculator.ToNearestPenny(employment.Tax);

            var smp = MonetaryCalculator.ToNearestPenny(employment.SMP);
            var spp = MonetaryCalculator.ToNearestPenny(employment.SPP);
            var spip = MonetaryCalculator.ToNearestPenny(employment.ShPP);
            var sap = MonetaryCalculator.ToNearestPenny(employment.SAP);

            var payment = new EYU.EarlierYearUpdateEmployeeEmploymentPayment
            {
                TaxCode = BuildTaxCode(employment),
                TaxablePay = taxablePay,
                TaxablePaySpecified = taxablePay != 0m,
                BenefitsTaxedViaPayroll = benefitsTaxedViaPayroll,
                BenefitsTaxedViaPayrollSpecified = benefitsTaxedViaPayroll != 0m,
                EmpeePenContribnsPaid = employeePensionContributionsPaid,
                EmpeePenContribnsPaidSpecified = employeePensionContributionsPaid != 0m,
                EmpeePenContribnsNotPaid = employeePensionContributionsNotPaid,
                EmpeePenContribnsNotPaidSpecified = employeePensionContributionsNotPaid != 0m,
                StudentLoanRecovered = loanRecovered,
                StudentLoanRecoveredSpecified = loanRecovered != 0m,
                Tax = tax,
                TaxSpecified = tax != 0m,

                SMP = smp,
                SMPSpecified = smp != 0m,
                SPP = spp,
                SPPSpecified = spp != 0m,
                SAP = sap,
                SAPSpecified = sap != 0m,
                ShPP = spip,
                ShPPSpecified = spip != 0m,

                TrivialCommutationPayment = BuildTrivialCommutationPayments(employment),
                FlexibleDrawdown = BuildFlexibleDrawdown(employment)
            };
            return payment;
        }

        /// <summary>
        /// The "NI" rewrite runs first, so the "NT" it produces never starts with S and keeps an
        /// empty regime from this step.
        /// </summary>
        private EYU.EarlierYearUpdateEmployeeEmploymentPaymentTaxCode BuildTaxCode(EYUEmploymentData employment)
        {
            var taxCode = employment.TaxCode;
            if (taxCode == "NI")
            {
                taxCode = "NT";
            }

            // A code starting with S in either case loses that letter and sets the regime. For
            // example, "S1185L" or "s1185L" becomes "1185L" with regime "S". A null or empty code
            // is skipped.
            if (!string.IsNullOrEmpty(taxCode) && taxCode.StartsWith("S", StringComparison.OrdinalIgnoreCase))
            {
                taxCode = taxCode.Remove(0, 1);
                // This writes to the caller's employment object, not a copy. The stripped code
                // stays in the local only, so a second call on the same employment strips the
                // prefix again and gets the same result.
                employment.TaxCodeRegime = "S";
            }

            // An empty or null TaxCodeRegime becomes a null TaxRegime, so a code without the S
            // prefix carries no regime unless the employment already set one.
            return new EYU.EarlierYearUpdateEmployeeEmploymentPaymentTaxCode
            {
                Value = taxCode,
                BasisNonCumulativeSpecified = employment.BasisNonCumulative,
                TaxRegime = string.IsNullOrEmpty(employment.TaxCodeRegime) ? null : employment.TaxCodeRegime
            };
        }

        /// <summary>
        /// A null data list yields an empty array. Entries are taken in order until the list holds
        /// as many as the output type enum has values; with three values and five entries, only the
        /// first three are kept. Duplicate types are not merged.
        /// </summary>
        private EYU.EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPayment[] BuildTrivialCommutationPayments(EYUEmploymentData employment)
        {
            var trivialCommutationPayments = new List<EYU.EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPayment>();
            if (employment.TrivialCommutationPaymentData != null)
            {
                var trivialCommutationPaymentType = Enum.GetValues(typeof(EYU.EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType)).Length;
                foreach (var data in employment.TrivialCommutationPaymentData)
                {
                    if (trivialCommutationPayments.Count < trivialCommutationPaymentType)
                    {
                        var tcpPayment = new EYU.EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPayment
                        {
                            type = GetTrivialCommutationType(data.PaymentType),
                            Value = MonetaryCalculator.ToNearestWholePound(data.Value)
                        };
                        trivialCommutationPayments.Add(tcpPayment);
                    }
                }
            }
            return trivialCommutationPayments.ToArray();
        }

        /// <summary>
        /// Only NonTaxable and Prior2015Taxable are matched; every other input falls to the default
        /// and becomes Post2015Taxable.
        /// </summary>
        private EYU.EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType GetTrivialCommutationType(TrivialCommutationPaymentType trivialCommutationPaymentType)
        {
            switch (trivialCommutationPaymentType)
            {
                case TrivialCommutationPaymentType.NonTaxable:
                    return EYU.EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType.NonTaxable;
                case TrivialCommutationPaymentType.Prior2015Taxable:
                    return EYU.EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType.Prior2015Taxable;
                default:
                    return EYU.EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType.Post2015Taxable;
            }
        }

        /// <summary>
        /// Returns null when there is no drawdown data or when neither flag is true, so the block
        /// is built only if at least one flag is set.
        /// </summary>
        private EYU.EarlierYearUpdateEmployeeEmploymentPaymentFlexibleDrawdown BuildFlexibleDrawdown(EYUEmploymentData employment)
        {
            if (employment.FlexibleDrawdownData != null)
            {
                var data = employment.FlexibleDrawdownData;
                if (data.FlexiblyAccessingPensionRights || data.PensionDeathBenefit)
                {
                    var taxable = MonetaryCalculator.ToNearestPenny(data.TaxablePayment);
                    var nonTaxable = MonetaryCalculator.ToNearestPenny(data.NonTaxablePayment);

                    // Both Yes values are always assigned; the Specified flags decide which of
                    // them counts. For example, FlexiblyAccessingPensionRights true and
                    // PensionDeathBenefit false marks only the first as specified.
                    var payment = new EYU.EarlierYearUpdateEmployeeEmploymentPaymentFlexibleDrawdown
                    {
                        FlexiblyAccessingPensionRights = EYU.EarlierYearUpdate_YesType.Yes,
                        FlexiblyAccessingPensionRightsSpecified = data.FlexiblyAccessingPensionRights,
                        PensionDeathBenefit = EYU.EarlierYearUpdate_YesType.Yes,
                        PensionDeathBenefitSpecified = data.PensionDeathBenefit,
                        TaxablePayment = taxable,
                        TaxablePaymentSpecified = true,
                        NontaxablePayment = nonTaxable,
                        NontaxablePaymentSpecified = true
                    };
                    return payment;
                }
            }

            return null;
        }
    }
}
