/*
 * Contract checking an FPS payment element, recording into IValidationResults, naming the employee
 * by employeeDescription and taking gender as context.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IFPSEmploymentPaymentsValidator
    {
        void Validate(FPS.FullPaymentSubmissionEmployeeEmploymentPayment payment, IValidationResults validationResults, string employeeDescription, FPS.FullPaymentSubmissionEmployeeEmployeeDetailsGender gender);
    }
}
