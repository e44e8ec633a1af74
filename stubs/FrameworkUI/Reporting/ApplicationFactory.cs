// Stand-in for the framework's application factory (Sage.Application.Factory): the running
// accounting application, with its configurable names, its reporting, its error handler and its
// connection (the session of the administration service).
using System.Windows.Forms;
using Sage.Accounting.Reporting;
using Sage.Common.Utilities;
using Sage.MMS.SAA.Client;

namespace Sage.Application.Factory
{
    public interface IConfigurableNameService
    {
        string GetConfigurableName(string name);
    }

    public static class ApplicationFactory
    {
        private static readonly SageApplication _application = new SageApplication();

        public static SageApplication CurrentApplication() => _application;

        public static SageApplication FetchApplication() => _application;
    }

    public class SageApplication
    {
        public IConfigurableNameService ConfigurableNameService { get; } = new ConfigurableNameService();

        public IReportingProxy ReportingApplication { get; } = new ReportingProxy();

        // Shows a known application error.
        public void ExceptionHandler(Sage.Common.Exceptions.ApplicationException exception)
        {
            MessageBox.Show(exception.Message, AppData.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void Disconnect() => SAADesktopAPI.Logoff();

        // No message service runs here, so there is none to stop.
        public void StopMessenger()
        {
        }
    }

    // A site may rename terms: the client setting "ConfigurableName.<term>" gives the new name.
    public class ConfigurableNameService : IConfigurableNameService
    {
        public string GetConfigurableName(string name) =>
            string.IsNullOrEmpty(name) ? name : ConfigurationHelper.ClientAppSettings["ConfigurableName." + name] ?? name;
    }
}
