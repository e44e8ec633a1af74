/*
 * Loads an in-year EPS against 2016 or later schema data, recording the tax year, the nil payment
 * dates, the year-to-date recoverable amounts and the apprenticeship levy.
 * BuildRecoverableAmountsYTD is virtual so that a later-year subclass can call it and add fields
 * to the object it returns. The schema-taking constructor serves such subclasses.
 */
using System;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSInYearFileLoader_2016 : EPSFileLoader_2016
    {
        /// <summary>
        /// Passing EPSSchemaData2016 explicitly has the same effect as the protected parameterless
        /// base constructor.
        /// </summary>
        public EPSInYearFileLoader_2016() : base(Xml.EPSSchemaData2016)
        {
        }
        public EPSInYearFileLoader_2016(SchemaData schemaData) : base(schemaData)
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
                logDetails.ApprenticeshipLevy = BuildApprenticeshipLevy(summary);
            }
        }

        /// <summary>
        /// Returns null without a RecoverableAmountsYTD element, and an overriding subclass must
        /// check that before adding fields. Every record built here sets Show2016Fields, TaxMonth
        /// and the SPP and ShPP amounts. SSPRecovered, OSPPRecovered, ASPPRecovered, Advance and
        /// NicsHoliday are not assigned and keep their defaults.
        /// </summary>
        protected virtual EPSRecoverableAmountsYTDLogDetails BuildRecoverableAmountsYTD(EPS.EmployerPaymentSummary eps)
        {
            if (eps.RecoverableAmountsYTD != null)
            {
                var recoverableAmountsYTD = eps.RecoverableAmountsYTD;
                return new EPSRecoverableAmountsYTDLogDetails
                {
                    Show2016Fields = true,
                    TaxMonth = recoverableAmountsYTD.TaxMonth,
                    SMPRecovered = recoverableAmountsYTD.SMPRecovered.ToString(),
                    SPPRecovered = recoverableAmountsYTD.SPPRecovered.ToString(),
                    SAPRecovered = recoverableAmountsYTD.SAPRecovered.ToString(),
                    ShPPRecovered = recoverableAmountsYTD.ShPPRecovered.ToString(),
                    NicCompensationSMP = recoverableAmountsYTD.NICCompensationOnSMP.ToString(),
                    NicCompensationSPP = recoverableAmountsYTD.NICCompensationOnSPP.ToString(),
                    NicCompensationSAP = recoverableAmountsYTD.NICCompensationOnSAP.ToString(),
                    NicCompensationShPP = recoverableAmountsYTD.NICCompensationOnShPP.ToString(),
                    CISDeductionsSuffered = recoverableAmountsYTD.CISDeductionsSuffered.ToString()
                };
            }
            return null;
        }

        /// <summary>
        /// Follows the same rule as the 2014 loader: any of the three parts present produces a
        /// record, absent date ranges stay at DateTime.MinValue, and NoPaymentForPeriod reflects
        /// only whether that element was present.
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
