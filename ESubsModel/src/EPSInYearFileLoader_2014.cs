/*
 * Loads an in-year EPS from the EPS envelope against the 2014 schema data, recording the tax year,
 * the nil payment dates and the year-to-date recoverable amounts. Each builder returns null when
 * its parts of the summary are absent. The whole details object stays empty when the envelope has
 * no EmployerPaymentSummary. The System using is needed for the DateTime.MinValue values given to
 * absent date ranges.
 */
using System;

using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSInYearFileLoader_2014 : SubmissionFileLoader<EPSLogDetails>
    {
        public EPSInYearFileLoader_2014()
            : base(Xml.EPSSchemaData2014)
        {
        }

        protected override void InternalLoad(GovTalkMessage message, EPSLogDetails logDetails)
        {
            EPS.IRenvelope.InsertUnversionedNamespace(message);
            var envelope = XmlUtilities.FromXmlElement<EPS.IRenvelope>(message.Body.Any[0]);
            var summary = envelope.EmployerPaymentSummary;
            if (summary != null)
            {
                logDetails.RelatedTaxYear = summary.RelatedTaxYear;
                logDetails.NilPayments = BuildNilPayments(summary);
                logDetails.RecoverableAmounts = BuildRecoverableAmountsYTD(summary);
            }
        }

        /// <summary>
        /// Null without a RecoverableAmountsYTD element. Only SSPRecovered and NicsHoliday check
        /// their Specified flags, and they become the text N/A when absent. The remaining amounts
        /// are converted with ToString whether or not they were present, so an absent one shows its
        /// type's default value.
        /// </summary>
        private EPSRecoverableAmountsYTDLogDetails BuildRecoverableAmountsYTD(EPS.EmployerPaymentSummary eps)
        {
            if (eps.RecoverableAmountsYTD != null)
            {
                var recoverableAmountsYTD = eps.RecoverableAmountsYTD;
                return new EPSRecoverableAmountsYTDLogDetails
                           {
                               SSPRecovered =
                                   recoverableAmountsYTD.SSPRecoveredSpecified
                                       ? recoverableAmountsYTD.SSPRecovered.ToString()
                                       : "N/A",
                               SMPRecovered = recoverableAmountsYTD.SMPRecovered.ToString(),
                               OSPPRecovered = recoverableAmountsYTD.OSPPRecovered.ToString(),
                               SAPRecovered = recoverableAmountsYTD.SAPRecovered.ToString(),
                               ASPPRecovered = recoverableAmountsYTD.ASPPRecovered.ToString(),
                               NicCompensationSMP = recoverableAmountsYTD.NICCompensationOnSMP.ToString(),
                               NicCompensationOSPP = recoverableAmountsYTD.NICCompensationOnOSPP.ToString(),
                               NicCompensationSAP = recoverableAmountsYTD.NICCompensationOnSAP.ToString(),
                               NicCompensationASPP = recoverableAmountsYTD.NICCompensationOnASPP.ToString(),
                               CISDeductionsSuffered = recoverableAmountsYTD.CISDeductionsSuffered.ToString(),
                               NicsHoliday =
                                   recoverableAmountsYTD.NICsHolidaySpecified
                                       ? recoverableAmountsYTD.NICsHoliday.ToString()
                                       : "N/A",
                           };
            }
            return null;
        }

        /// <summary>
        /// A record is built when any one of the three parts is present, and NoPaymentForPeriod
        /// records the presence of that element, not its value. An absent NoPaymentDates or
        /// PeriodOfInactivity leaves both of its dates at DateTime.MinValue, the same value GetDate
        /// maps to null. For example, with only PeriodOfInactivity present, NoPaymentForPeriod is
        /// false, both NoPayment dates are MinValue and the inactivity dates are copied.
        /// </summary>
        private EPSNilPaymentsLogDetails BuildNilPayments(EPS.EmployerPaymentSummary eps)
        {
            if (eps.NoPaymentForPeriodSpecified || eps.NoPaymentDates != null || eps.PeriodOfInactivity != null)
            {
                return new EPSNilPaymentsLogDetails
                           {
                               NoPaymentForPeriod = eps.NoPaymentForPeriodSpecified,
                               NoPaymentDateFrom = eps.NoPaymentDates != null ? eps.NoPaymentDates.From : DateTime.MinValue,
                               NoPaymentDateTo = eps.NoPaymentDates != null ? eps.NoPaymentDates.To : DateTime.MinValue,
                               PeriodInactivityFrom =
                                   eps.PeriodOfInactivity != null ? eps.PeriodOfInactivity.From : DateTime.MinValue,
                               PeriodInactivityTo = eps.PeriodOfInactivity != null ? eps.PeriodOfInactivity.To : DateTime.MinValue,
                           };
            }
            return null;
        }
    }
}
