/*
 * Loads an end-of-year EPS from the RTI envelope, whose payload sits in envelope.RTI.Item. It
 * records the tax year, the final submission flags and the questions and declarations. If Item is
 * not an RTIEmployerPaymentSummary, the details stay empty. Each builder returns null when its
 * section is absent.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSEndOfYearFileLoader_2013 : SubmissionFileLoader<EPSLogDetails>
    {
        public EPSEndOfYearFileLoader_2013()
            : base(Xml.EPSSchemaData2013)
        {
        }
        protected override void InternalLoad(GovTalkMessage message, EPSLogDetails logDetails)
        {
            RTI.IRenvelope.InsertUnversionedNamespace(message);
            var envelope = XmlUtilities.FromXmlElement<RTI.IRenvelope>(message.Body.Any[0]);
            // The as cast gives null instead of throwing when Item holds another payload type.
            var data = envelope.RTI.Item as RTI.RTIEmployerPaymentSummary;
            if (data != null)
            {
                logDetails.RelatedTaxYear = data.RelatedTaxYear;
                logDetails.FinalSubmission = BuildFinalSubmission(data);
                logDetails.QuestionsAndDeclarations = BuildDeclarations(data);
            }
        }

        private EPSQuestionsAndDeclarationsLogDetails BuildDeclarations(RTI.RTIEmployerPaymentSummary eps)
        {
            var qsAndDecl = eps.QuestionsAndDeclarations;
            // Each answer is true only when its field equals RTI.RTI_YesNoType.Item1; any other
            // value gives false.
            return qsAndDecl == null
                    ? null
                    : new EPSQuestionsAndDeclarationsLogDetails
                    {
                        FreeOfTaxPmtsToEmployee = qsAndDecl.FreeOfTaxPaymentsMadeToEmployee == RTI.RTI_YesNoType.Item1,
                        ExpensesVouchersOrBenefits = qsAndDecl.ExpensesVouchersOrBenefitsFromOthers == RTI.RTI_YesNoType.Item1,
                        WorkedOutsideUK = qsAndDecl.PersonEmployedOutsideUKWorkedFor30DaysOrMore == RTI.RTI_YesNoType.Item1,
                        PayToSomeoneElse = qsAndDecl.PayToSomeoneElse == RTI.RTI_YesNoType.Item1,
                        P11DFormsDue = qsAndDecl.P11DFormsDue == RTI.RTI_YesNoType.Item1,
                        ServiceCompany = qsAndDecl.ServiceCompany == RTI.RTI_YesNoType.Item1,
                    };
        }

        private EPSFinalSubmissionLogDetails BuildFinalSubmission(RTI.RTIEmployerPaymentSummary eps)
        {
            // BecauseSchemeCeased and ForYear record whether those elements were present.
            // DateSchemeCeased is always the literal N/A here, while the 2014 and 2016 loaders
            // format a real date.
            return eps.FinalSubmission == null
                       ? null
                       : new EPSFinalSubmissionLogDetails
                       {
                           BecauseSchemeCeased = eps.FinalSubmission.BecauseSchemeCeasedSpecified,
                           ForYear = eps.FinalSubmission.ForYearSpecified,
                           DateSchemeCeased = "N/A"
                       };
        }
    }
}
