/*
 * Contract checking a whole EPS.EmployerPaymentSummary and recording findings into
 * IValidationResults.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEPSStructureValidator
    {
        void Validate(EPS.EmployerPaymentSummary eps, IValidationResults validationResults);
    }
}
