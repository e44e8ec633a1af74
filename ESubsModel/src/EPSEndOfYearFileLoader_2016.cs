/*
 * Loads an end-of-year EPS against the 2016 schema data, which the parameterless
 * EPSFileLoader_2016 constructor supplies. It records the same fields as the 2014 loader and adds
 * the apprenticeship levy block. Final submission and declarations are built the same way as in
 * the 2014 loader, and the levy comes from the shared BuildApprenticeshipLevy helper.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// No constructor is declared, so the compiler-generated one chains to the protected
    /// parameterless base constructor.
    /// </summary>
    public class EPSEndOfYearFileLoader_2016 : EPSFileLoader_2016
    {
        protected override void InternalLoad(GovTalkMessage message, EPSLogDetails logDetails)
        {
            EPS.IRenvelope.InsertUnversionedNamespace(message);
            var envelope = XmlUtilities.FromXmlElement<EPS.IRenvelope>(message.Body.Any[0]);
            var summary = envelope.EmployerPaymentSummary;
            if (summary != null)
            {
                logDetails.RelatedTaxYear = summary.RelatedTaxYear;
                logDetails.FinalSubmission = BuildFinalSubmission(summary);
                logDetails.QuestionsAndDeclarations = BuildDeclarations(summary);
                // Null when the summary has no ApprenticeshipLevy element.
                logDetails.ApprenticeshipLevy = BuildApprenticeshipLevy(summary);
            }
        }

        private EPSQuestionsAndDeclarationsLogDetails BuildDeclarations(EPS.EmployerPaymentSummary eps)
        {
            var qsAndDecl = eps.QuestionsAndDeclarations;
            // Null when the section is missing; each flag is true only for
            // EPS.EPS_YesNoType.Item1, and any other value reads as false.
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
            // The flags show whether BecauseSchemeCeased and ForYear were present, and GetDate
            // turns a DateTime.MinValue ceased date into null.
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
