/*
 * Takes the schema year as the year of DateCalculator's year end date for the submission's
 * PertainsToDate.
 */
namespace ESubs.Model
{
    public class P46CarFormBuilderProxy : FormBuilderProxy
    {
        public override int GetSchemaYear(ESubs.Model.Interfaces.ISubmissionData submissionData)
        {
            return DateCalculator.YearEndDateForDate(submissionData.PertainsToDate).Year;
        }
    }
}
