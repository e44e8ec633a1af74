/*
 * EPS structure rule over seven optional parts, adding final submission to the 2015 set. The
 * summary fails only when every reference is null and the allowance flag is false.
 */
namespace ESubs.Model
{
    public class EPSStructureValidator_2016 : EPSStructureValidator
    {
        protected override string GetValidationError(EPS.EmployerPaymentSummary eps)
        {
            if (eps.NoPaymentDates == null
                && eps.QuestionsAndDeclarations == null
                && eps.RecoverableAmountsYTD == null
                && eps.FinalSubmission == null
                && eps.PeriodOfInactivity == null
                && eps.EmpAllceIndSpecified == false
                && eps.Account == null)
            {
                return "At least one of no payment for period, period of inactivity, employment allowance indicator, recoverable amounts, account information, questions and declarations or final submission are required.  Please check.";
            }
            else
            {
                // Returning null tells the base Validate to record nothing.
                return null;
            }
        }
    }
}
