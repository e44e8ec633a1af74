/*
 * Contract checking an EYU employment element; here the results argument comes last, unlike the
 * FPS employment validator where it is second.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEYUEmploymentValidator
    {
        void Validate(EYU.EarlierYearUpdateEmployeeEmployment employment, string employeeDescription, EYU.EarlierYearUpdateEmployeeEmployeeDetailsGender gender, IValidationResults validationResults);
    }
}
