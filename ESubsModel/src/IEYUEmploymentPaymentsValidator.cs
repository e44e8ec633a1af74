/*
 * Contract checking an EYU payment element, recording into IValidationResults, naming the employee
 * by employeeDescription and taking gender as context.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEYUEmploymentPaymentsValidator
    {
        void Validate(EYU.EarlierYearUpdateEmployeeEmploymentPayment payment, IValidationResults validationResults, string employeeDescription, EYU.EarlierYearUpdateEmployeeEmployeeDetailsGender gender);
    }
}
