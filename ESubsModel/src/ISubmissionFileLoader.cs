/*
 * Loader contracts: Load maps a message to log details, and a proxy also exposes the form type it
 * serves.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface ISubmissionFileLoaderProxy : ISubmissionFileLoader
    {
        CompositeFormType CompositeFormType { get; }
    }

    public interface ISubmissionFileLoader
    {
        ILogDetails Load(GovTalkMessage message);
        SchemaData SchemaData { get; }
    }
}
