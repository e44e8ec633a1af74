/*
 * EPS structure rule that adds period of inactivity, the employment allowance indicator flag and
 * account data to the 2014 check. It fails only when all six are absent.
 */
namespace ESubs.Model
{
    public class EPSStructureValidator_2015 : EPSStructureValidator
    {
        protected override string GetValidationError(EPS.EmployerPaymentSummary eps)
        {
            // EmpAllceIndSpecified counts as present when true, so an allowance indicator on its
            // own satisfies the rule.
            if (eps.NoPaymentDates == null
                && eps.QuestionsAndDeclarations == null
                && eps.RecoverableAmountsYTD == null
                && eps.PeriodOfInactivity == null
                && eps.EmpAllceIndSpecified == false
                && eps.Account == null)
            {
                return "At least one of no payment for period, period of inactivity, employment allowance indicator, recoverable amounts, account information or questions and declarations are required.  Please check.";
            }
            else
            {
                return null;
            }
        }
    }
}
