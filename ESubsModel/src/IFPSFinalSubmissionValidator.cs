/*
 * Contract checking the FPS final-submission element and recording findings into
 * IValidationResults.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IFPSFinalSubmissionValidator
    {
        void Validate(FPS.FullPaymentSubmissionFinalSubmission finalSubmission, IValidationResults validationResults);
    }
}
