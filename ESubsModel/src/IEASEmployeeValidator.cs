/*
 * Contract that checks one EAS submission employee and writes outcomes into the supplied
 * validation results.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEASEmployeeValidator
    {
        void Validate(EAS.EmployerAlignmentSubmissionEmployee employee, IValidationResults validationResults);
    }
}
