// Stand-in for the framework's application object: the running application's services (names,
// reporting), its error handler and its connection (the administration service's session).
using System.Windows.Forms;
using Sage.Accounting.Reporting;
using Sage.Common.Utilities;
using Sage.MMS.SAA.Client;

namespace Sage.Application.Factory
{
    public class DesktopApplication
    {
        public ConfigurableNameService ConfigurableNameService { get; } = new ConfigurableNameService();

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
}
