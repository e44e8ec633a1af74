/*
 * Contract checking an EYU.EarlierYearUpdateEmployee, with employeeDescription passed alongside so
 * recorded results can name the employee.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEYUEmployeePartnerDetailsValidator
    {
        void Validate(EYU.EarlierYearUpdateEmployee employee, string employeeDescription, IValidationResults validationResults);
    }
}
