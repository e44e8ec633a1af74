/*
 * Installs a font only when a check reports it is needed, then installs client certificates,
 * logging any exception rather than letting it escape.
 */
using System;
using Sage.Common.Logging;
using Sage.Common.Utilities;
using Sage.MMS.Desktop.Common;

namespace RunElevatedInstallOperations
{
    class Program
    {
        static readonly ILogger _logger = LoggingManager.GetLoggerForCurrentType();

        static void Main(string[] args)
        {
            try
            {
                if (InstallFont.IsInstallRequired())
                {
                    InstallFont.Install();
                }
                // Runs whether or not the font was installed, but is skipped if the font step
                // throws, since both steps share one try block.
                ConfigurationHelper.InstallClientCertificates();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
    }
}
