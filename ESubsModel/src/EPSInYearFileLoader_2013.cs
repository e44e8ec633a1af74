/*
 * Loads an in-year EPS from the RTI envelope against the 2013 schema data, recording the tax year
 * plus either a nil payment marker or recoverable amounts. Both builders inspect the same Item
 * property of the summary and choose by its runtime type. An RTI_YesType gives the nil payment
 * record, and an RTIEmployerPaymentSummaryPaymentForPeriod gives the amounts. If envelope.RTI.Item
 * is not an RTIEmployerPaymentSummary, nothing is set.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSInYearFileLoader_2013 : SubmissionFileLoader<EPSLogDetails>
    {
        public EPSInYearFileLoader_2013()
            : base(Xml.EPSSchemaData2013)
        {
        }

        protected override void InternalLoad(GovTalkMessage message, EPSLogDetails logDetails)
        {
            RTI.IRenvelope.InsertUnversionedNamespace(message);
            var envelope = XmlUtilities.FromXmlElement<RTI.IRenvelope>(message.Body.Any[0]);
            var data = envelope.RTI.Item as RTI.RTIEmployerPaymentSummary;
            if (data != null)
            {
                logDetails.RelatedTaxYear = data.RelatedTaxYear;
                logDetails.NilPayments = BuildNilPayment(data);
                logDetails.RecoverableAmounts = BuildEPSPayments(data);
            }
        }

        /// <summary>
        /// Only NoPaymentForPeriod is set; the nil payment date fields that the 2014 loader fills
        /// keep their defaults here.
        /// </summary>
        private EPSNilPaymentsLogDetails BuildNilPayment(RTI.RTIEmployerPaymentSummary eps)
        {
            if (eps.Item != null && eps.Item is RTI.RTI_YesType)
            {
                return new EPSNilPaymentsLogDetails
                    {
                        NoPaymentForPeriod = true
                    };
            }
            return null;
        }

        /// <summary>
        /// Returns null when Item is absent or holds another type, so a nil-payment summary yields
        /// no amounts. Every amount is stored as its ToString text, including Advance, which the
        /// 2014 and 2016 loaders never set.
        /// </summary>
        private EPSRecoverableAmountsYTDLogDetails BuildEPSPayments(RTI.RTIEmployerPaymentSummary eps)
        {
            if (eps.Item != null)
            {
                var recoverableAmounts = eps.Item as RTI.RTIEmployerPaymentSummaryPaymentForPeriod;
                if (recoverableAmounts != null)
                {
                    return new EPSRecoverableAmountsYTDLogDetails
                    {
                        SSPRecovered = recoverableAmounts.SSPRecovered.ToString(),
                        SMPRecovered = recoverableAmounts.SMPRecovered.ToString(),
                        OSPPRecovered = recoverableAmounts.OSPPRecovered.ToString(),
                        SAPRecovered = recoverableAmounts.SAPRecovered.ToString(),
                        ASPPRecovered = recoverableAmounts.ASPPRecovered.ToString(),
                        NicCompensationSMP = recoverableAmounts.NICCompensationOnSMP.ToString(),
                        NicCompensationOSPP = recoverableAmounts.NICCompensationOnOSPP.ToString(),
                        NicCompensationSAP = recoverableAmounts.NICCompensationOnSAP.ToString(),
                        NicCompensationASPP = recoverableAmounts.NICCompensationOnASPP.ToString(),
                        Advance = recoverableAmounts.Advance.ToString(),
                        CISDeductionsSuffered = recoverableAmounts.CISDeductionsSuffered.ToString(),
                        NicsHoliday = recoverableAmounts.NICsHoliday.ToString()
                    };
                }
            }
            return null;
        }
    }
}
