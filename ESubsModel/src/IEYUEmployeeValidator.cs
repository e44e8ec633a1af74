/*
 * Contract checking one EYU.EarlierYearUpdateEmployee and recording findings into
 * IValidationResults.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEYUEmployeeValidator
    {
        void Validate(EYU.EarlierYearUpdateEmployee employee, IValidationResults validationResults);
    }
}
