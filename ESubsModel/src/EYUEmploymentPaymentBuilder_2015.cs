/*
 * Turns one employment's figures into the payment element of an earlier-year update in the 2015
 * layout. Build passes each amount through MonetaryCalculator and pairs it with a Specified flag
 * that is true only for a non-zero result. It hands the tax code and the trivial commutation
 * entries to private helpers, and the trivial commutation helper maps each entry's type through
 * GetTrivialCommutationType. The amounts set here are taxable pay, benefits taxed via payroll,
 * employee pension contributions paid and not paid, student loan recovered, tax, and the SSP, SMP,
 * OSPP, SAP and ASPP statutory payments.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmploymentPaymentBuilder_2015 : IEYUEmploymentPaymentBuilder
    {
        public EYU.EarlierYearUpdateEmployeeEmploymentPayment Build(EYUEmploymentData employment, EYU.EarlierYearUpdateEmployeeEmployeeDetailsGender gender)
        {
            // Each Specified flag below tests the value returned here, not the raw input, so an
            // input that this call turns into zero is flagged as not specified, just like an exact
            // zero.
            var taxablePay = MonetaryCalculator.ToNearestPenny(employment.TaxablePay);
            var benefitsTaxedViaPayroll = MonetaryCalculator.ToNearestPenny(employment.BenefitsTaxedViaPayroll);
            var employeePensionContributionsPaid = MonetaryCalculator.ToNearestPenny(employment.EmployeePensionContributionsPaid);
            var employeePensionContributionsNotPaid = MonetaryCalculator.ToNearestPenny(employment.EmployeePensionContributionsNotPaid);
            // Student loan goes through ToNearestWholePound, unlike the penny-based amounts around
            // it.
            var loanRecovered = MonetaryCalculator.ToNearestWholePound(employment.StudentLoanRecovered);
            var tax = MonetaryCalculator.ToNearestPenny(employment.Tax);

            var ssp = MonetaryCalculator.ToNearestPenny(employment.SSP);
            var smp = MonetaryCalculator.ToNearestPenny(employment.SMP);
            var ospp = MonetaryCalculator.ToNearestPenny(employment.OSPP);
            var sap = MonetaryCalculator.ToNearestPenny(employment.SAP);
            var aspp = MonetaryCalculator.ToNearestPenny(employment.ASPP);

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

                SSP = ssp,
                SSPSpecified = ssp != 0m,
                SMP = smp,
                SMPSpecified = smp != 0m,
                OSPP = ospp,
                OSPPSpecified = ospp != 0m,
                SAP = sap,
                SAPSpecified = sap != 0m,
                ASPP = aspp,
                ASPPSpecified = aspp != 0m,

                TrivialCommutationPayment = BuildTrivialCommutationPayments(employment)
            };
            return payment;
        }

        /// <summary>
        /// Only the exact, case-sensitive string "NI" is rewritten to "NT"; any other code,
        /// including null or "ni", passes through unchanged. The employment's non-cumulative basis
        /// sets only BasisNonCumulativeSpecified; the BasisNonCumulative value itself is not
        /// assigned here.
        /// </summary>
        private EYU.EarlierYearUpdateEmployeeEmploymentPaymentTaxCode BuildTaxCode(EYUEmploymentData employment)
        {
            var taxCode = employment.TaxCode;
            if (taxCode == "NI")
            {
                taxCode = "NT";
            }
            return new EYU.EarlierYearUpdateEmployeeEmploymentPaymentTaxCode
            {
                Value = taxCode,
                BasisNonCumulativeSpecified = employment.BasisNonCumulative
            };
        }

        /// <summary>
        /// A null data list gives an empty array, not null. Entries are kept in input order up to
        /// the number of values in the output type enum. With three enum values and five entries,
        /// the first three are kept, and the loop still visits the last two but adds nothing.
        /// Entries that share a type are not merged.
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
        /// Any input other than the two post-April-2011 values, including Pre_6th_April_2011 and
        /// any unnamed value, falls to the default and becomes Pre_6th_April_2011.
        /// </summary>
        private EYU.EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType GetTrivialCommutationType(TrivialCommutationPaymentType trivialCommutationPaymentType)
        {
            switch (trivialCommutationPaymentType)
            {
                case TrivialCommutationPaymentType.Post_5th_April_2011_Taxable:
                    return EYU.EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType.Post_5th_April_2011_Taxable;
                case TrivialCommutationPaymentType.Post_5th_April_2011_NonTaxable:
                    return EYU.EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType.Post_5th_April_2011_NonTaxable;
                default:
                    return EYU.EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType.Pre_6th_April_2011;
            }
        }
    }
}
