/*
 * Contract loading a GovTalkMessage into ILogDetails and exposing SchemaData.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface ISubmissionFileLoader
    {
        SchemaData SchemaData { get; }
        ILogDetails Load(GovTalkMessage message);
    }
}
