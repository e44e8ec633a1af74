/*
 * Contract checking an EPS.EPSPeriodOfInactivity and recording findings into the supplied
 * IValidationResults.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEPSPeriodOfInactivtyValidator
    {
        void Validate(EPS.EPSPeriodOfInactivity periodOfInactivity, IValidationResults validationResults);
    }
}
