/*
 * EPS structure rule in which questions and declarations no longer count. A summary carrying only
 * those still fails, and it passes once any of the six remaining parts is set.
 */
namespace ESubs.Model
{
    public class EPSStructureValidator_2017 : EPSStructureValidator
    {
        protected override string GetValidationError(EPS.EmployerPaymentSummary eps)
        {
            if (eps.NoPaymentDates == null
                && eps.RecoverableAmountsYTD == null
                && eps.FinalSubmission == null
                && eps.PeriodOfInactivity == null
                && eps.EmpAllceIndSpecified == false
                && eps.Account == null)
            {
                return "At least one of no payment for period, period of inactivity, employment allowance indicator, recoverable amounts, account information or final submission are required.  Please check.";
            }
            else
            {
                // Returning null signals no error to the base Validate.
                return null;
            }
        }
    }
}
