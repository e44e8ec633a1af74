/*
 * Contract checking an FPS starter element; occPenInd is optional and is false when callers omit
 * it.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IFPSEmploymentStarterValidator
    {
        void Validate(FPS.FullPaymentSubmissionEmployeeEmploymentStarter starter, IValidationResults validationResults, string employeeDescription, bool occPenInd = false);
    }
}
