/*
 * Holds the shared Agent header label and the RTI form builder contract, which adds
 * SupportedSchema.
 */
namespace ESubs.Model
{
    public static class IRHeaderStrings
    {
        public const string AgentLabel = "Agent";
    }
    
    public interface IRTIFormBuilder : IHmrcFormBuilder
    {
        SchemaData SupportedSchema { get; }
    }
}
