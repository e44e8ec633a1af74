/*
 * Loads an end-of-year EPS from the EPS envelope against the 2014 schema data, recording the tax
 * year, the final submission flags and the questions and declarations. Unlike the 2013 loader, the
 * summary is a direct property of the envelope, and the ceased date is formatted through GetDate.
 * An envelope without EmployerPaymentSummary leaves the details empty.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSEndOfYearFileLoader_2014 : SubmissionFileLoader<EPSLogDetails>
    {
        public EPSEndOfYearFileLoader_2014()
            : base(Xml.EPSSchemaData2014)
        {
        }

        protected override void InternalLoad(GovTalkMessage message, EPSLogDetails logDetails)
        {
            // Must run before FromXmlElement so that its change to the message is in place when
            // the body element is deserialised.
            EPS.IRenvelope.InsertUnversionedNamespace(message);
            var envelope = XmlUtilities.FromXmlElement<EPS.IRenvelope>(message.Body.Any[0]);
            var summary = envelope.EmployerPaymentSummary;
            if (summary != null)
            {
                logDetails.RelatedTaxYear = summary.RelatedTaxYear;
                logDetails.FinalSubmission = BuildFinalSubmission(summary);
                logDetails.QuestionsAndDeclarations = BuildDeclarations(summary);
            }
        }

        private EPSQuestionsAndDeclarationsLogDetails BuildDeclarations(EPS.EmployerPaymentSummary eps)
        {
            var qsAndDecl = eps.QuestionsAndDeclarations;
            // Null when the section is missing; each flag is true only when its field equals
            // EPS.EPS_YesNoType.Item1.
            return qsAndDecl == null
                    ? null
                    : new EPSQuestionsAndDeclarationsLogDetails
                    {
                        FreeOfTaxPmtsToEmployee = qsAndDecl.FreeOfTaxPaymentsMadeToEmployee == EPS.EPS_YesNoType.Item1,
                        ExpensesVouchersOrBenefits = qsAndDecl.ExpensesVouchersOrBenefitsFromOthers == EPS.EPS_YesNoType.Item1,
                        WorkedOutsideUK = qsAndDecl.PersonEmployedOutsideUKWorkedFor30DaysOrMore == EPS.EPS_YesNoType.Item1,
                        PayToSomeoneElse = qsAndDecl.PayToSomeoneElse == EPS.EPS_YesNoType.Item1,
                        P11DFormsDue = qsAndDecl.P11DFormsDue == EPS.EPS_YesNoType.Item1,
                        ServiceCompany = qsAndDecl.ServiceCompany == EPS.EPS_YesNoType.Item1,
                    };
        }

        private EPSFinalSubmissionLogDetails BuildFinalSubmission(EPS.EmployerPaymentSummary eps)
        {
            // The two flags record element presence through the Specified properties.
            // DateSchemeCeased becomes a dd/MM/yyyy string, or null when the date is
            // DateTime.MinValue, the value an absent element leaves.
            return eps.FinalSubmission == null
                       ? null
                       : new EPSFinalSubmissionLogDetails
                       {
                           BecauseSchemeCeased = eps.FinalSubmission.BecauseSchemeCeasedSpecified,
                           ForYear = eps.FinalSubmission.ForYearSpecified,
                           DateSchemeCeased = GetDate(eps.FinalSubmission.DateSchemeCeased)
                       };
        }
    }
}
