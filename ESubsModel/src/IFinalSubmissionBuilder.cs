/*
 * Generic contract turning RTIFinalSubmission into whatever element type T the implementer names.
 */
using ESubs.Model.Interfaces;
namespace ESubs.Model
{
    public interface IFinalSubmissionBuilder<T>
    {
        T Build(RTIFinalSubmission data);
    }
}
