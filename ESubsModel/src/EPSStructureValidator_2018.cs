/*
 * EPS structure rule that uses the 2017 set plus apprenticeship levy. It returns the error text
 * only when all seven parts are absent, with the allowance flag counting as present when true.
 */
namespace ESubs.Model
{
    public class EPSStructureValidator_2018 : EPSStructureValidator
    {
        protected override string GetValidationError(EPS.EmployerPaymentSummary eps)
        {
            if (eps.NoPaymentDates == null
                && eps.RecoverableAmountsYTD == null
                && eps.FinalSubmission == null
                && eps.PeriodOfInactivity == null
                && eps.EmpAllceIndSpecified == false
                && eps.Account == null
                && eps.ApprenticeshipLevy == null)
            {
                return "At least one of no payment for period, period of inactivity, employment allowance indicator, recoverable amounts, account information, final submission or apprenticeship levy are required.  Please check.";
            }
            else
            {
                // Null means pass, and the base class records nothing.
                return null;
            }
        }
    }
}
