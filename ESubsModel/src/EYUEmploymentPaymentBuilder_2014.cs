/*
 * Turns one employment's earlier-year-update figures into the EYU payment element. Build rounds
 * each amount through MonetaryCalculator, student loan to whole pounds and the rest to pennies,
 * and gets the tax code element from BuildTaxCode. The gender argument is not read.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmploymentPaymentBuilder_2014 : IEYUEmploymentPaymentBuilder
    {
        public EYU.EarlierYearUpdateEmployeeEmploymentPayment Build(EYUEmploymentData employment, EYU.EarlierYearUpdateEmployeeEmployeeDetailsGender gender)
        {
            var taxablePay = MonetaryCalculator.ToNearestPenny(employment.TaxablePay);
            // Student loan is the only amount rounded to whole pounds; the others keep pence.
            var loanRecovered = MonetaryCalculator.ToNearestWholePound(employment.StudentLoanRecovered);
            var tax = MonetaryCalculator.ToNearestPenny(employment.Tax);

            var ssp = MonetaryCalculator.ToNearestPenny(employment.SSP);
            var smp = MonetaryCalculator.ToNearestPenny(employment.SMP);
            var ospp = MonetaryCalculator.ToNearestPenny(employment.OSPP);
            var sap = MonetaryCalculator.ToNearestPenny(employment.SAP);
            var aspp = MonetaryCalculator.ToNearestPenny(employment.ASPP);

            // Each Specified flag is true only when its rounded amount is non-zero, so an amount
            // that is zero, or rounds to zero, is marked as not given.
            var payment = new EYU.EarlierYearUpdateEmployeeEmploymentPayment
            {
                TaxCode = BuildTaxCode(employment),
                TaxablePay = taxablePay,
                TaxablePaySpecified = taxablePay != 0m,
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
                ASPPSpecified = aspp != 0m
            };
            return payment;
        }

        private EYU.EarlierYearUpdateEmployeeEmploymentPaymentTaxCode BuildTaxCode(EYUEmploymentData employment)
        {
            var taxCode = employment.TaxCode;
            // Exact, case-sensitive match: only "NI" is rewritten to "NT"; every other code, null
            // included, passes through unchanged.
            if (taxCode == "NI")
            {
                taxCode = "NT";
            }
            // BasisNonCumulativeSpecified takes the employment's flag directly and does not depend
            // on the code value.
            return new EYU.EarlierYearUpdateEmployeeEmploymentPaymentTaxCode
            {
                Value = taxCode,
                BasisNonCumulativeSpecified = employment.BasisNonCumulative
            };
        }

        private EYU.EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType GetTrivialCommutationType(TrivialCommutationPaymentType trivialCommutationPaymentType)
        {
            // Maps the model enum onto the schema enum by matching member names.
            switch (trivialCommutationPaymentType)
            {
                case TrivialCommutationPaymentType.Post_5th_April_2011_Taxable:
                    return EYU.EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType.Post_5th_April_2011_Taxable;
                case TrivialCommutationPaymentType.Post_5th_April_2011_NonTaxable:
                    return EYU.EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType.Post_5th_April_2011_NonTaxable;
                // Any value other than the two post-April-2011 members, including undefined enum
                // values, becomes Pre_6th_April_2011.
                default:
                    return EYU.EarlierYearUpdateEmployeeEmploymentPaymentTrivialCommutationPaymentType.Pre_6th_April_2011;
            }
        }
    }
}
