// Stand-in for the framework's contract of the configurable-name service
// (Sage.Application.Factory.IConfigurableNameService).
namespace Sage.Application.Factory
{
    public interface IConfigurableNameService
    {
        string GetConfigurableName(string text);
    }
}
