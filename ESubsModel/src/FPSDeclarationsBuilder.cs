/*
 * Builds the FPS questions-and-declarations block, but only for a final submission. That means the
 * final submission for the year or the one sent when the scheme has ceased. For all other
 * submissions it returns null, so the block is left out.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class FPSDeclarationsBuilder : IFPSDeclarationsBuilder
    {
        public FPS.FullPaymentSubmissionQuestionsAndDeclarations Build(RTIFinalSubmission finalSubmission, RTIDeclarations declarations)
        {
            FPS.FullPaymentSubmissionQuestionsAndDeclarations retVal = null;

            // Declarations is only read inside this branch. A null declarations argument therefore
            // only matters for a final submission, while finalSubmission is always read.
            if (finalSubmission.FinalSubmissionForYear || finalSubmission.FinalSubmissionSchemeCeased)
            {
                // Each boolean answer maps to the schema's yes/no enum: true becomes Item1 and
                // false becomes Item0. All six questions are always answered together.
                retVal = new FPS.FullPaymentSubmissionQuestionsAndDeclarations()
                {
                    ExpensesVouchersOrBenefitsFromOthers = (declarations.ExpensesVouchersOrBenefitsFromOthers) ? FPS.FullPaymentSubmission_YesNoType.Item1 : FPS.FullPaymentSubmission_YesNoType.Item0,
                    FreeOfTaxPaymentsMadeToEmployee = (declarations.FreeOfTaxPaymentsMadeToEmployee) ? FPS.FullPaymentSubmission_YesNoType.Item1 : FPS.FullPaymentSubmission_YesNoType.Item0,
                    P11DFormsDue = (declarations.P11DFormsDue) ? FPS.FullPaymentSubmission_YesNoType.Item1 : FPS.FullPaymentSubmission_YesNoType.Item0,
                    PayToSomeoneElse = (declarations.PayToSomeoneElse) ? FPS.FullPaymentSubmission_YesNoType.Item1 : FPS.FullPaymentSubmission_YesNoType.Item0,
                    PersonEmployedOutsideUKWorkedFor30DaysOrMore = (declarations.PersonEmployedOutsideUKWorkedFor30DaysOrMore) ? FPS.FullPaymentSubmission_YesNoType.Item1 : FPS.FullPaymentSubmission_YesNoType.Item0,
                    ServiceCompany = (declarations.ServiceCompany) ? FPS.FullPaymentSubmission_YesNoType.Item1 : FPS.FullPaymentSubmission_YesNoType.Item0
                };
            }

            return retVal;
        }
    }
}
