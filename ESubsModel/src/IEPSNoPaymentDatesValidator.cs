/*
 * Contract that validates EPS no-payment dates into the supplied validation results.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEPSNoPaymentDatesValidator
    {
        void Validate(EPS.EPSNoPaymentDates noPaymentDates, IValidationResults validationResults);
    }
}
