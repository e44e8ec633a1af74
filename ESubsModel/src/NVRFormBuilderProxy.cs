using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class NVRFormBuilderProxy : FormBuilderProxy
    {
        public override int GetSchemaYear(ISubmissionData submissionData)
        {
            // As for the NVR builders, the year is the submission's InYearSchema.
            return submissionData.InYearSchema;
        }
    }
}
