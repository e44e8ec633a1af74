/*
 * Builds the EPS recoverable-amounts-to-date element from the payment part of the EPS data. It
 * rounds each of the eleven amounts with ToNearestPenny. Each amount is emitted only when
 * IsNonNegative holds for its rounded value. If no amount passes, or there is no payment data, it
 * returns null so the caller can leave the element out.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSPaymentBuilder_2021 : IEPSPaymentBuilder
    {
        /// <summary>
        /// The return type is object rather than the EPS type, to satisfy IEPSPaymentBuilder.
        /// </summary>
        public object Build(EPSData epsData)
        {
            EPSPaymentData paymentData = epsData.PaymentData;

            if (paymentData != null)
            {
                // Every amount is rounded before any test, so the IsNonNegative checks below and
                // the values sent out both see the same rounded figure.
                short taxMonth = paymentData.TaxMonth;
                decimal cisDeductions = paymentData.CISDeductionsSuffered.ToNearestPenny();
                decimal sppAmt = paymentData.NICCompensationOnSPP.ToNearestPenny();
                decimal shppAmt = paymentData.NICCompensationOnShPP.ToNearestPenny();
                decimal sapAmt = paymentData.NICCompensationOnSAP.ToNearestPenny();
                decimal smpAmt = paymentData.NICCompensationOnSMP.ToNearestPenny();
                decimal spbpAmt = paymentData.NICCompensationOnSPBP.ToNearestPenny();

                decimal sppRec = paymentData.SPPRecovered.ToNearestPenny();
                decimal shppRec = paymentData.ShPPRecovered.ToNearestPenny();
                decimal sapRec = paymentData.SAPRecovered.ToNearestPenny();
                decimal smpRec = paymentData.SMPRecovered.ToNearestPenny();
                decimal spbpRec = paymentData.SPBPRecovered.ToNearestPenny();

                // Only months 1 to 12 are marked as specified. For example, 0 or 13 still sets
                // TaxMonth, but TaxMonthSpecified is false, so the month is not emitted.
                bool includeTaxMonth = (taxMonth > 0 && taxMonth <= 12);

                // If even one amount passes IsNonNegative, the whole element is built. Amounts
                // that fail are still assigned, but their Specified flag is false.
                bool itemsRequired = cisDeductions.IsNonNegative() || sppAmt.IsNonNegative() ||
                    shppAmt.IsNonNegative() || sapAmt.IsNonNegative() || smpAmt.IsNonNegative() ||
                    spbpAmt.IsNonNegative() || sppRec.IsNonNegative() || shppRec.IsNonNegative() ||
                    sapRec.IsNonNegative() || smpRec.IsNonNegative() || spbpRec.IsNonNegative();

                if (itemsRequired)
                {
                    return new EPS.EPSRecoverableAmountsYTD()
                    {
                        TaxMonth = taxMonth,
                        TaxMonthSpecified = includeTaxMonth,
                        CISDeductionsSuffered = cisDeductions,
                        CISDeductionsSufferedSpecified = cisDeductions.IsNonNegative(),
                        NICCompensationOnShPP = shppAmt,
                        NICCompensationOnShPPSpecified = shppAmt.IsNonNegative(),
                        NICCompensationOnSPBP = spbpAmt,
                        NICCompensationOnSPBPSpecified = spbpAmt.IsNonNegative(),
                        NICCompensationOnSPP = sppAmt,
                        NICCompensationOnSPPSpecified = sppAmt.IsNonNegative(),
                        NICCompensationOnSAP = sapAmt,
                        NICCompensationOnSAPSpecified = sapAmt.IsNonNegative(),
                        NICCompensationOnSMP = smpAmt,
                        NICCompensationOnSMPSpecified = smpAmt.IsNonNegative(),
                        SPPRecovered = sppRec,
                        SPPRecoveredSpecified = sppRec.IsNonNegative(),
                        ShPPRecovered = shppRec,
                        ShPPRecoveredSpecified = shppRec.IsNonNegative(),
                        SAPRecovered = sapRec,
                        SAPRecoveredSpecified = sapRec.IsNonNegative(),
                        SMPRecovered = smpRec,
                        SMPRecoveredSpecified = smpRec.IsNonNegative(),
                        SPBPRecovered = spbpRec,
                        SPBPRecoveredSpecified = spbpRec.IsNonNegative()
                    };
                }
            }

            // This is reached when PaymentData is null or when no amount passes the IsNonNegative
            // check.
            return null;
        }
    }
}
