/*
 * Contract that builds an untyped final-submission object from RTIFinalSubmission.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEPSFinalSubmissionBuilder
    {
        object Build(ESubs.Model.Interfaces.RTIFinalSubmission finalSubmission);
    }
}
