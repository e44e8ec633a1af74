/*
 * Contract that validates an EmployerPaymentSummary and writes outcomes into the supplied
 * validation results.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEPSDeMinimisStateAidValidator
    {
        void Validate(EPS.EmployerPaymentSummary employerPaymentSummary, IValidationResults validationResults);
    }
}
