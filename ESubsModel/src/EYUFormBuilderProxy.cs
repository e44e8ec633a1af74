/*
 * Uses the calendar year of the tax year end date for the submission's pertains-to date as the
 * schema year.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUFormBuilderProxy : FormBuilderProxy
    {
        public override int GetSchemaYear(ISubmissionData submissionData)
        {
            return DateCalculator.YearEndDateForDate(submissionData.PertainsToDate).Year;
        }
    }
}
