/*
 * EPS structure rule that fails only when no payment dates, questions and declarations and
 * recoverable amounts are all null. Any one of them present passes.
 */
namespace ESubs.Model
{
    public class EPSStructureValidator_2014 : EPSStructureValidator
    {
        protected override string GetValidationError(EPS.EmployerPaymentSummary eps)
        {
            if (eps.NoPaymentDates == null
                && eps.QuestionsAndDeclarations == null
                && eps.RecoverableAmountsYTD == null)
            {
                return "At least one of no payment for period, recoverable amounts or questions and declarations are required.  Please check.";
            }
            else
            {
                // Returning null tells the base Validate to record no error.
                return null;
            }
        }
    }
}
