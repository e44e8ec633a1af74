// Stand-in for the framework's configuration helper (Sage.Common.Utilities.ConfigurationHelper):
// installs the client certificates that ship in the program's Certificates folder into the
// current user's trusted root store.
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Sage.Common.Logging;

namespace Sage.Common.Utilities
{
    public static class ConfigurationHelper
    {
        private static readonly ILogger _logger = LoggingManager.GetLoggerForCurrentType();

        private static string CertificateFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Certificates");

        public static void InstallClientCertificates()
        {
            if (!Directory.Exists(CertificateFolder))
            {
                return;
            }
            X509Store store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            try
            {
                foreach (string file in Directory.GetFiles(CertificateFolder, "*.cer"))
                {
                    X509Certificate2 certificate = new X509Certificate2(file);
                    if (store.Certificates.Find(X509FindType.FindByThumbprint, certificate.Thumbprint, false).Count == 0)
                    {
                        store.Add(certificate);
                        _logger.Info("Installed certificate " + certificate.Subject + " (" + certificate.Thumbprint + ")");
                    }
                }
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>The program's application settings (appSettings of its configuration file).</summary>
        public static System.Collections.Specialized.NameValueCollection ClientAppSettings => System.Configuration.ConfigurationManager.AppSettings;
    }
}
