/*
 * Contract checking one FPS employee element and recording findings into IValidationResults.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IFPSEmployeeValidator
    {
        void Validate(FPS.FullPaymentSubmissionEmployee employee, IValidationResults validationResults);
    }
}
