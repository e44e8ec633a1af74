/*
 * Contract checking the NIC parts of a P35P14.P14, naming the employee by description.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IP14NICsValidator
    {
        void Validate(P35P14.P14 p14, IValidationResults validationResults, string employeeDescription);
    }
}
