/*
 * Copies the in-year figures of a 2015 employer payment summary into log details. After the first
 * body element is deserialized into an IRenvelope, a present EmployerPaymentSummary supplies the
 * related tax year, a nil-payments record and a recoverable-amounts record. Each record is null
 * when the summary carries none of its elements.
 */
using System;
using ESubs.Model.Interfaces;
using EPS;

namespace ESubs.Model
{
    public class EPSInYearFileLoader_2015 : SubmissionFileLoader<EPSLogDetails>
    {
        public EPSInYearFileLoader_2015() : base(Xml.EPSSchemaData2015)
        {
        }

        protected override void InternalLoad(GovTalkMessage message, EPSLogDetails logDetails)
        {
            IRenvelope.InsertUnversionedNamespace(message);

            IRenvelope xmlEnvelope = XmlUtilities.FromXmlElement<IRenvelope>(message.Body.Any[0]);

            EmployerPaymentSummary eps = xmlEnvelope.EmployerPaymentSummary;

            // Without a payment summary, none of the three log fields is assigned.
            if (eps != null)
            {
                logDetails.RelatedTaxYear = eps.RelatedTaxYear;
                logDetails.NilPayments = BuildNilPayments(eps);
                logDetails.RecoverableAmounts = BuildRecoverableAmountsYTD(eps);
            }
        }

        /// <summary>
        /// Every recoverable amount is stored as its ToString text rather than as a number.
        /// </summary>
        private EPSRecoverableAmountsYTDLogDetails BuildRecoverableAmountsYTD(EmployerPaymentSummary eps)
        {
            if (eps.RecoverableAmountsYTD != null)
            {
                EPSRecoverableAmountsYTD rayt = eps.RecoverableAmountsYTD;

                return new EPSRecoverableAmountsYTDLogDetails()
                {
                    SMPRecovered = rayt.SMPRecovered.ToString(),
                    OSPPRecovered = rayt.OSPPRecovered.ToString(),
                    SAPRecovered = rayt.SAPRecovered.ToString(),
                    ASPPRecovered = rayt.ASPPRecovered.ToString(),
                    NicCompensationSMP = rayt.NICCompensationOnSMP.ToString(),
                    NicCompensationOSPP = rayt.NICCompensationOnOSPP.ToString(),
                    NicCompensationSAP = rayt.NICCompensationOnSAP.ToString(),
                    NicCompensationASPP = rayt.NICCompensationOnASPP.ToString(),
                    CISDeductionsSuffered = rayt.CISDeductionsSuffered.ToString()
                };
            }

            return null;
        }

        private EPSNilPaymentsLogDetails BuildNilPayments(EmployerPaymentSummary eps)
        {
            // The record is built when any one of the three indicators is present.
            // NoPaymentForPeriod takes the Specified flag itself, and each missing date pair
            // becomes DateTime.MinValue; for example, with only PeriodOfInactivity present,
            // NoPaymentForPeriod is false and both NoPaymentDate fields are MinValue.
            if (eps.NoPaymentForPeriodSpecified || eps.NoPaymentDates != null || eps.PeriodOfInactivity != null)
            {
                return new EPSNilPaymentsLogDetails()
                {
                    NoPaymentForPeriod = eps.NoPaymentForPeriodSpecified,
                    NoPaymentDateFrom = eps.NoPaymentDates != null ? eps.NoPaymentDates.From : DateTime.MinValue,
                    NoPaymentDateTo = eps.NoPaymentDates != null ? eps.NoPaymentDates.To : DateTime.MinValue,
                    PeriodInactivityFrom = eps.PeriodOfInactivity != null ? eps.PeriodOfInactivity.From : DateTime.MinValue,
                    PeriodInactivityTo = eps.PeriodOfInactivity != null ? eps.PeriodOfInactivity.To : DateTime.MinValue
                };
            }

            // Null, not an empty record, when the summary reports no nil payment of any kind.
            return null;
        }
    }
}
