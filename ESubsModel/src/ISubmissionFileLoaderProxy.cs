/*
 * Submission file loader contract that also reports a CompositeFormType.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface ISubmissionFileLoaderProxy : ISubmissionFileLoader
    {
        CompositeFormType CompositeFormType { get; }
    }
}
