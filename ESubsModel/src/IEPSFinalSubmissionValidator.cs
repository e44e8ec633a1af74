/*
 * Contract that validates an EPS final submission into the supplied validation results.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEPSFinalSubmissionValidator
    {
        void Validate(EPS.EPSFinalSubmission finalSubmission, IValidationResults validationResults);
    }
}
