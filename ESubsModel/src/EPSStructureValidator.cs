/*
 * Base class for the EPS structure checks. Validate skips a null summary, asks the subclass for
 * one message and records that message under the location EPS when it is not empty.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public abstract class EPSStructureValidator : IEPSStructureValidator
    {
        public const string Location = "EPS";

        protected abstract string GetValidationError(EPS.EmployerPaymentSummary eps);

        public void Validate(EPS.EmployerPaymentSummary eps, IValidationResults validationResults)
        {
            if (eps != null)
            {
                string validationError = GetValidationError(eps);
                // A null or empty message means the summary passed.
                if (!string.IsNullOrEmpty(validationError))
                {
                    validationResults.AddError(validationError, Location);
                }
            }
        }

    }
}
