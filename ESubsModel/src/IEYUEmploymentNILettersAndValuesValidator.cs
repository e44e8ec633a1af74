/*
 * Contract checking an array of EYU NIlettersAndValues blocks; the employee's description and
 * gender come as separate arguments, not from the blocks.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEYUEmploymentNILettersAndValuesValidator
    {
        void Validate(EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues[] niBlocks, IValidationResults validationResults, string employeeDescription, EYU.EarlierYearUpdateEmployeeEmployeeDetailsGender gender);
    }
}
