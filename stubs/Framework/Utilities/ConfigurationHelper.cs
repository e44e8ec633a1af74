// Stand-in for the framework's configuration helper (Sage.Common.Utilities.ConfigurationHelper):
// installs the client certificates that ship in the program's Certificates folder into the
// current user's trusted root store.
using System;
using System.Configuration;
using System.Linq;
using System.Security.Principal;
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

        // True while a shipped certificate is missing from the current user's trusted root store.
        public static bool InstallCertificatesRequired
        {
            get
            {
                if (!Directory.Exists(CertificateFolder))
                {
                    return false;
                }
                X509Store store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadOnly);
                try
                {
                    return Directory.GetFiles(CertificateFolder, "*.cer").Any(file =>
                        store.Certificates.Find(X509FindType.FindByThumbprint, new X509Certificate2(file).Thumbprint, false).Count == 0);
                }
                finally
                {
                    store.Close();
                }
            }
        }

        public static bool IsRunAsAdministrator =>
            new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);

        /// <summary>The program's application settings (appSettings of its configuration file).</summary>
        public static System.Collections.Specialized.NameValueCollection ClientAppSettings => System.Configuration.ConfigurationManager.AppSettings;

        // Reads the program's configuration file again.
        public static void Init()
        {
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
