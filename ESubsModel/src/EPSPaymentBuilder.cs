/*
 * Builds the payment part of an Employer Payment Summary for four schema versions, each behind
 * IEPSPaymentBuilder so the caller receives a version-specific object. Every builder rounds each
 * amount to the nearest penny with MonetaryCalculator and treats an amount as present only when
 * IsNonNegative accepts the rounded value. Those flags set the matching *Specified properties,
 * which XmlSerializer uses to decide whether to write each element, and they also decide whether
 * anything is returned at all. The 2014 to 2016 builders return an EPS.EPSRecoverableAmountsYTD or
 * null, and the 2016 and 2015 ones also carry a tax month. The 2013 builder returns an RTI
 * payment-for-period object, or the RTI yes marker when there is nothing to report.
 */
using System.Security;
using System.Xml.Serialization;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// Covers CIS deductions, NIC compensation and recovered amounts for SPP, ShPP, SAP and SMP,
    /// plus the tax month.
    /// </summary>
    public class EPSPaymentBuilder_2016 : IEPSPaymentBuilder
    {
        /// <summary>
        /// Returns null when PaymentData is null or when IsNonNegative accepts none of the nine
        /// rounded amounts; epsData itself must be non-null.
        /// </summary>
        public object Build(EPSData epsData)
        {
            EPSPaymentData data = epsData.PaymentData;

            if (data != null)
            {
                // taxMonth is copied as it is; only its Specified flag reflects the 1 to 12 range
                // check below.
                short taxMonth = data.TaxMonth;
                // Rounding happens before the presence test, so IsNonNegative judges the value
                // that will actually be sent.
                decimal cisDeductionsSuffered = MonetaryCalculator.ToNearestPenny(data.CISDeductionsSuffered);
                decimal NICCompensationOnSPP = MonetaryCalculator.ToNearestPenny(data.NICCompensationOnSPP);
                decimal NICCompensationOnShPP = MonetaryCalculator.ToNearestPenny(data.NICCompensationOnShPP);
                decimal NICCompensationOnSAP = MonetaryCalculator.ToNearestPenny(data.NICCompensationOnSAP);
                decimal NICCompensationOnSMP = MonetaryCalculator.ToNearestPenny(data.NICCompensationOnSMP);
                decimal SPPRecovered = MonetaryCalculator.ToNearestPenny(data.SPPRecovered);
                decimal ShPPRecovered = MonetaryCalculator.ToNearestPenny(data.ShPPRecovered);
                decimal SAPRecovered = MonetaryCalculator.ToNearestPenny(data.SAPRecovered);
                decimal SMPRecovered = MonetaryCalculator.ToNearestPenny(data.SMPRecovered);

                // Month 12 is written. Month 0 or 13 is kept in TaxMonth, but TaxMonthSpecified is
                // false, so the element is not written.
                var taxMonthSpecified = taxMonth > 0 && taxMonth <= 12;
                var CISDeductionsSpecified = MonetaryCalculator.IsNonNegative(cisDeductionsSuffered);
                var NICCompensationOnSPPSpecified = MonetaryCalculator.IsNonNegative(NICCompensationOnSPP);
                var NICCompensationOnShPPSpecified = MonetaryCalculator.IsNonNegative(NICCompensationOnShPP);
                var NICCompensationOnSAPSpecified = MonetaryCalculator.IsNonNegative(NICCompensationOnSAP);
                var NICCompensationOnSMPSpecified = MonetaryCalculator.IsNonNegative(NICCompensationOnSMP);
                var SPPRecoveredSpecified = MonetaryCalculator.IsNonNegative(SPPRecovered);
                var ShPPRecoveredSpecified = MonetaryCalculator.IsNonNegative(ShPPRecovered);
                var SAPRecoveredSpecified = MonetaryCalculator.IsNonNegative(SAPRecovered);
                var SMPRecoveredSpecified = MonetaryCalculator.IsNonNegative(SMPRecovered);

                // The tax month is not part of this test, so a valid month with no accepted amount
                // still returns null. For example, if only SMPRecovered passes IsNonNegative, an
                // object is built with SMPRecoveredSpecified true and the other eight amount flags
                // false.
                if (CISDeductionsSpecified || NICCompensationOnSPPSpecified || NICCompensationOnShPPSpecified ||
                        NICCompensationOnSAPSpecified || NICCompensationOnSMPSpecified || SPPRecoveredSpecified ||
                        ShPPRecoveredSpecified || SAPRecoveredSpecified || SMPRecoveredSpecified)
                {
                    // Each value is assigned even when its flag is false; the flag, not the value,
                    // controls whether the element appears.
                    return new EPS.EPSRecoverableAmountsYTD()
                    {
                        TaxMonth = taxMonth,
                        TaxMonthSpecified = taxMonthSpecified,
                        CISDeductionsSuffered = cisDeductionsSuffered,
                        CISDeductionsSufferedSpecified = CISDeductionsSpecified,
                        NICCompensationOnShPP = NICCompensationOnShPP,
                        NICCompensationOnShPPSpecified = NICCompensationOnShPPSpecified,
                        NICCompensationOnSPP = NICCompensationOnSPP,
                        NICCompensationOnSPPSpecified = NICCompensationOnSPPSpecified,
                        NICCompensationOnSAP = NICCompensationOnSAP,
                        NICCompensationOnSAPSpecified = NICCompensationOnSAPSpecified,
                        NICCompensationOnSMP = NICCompensationOnSMP,
                        NICCompensationOnSMPSpecified = NICCompensationOnSMPSpecified,
                        SPPRecovered = SPPRecovered,
                        SPPRecoveredSpecified = SPPRecoveredSpecified,
                        ShPPRecovered = ShPPRecovered,
                        ShPPRecoveredSpecified = ShPPRecoveredSpecified,
                        SAPRecovered = SAPRecovered,
                        SAPRecoveredSpecified = SAPRecoveredSpecified,
                        SMPRecovered = SMPRecovered,
                        SMPRecoveredSpecified = SMPRecoveredSpecified,
                    };
                }
            }

            return null;
        }
    }

    /// <summary>
    /// Covers CIS deductions, recovered OSPP, ASPP, SAP and SMP, NIC compensation on the statutory
    /// payments, and the tax month.
    /// </summary>
    public class EPSPaymentBuilder_2015 : IEPSPaymentBuilder
    {
        /// <summary>
        /// Returns null when PaymentData is null or when none of the nine flagged amounts passes
        /// IsNonNegative.
        /// </summary>
        public object Build(EPSData epsData)
        {
            EPSPaymentData data = epsData.PaymentData;

            if (data != null)
            {
                short taxMonth = data.TaxMonth;
                decimal cisDeductionsSuffered = MonetaryCalculator.ToNearestPenny(data.CISDeductionsSuffered);
                decimal NICCompensationOnASPP = MonetaryCalculator.ToNearestPenny(data.NICCompensationOnASPP);
                decimal NICCompensationOnShPP = MonetaryCalculator.ToNearestPenny(data.NICCompensationOnShPP);
                decimal NICCompensationOnOSPP = MonetaryCalculator.ToNearestPenny(data.NICCompensationOnOSPP);
                decimal NICCompensationOnSPP = MonetaryCalculator.ToNearestPenny(data.NICCompensationOnSPP);
                decimal NICCompensationOnSAP = MonetaryCalculator.ToNearestPenny(data.NICCompensationOnSAP);
                decimal NICCompensationOnSMP = MonetaryCalculator.ToNearestPenny(data.NICCompensationOnSMP);
                decimal OSPPRecovered = MonetaryCalculator.ToNearestPenny(data.OSPPRecovered);
                decimal ASPPRecovered = MonetaryCalculator.ToNearestPenny(data.ASPPRecovered);
                decimal SAPRecovered = MonetaryCalculator.ToNearestPenny(data.SAPRecovered);
                decimal SMPRecovered = MonetaryCalculator.ToNearestPenny(data.SMPRecovered);

                // This follows the same 1 to 12 rule as the 2016 builder.
                var taxMonthSpecified = taxMonth > 0 && taxMonth <= 12;
                var CISDeductionsSpecified = MonetaryCalculator.IsNonNegative(cisDeductionsSuffered);
                var NICCompensationOnASPPSpecified = MonetaryCalculator.IsNonNegative(NICCompensationOnASPP);
                var NICCompensationOnOSPPSpecified = MonetaryCalculator.IsNonNegative(NICCompensationOnOSPP);
                var NICCompensationOnSAPSpecified = MonetaryCalculator.IsNonNegative(NICCompensationOnSAP);
                var NICCompensationOnSMPSpecified = MonetaryCalculator.IsNonNegative(NICCompensationOnSMP);
                var OSPPRecoveredSpecified = MonetaryCalculator.IsNonNegative(OSPPRecovered);
                var ASPPRecoveredSpecified = MonetaryCalculator.IsNonNegative(ASPPRecovered);
                var SAPRecoveredSpecified = MonetaryCalculator.IsNonNegative(SAPRecovered);
                var SMPRecoveredSpecified = MonetaryCalculator.IsNonNegative(SMPRecovered);

                // As in 2016, only the flagged amounts count here, so a valid tax month alone does
                // not produce an object.
                if (CISDeductionsSpecified || NICCompensationOnOSPPSpecified || NICCompensationOnASPPSpecified ||
                        NICCompensationOnSAPSpecified || NICCompensationOnSMPSpecified || OSPPRecoveredSpecified ||
                        ASPPRecoveredSpecified || SAPRecoveredSpecified || SMPRecoveredSpecified)
                {
                    return new EPS.EPSRecoverableAmountsYTD()
                    {
                        TaxMonth = taxMonth,
                        TaxMonthSpecified = taxMonthSpecified,
                        ASPPRecovered = ASPPRecovered,
                        ASPPRecoveredSpecified = ASPPRecoveredSpecified,
                        CISDeductionsSuffered = cisDeductionsSuffered,
                        CISDeductionsSufferedSpecified = CISDeductionsSpecified,
                        NICCompensationOnASPP = NICCompensationOnASPP,
                        NICCompensationOnShPP = NICCompensationOnShPP,
                        NICCompensationOnASPPSpecified = NICCompensationOnASPPSpecified,
                        NICCompensationOnOSPP = NICCompensationOnOSPP,
                        NICCompensationOnSPP = NICCompensationOnSPP,
                        NICCompensationOnOSPPSpecified = NICCompensationOnOSPPSpecified,
                        NICCompensationOnSAP = NICCompensationOnSAP,
                        NICCompensationOnSAPSpecified = NICCompensationOnSAPSpecified,
                        NICCompensationOnSMP = NICCompensationOnSMP,
                        NICCompensationOnSMPSpecified = NICCompensationOnSMPSpecified,
                        OSPPRecovered = OSPPRecovered,
                        OSPPRecoveredSpecified = OSPPRecoveredSpecified,
                        SAPRecovered = SAPRecovered,
                        SAPRecoveredSpecified = SAPRecoveredSpecified,
                        SMPRecovered = SMPRecovered,
                        SMPRecoveredSpecified = SMPRecoveredSpecified,
                    };
                }
            }

            return null;
        }
    }

    /// <summary>
    /// This version has no tax month but adds NICsHoliday and SSPRecovered, giving eleven amounts
    /// that can trigger a result.
    /// </summary>
    public class EPSPaymentBuilder_2014 : IEPSPaymentBuilder
    {
        /// <summary>
        /// Returns null when PaymentData is null or when none of the eleven flagged amounts passes
        /// IsNonNegative.
        /// </summary>
        public object Build(EPSData epsData)
        {
            EPSPaymentData data = epsData.PaymentData;

            if (data != null)
            {
                decimal cisDeductionsSuffered = MonetaryCalculator.ToNearestPenny(data.CISDeductionsSuffered);

                decimal NICCompensationOnASPP = MonetaryCalculator.ToNearestPenny(data.NICCompensationOnASPP);
                decimal NICCompensationOnShPP = MonetaryCalculator.ToNearestPenny(data.NICCompensationOnShPP);
                decimal NICCompensationOnOSPP = MonetaryCalculator.ToNearestPenny(data.NICCompensationOnOSPP);
                decimal NICCompensationOnSPP = MonetaryCalculator.ToNearestPenny(data.NICCompensationOnSPP);
                decimal NICCompensationOnSAP = MonetaryCalculator.ToNearestPenny(data.NICCompensationOnSAP);
                decimal NICCompensationOnSMP = MonetaryCalculator.ToNearestPenny(data.NICCompensationOnSMP);
                decimal NICsHoliday = MonetaryCalculator.ToNearestPenny(data.NICsHoliday);
                decimal OSPPRecovered = MonetaryCalculator.ToNearestPenny(data.OSPPRecovered);
                decimal ASPPRecovered = MonetaryCalculator.ToNearestPenny(data.ASPPRecovered);
                decimal SAPRecovered = MonetaryCalculator.ToNearestPenny(data.SAPRecovered);
                decimal SMPRecovered = MonetaryCalculator.ToNearestPenny(data.SMPRecovered);
                decimal SSPRecovered = MonetaryCalculator.ToNearestPenny(data.SSPRecovered);

                var CISDeductionsSpecified = MonetaryCalculator.IsNonNegative(cisDeductionsSuffered);
                var NICCompensationOnASPPSpecified = MonetaryCalculator.IsNonNegative(NICCompensationOnASPP);
                var NICCompensationOnOSPPSpecified = MonetaryCalculator.IsNonNegative(NICCompensationOnOSPP);
                
                var NICCompensationOnSAPSpecified = MonetaryCalculator.IsNonNegative(NICCompensationOnSAP);
                var NICCompensationOnSMPSpecified = MonetaryCalculator.IsNonNegative(NICCompensationOnSMP);
                var NICsHolidaySpecified = MonetaryCalculator.IsNonNegative(NICsHoliday);

                var OSPPRecoveredSpecified = MonetaryCalculator.IsNonNegative(OSPPRecovered);
                var ASPPRecoveredSpecified = MonetaryCalculator.IsNonNegative(ASPPRecovered);
                var SAPRecoveredSpecified = MonetaryCalculator.IsNonNegative(SAPRecovered);
                var SMPRecoveredSpecified = MonetaryCalculator.IsNonNegative(SMPRecovered);
                var SSPRecoveredSpecified = MonetaryCalculator.IsNonNegative(SSPRecovered);

                // One accepted amount is enough. For example, a NICsHoliday that passes, with
                // everything else rejected, yields an object whose only true Specified flag is
                // NICsHolidaySpecified.
                if (CISDeductionsSpecified || NICCompensationOnOSPPSpecified || NICCompensationOnASPPSpecified ||
                        NICCompensationOnSAPSpecified || NICCompensationOnSMPSpecified || NICsHolidaySpecified ||
                        OSPPRecoveredSpecified || ASPPRecoveredSpecified || SAPRecoveredSpecified ||
                        SMPRecoveredSpecified || SSPRecoveredSpecified)
                {
                    return new EPS.EPSRecoverableAmountsYTD()
                    {
                        ASPPRecovered = ASPPRecovered,
                        ASPPRecoveredSpecified = ASPPRecoveredSpecified,
                        CISDeductionsSuffered = cisDeductionsSuffered,
                        CISDeductionsSufferedSpecified = CISDeductionsSpecified,
                        NICCompensationOnASPP = NICCompensationOnASPP,
                        NICCompensationOnShPP = NICCompensationOnShPP,
                        NICCompensationOnASPPSpecified = NICCompensationOnASPPSpecified,
                        NICCompensationOnOSPP = NICCompensationOnOSPP,
                        NICCompensationOnSPP = NICCompensationOnSPP,
                        NICCompensationOnOSPPSpecified = NICCompensationOnOSPPSpecified,
                        NICCompensationOnSAP = NICCompensationOnSAP,
                        NICCompensationOnSAPSpecified = NICCompensationOnSAPSpecified,
                        NICCompensationOnSMP = NICCompensationOnSMP,
                        NICCompensationOnSMPSpecified = NICCompensationOnSMPSpecified,
                        NICsHoliday = NICsHoliday,
                        NICsHolidaySpecified = NICsHolidaySpecified,
                        OSPPRecovered = OSPPRecovered,
                        OSPPRecoveredSpecified = OSPPRecoveredSpecified,
                        SAPRecovered = SAPRecovered,
                        SAPRecoveredSpecified = SAPRecoveredSpecified,
                        SMPRecovered = SMPRecovered,
                        SMPRecoveredSpecified = SMPRecoveredSpecified,
                        SSPRecovered = SSPRecovered,
                        SSPRecoveredSpecified = SSPRecoveredSpecified,
                    };
                }
            }

            return null;
        }
    }

    /// <summary>
    /// The result is either an RTIEmployerPaymentSummaryPaymentForPeriod or the RTI_YesType.Item0
    /// marker, so callers must test the type of the returned object.
    /// </summary>
    public class EPSPaymentBuilder_2013 : IEPSPaymentBuilder
    {
        /// <summary>
        /// data.FinalSubmission is read whenever NoPaymentForPeriod is false. PaymentData must be
        /// non-null unless one of the guard conditions holds, or the amount reads below throw.
        /// </summary>
        public object Build(EPSData data)
        {
            // With no payment for the period, or a final submission for the year with no payment
            // data, only the "yes" marker is returned and no amounts are built.
            if (data.NoPaymentForPeriod || (data.FinalSubmission.FinalSubmissionForYear && data.PaymentData == null))
            {
                return RTI.RTI_YesType.Item0;
            }

            // This version also carries an Advance amount, giving twelve amounts in all.
            decimal advance = MonetaryCalculator.ToNearestPenny(data.PaymentData.Advance);
            decimal ASPPRecovered = MonetaryCalculator.ToNearestPenny(data.PaymentData.ASPPRecovered);
            decimal cisDeductionsSuffered = MonetaryCalculator.ToNearestPenny(data.PaymentData.CISDeductionsSuffered);
            decimal NICCompensationOnASPP = MonetaryCalculator.ToNearestPenny(data.PaymentData.NICCompensationOnASPP);
            decimal NICCompensationOnOSPP = MonetaryCalculator.ToNearestPenny(data.PaymentData.NICCompensationOnOSPP);
            decimal NICCompensationOnSAP = MonetaryCalculator.ToNearestPenny(data.PaymentData.NICCompensationOnSAP);
            decimal NICCompensationOnSMP = MonetaryCalculator.ToNearestPenny(data.PaymentData.NICCompensationOnSMP);
            decimal NICsHoliday = MonetaryCalculator.ToNearestPenny(data.PaymentData.NICsHoliday);
            decimal OSPPRecovered = MonetaryCalculator.ToNearestPenny(data.PaymentData.OSPPRecovered);
            decimal SAPRecovered = MonetaryCalculator.ToNearestPenny(data.PaymentData.SAPRecovered);
            decimal SMPRecovered = MonetaryCalculator.ToNearestPenny(data.PaymentData.SMPRecovered);
            decimal SSPRecovered = MonetaryCalculator.ToNearestPenny(data.PaymentData.SSPRecovered);

            var advanceSpecified = MonetaryCalculator.IsNonNegative(advance);
            var ASPPRecoveredSpecified = MonetaryCalculator.IsNonNegative(ASPPRecovered);
            var CISDeductionsSpecified = MonetaryCalculator.IsNonNegative(cisDeductionsSuffered);
            var NICCompensationOnASPPSpecified = MonetaryCalculator.IsNonNegative(NICCompensationOnASPP);
            var NICCompensationOnOSPPSpecified = MonetaryCalculator.IsNonNegative(NICCompensationOnOSPP);
            var NICCompensationOnSAPSpecified = MonetaryCalculator.IsNonNegative(NICCompensationOnSAP);
            var NICCompensationOnSMPSpecified = MonetaryCalculator.IsNonNegative(NICCompensationOnSMP);
            var NICsHolidaySpecified = MonetaryCalculator.IsNonNegative(NICsHoliday);
            var OSPPRecoveredSpecified = MonetaryCalculator.IsNonNegative(OSPPRecovered);
            var SAPRecoveredSpecified = MonetaryCalculator.IsNonNegative(SAPRecovered);
            var SMPRecoveredSpecified = MonetaryCalculator.IsNonNegative(SMPRecovered);
            var SSPRecoveredSpecified = MonetaryCalculator.IsNonNegative(SSPRecovered);

            // Any one accepted amount builds the period object, with every value copied and only
            // the accepted ones flagged.
            if (advanceSpecified || CISDeductionsSpecified || NICCompensationOnOSPPSpecified ||
                    NICCompensationOnASPPSpecified || NICCompensationOnSAPSpecified || NICCompensationOnSMPSpecified ||
                    NICsHolidaySpecified || OSPPRecoveredSpecified || ASPPRecoveredSpecified || SAPRecoveredSpecified ||
                    SMPRecoveredSpecified || SSPRecoveredSpecified)
            {
                return new RTI.RTIEmployerPaymentSummaryPaymentForPeriod()
                {
                    Advance = advance,
                    AdvanceSpecified = advanceSpecified,
                    ASPPRecovered = ASPPRecovered,
                    ASPPRecoveredSpecified = ASPPRecoveredSpecified,
                    CISDeductionsSuffered = cisDeductionsSuffered,
                    CISDeductionsSufferedSpecified = CISDeductionsSpecified,
                    NICCompensationOnASPP = NICCompensationOnASPP,
                    NICCompensationOnASPPSpecified = NICCompensationOnASPPSpecified,
                    NICCompensationOnOSPP = NICCompensationOnOSPP,
                    NICCompensationOnOSPPSpecified = NICCompensationOnOSPPSpecified,
                    NICCompensationOnSAP = NICCompensationOnSAP,
                    NICCompensationOnSAPSpecified = NICCompensationOnSAPSpecified,
                    NICCompensationOnSMP = NICCompensationOnSMP,
                    NICCompensationOnSMPSpecified = NICCompensationOnSMPSpecified,
                    NICsHoliday = NICsHoliday,
                    NICsHolidaySpecified = NICsHolidaySpecified,
                    OSPPRecovered = OSPPRecovered,
                    OSPPRecoveredSpecified = OSPPRecoveredSpecified,
                    SAPRecovered = SAPRecovered,
                    SAPRecoveredSpecified = SAPRecoveredSpecified,
                    SMPRecovered = SMPRecovered,
                    SMPRecoveredSpecified = SMPRecoveredSpecified,
                    SSPRecovered = SSPRecovered,
                    SSPRecoveredSpecified = SSPRecoveredSpecified,
                };
            }

            // When none of the twelve amounts passes, the same marker as in the no-payment case is
            // returned, so the caller cannot tell these two paths apart from the result.
            return RTI.RTI_YesType.Item0;
        }
    }
}
