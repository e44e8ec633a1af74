/*
 * Checks an EPS period of inactivity against three date rules. Each broken rule adds its own
 * error, and all of them use the same location label. A null period adds nothing.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSPeriodOfInactivtyValidator : IEPSPeriodOfInactivtyValidator
    {

        public void Validate(EPS.EPSPeriodOfInactivity periodOfInactivity, IValidationResults validationResults)
        {
            if (periodOfInactivity != null)
            {
                if (periodOfInactivity.From > periodOfInactivity.To)
                {
                    validationResults.AddError("The from date of the period of inactivity must be before the to date.", "Period of Inactivity dates");
                }
                // The comparison is strict, so a period of exactly six months passes. From 6 May
                // with To 6 November is accepted, but To 7 November is not.
                if (periodOfInactivity.To > periodOfInactivity.From.AddMonths(6))
                {
                    validationResults.AddError("The period of inactivity must be no longer than 6 months.", "Period of Inactivity dates");
                }
                if (periodOfInactivity.From != DateCalculator.StartOfNextTaxMonth(DateCalculator.Today))
                {
                    validationResults.AddError("The from date of the period of inactivity must be the start of the next tax month.", "Period of Inactivity dates");
                }
            }
        }
    }
}
