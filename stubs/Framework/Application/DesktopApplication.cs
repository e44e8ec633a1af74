// Stand-in for the framework's application object: the running application's services.
namespace Sage.Application.Factory
{
    public class DesktopApplication
    {
        public ConfigurableNameService ConfigurableNameService { get; } = new ConfigurableNameService();
    }
}
