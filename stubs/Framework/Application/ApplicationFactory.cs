// Stand-in for the framework's application factory (Sage.Application.Factory.ApplicationFactory):
// the running application.

namespace Sage.Application.Factory
{
    public static class ApplicationFactory
    {
        private static readonly DesktopApplication _application = new DesktopApplication();

        public static DesktopApplication FetchApplication()
        {
            return _application;
        }

        public static DesktopApplication CurrentApplication()
        {
            return _application;
        }
    }
}
