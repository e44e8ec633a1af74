/*
 * Takes the schema year directly from the submission's InYearSchema setting, not from its dates.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EASFormBuilderProxy : FormBuilderProxy
    {
        public override int GetSchemaYear(ISubmissionData submissionData)
        {
            return submissionData.InYearSchema;
        }
    }
}
