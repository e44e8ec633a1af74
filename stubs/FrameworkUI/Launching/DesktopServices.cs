// Stand-ins for services of the desktop framework: the preloader of the framework's assemblies
// (Sage.MMS.Desktop.Core), the Power BI connector installer (Sage.MMS.Desktop.Common) and the
// survey prompt (Sage.Desktop.Survey; no survey service is reached, the survey named by the site
// data is offered).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using Sage.Common.Utilities;

namespace Sage.MMS.Desktop.Core
{
    // Loads the assemblies that the program refers to on a background thread, so that the first
    // form opens sooner; Abort stops it.
    public static class Preloader
    {
        private static CancellationTokenSource _cancel;

        public static void Preload()
        {
            _cancel = new CancellationTokenSource();
            CancellationToken token = _cancel.Token;
            System.Reflection.Assembly entry = System.Reflection.Assembly.GetEntryAssembly();
            if (entry == null)
            {
                return;
            }
            Task.Run(() =>
            {
                foreach (System.Reflection.AssemblyName name in entry.GetReferencedAssemblies())
                {
                    if (token.IsCancellationRequested)
                    {
                        return;
                    }
                    try
                    {
                        System.Reflection.Assembly.Load(name);
                    }
                    catch (IOException)
                    {
                    }
                }
            }, token);
        }

        public static void Abort()
        {
            _cancel?.Cancel();
        }
    }
}

namespace Sage.MMS.Desktop.Common
{
    // Downloads the Power BI connector (address from the client settings, "PowerBIConnectorUri")
    // into the user's Power BI custom connector folder, and trusts its certificate thumbprints in
    // the Power BI policy key of the registry.
    public static class InstallPowerBI
    {
        private const string PolicyKey = @"Software\Policies\Microsoft\Power BI Desktop";

        public static string PowerBIConnectorUri => ConfigurationHelper.ClientAppSettings["PowerBIConnectorUri"];

        public static string PowerBITargetDirPath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Power BI Desktop", "Custom Connectors");

        private static string[] TrustedThumbprints()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(PolicyKey))
            {
                return key?.GetValue("TrustedCertificateThumbprints") as string[] ?? new string[0];
            }
        }

        public static bool ShouldInstallThumbprint(List<string> thumbprints) => thumbprints.Except(TrustedThumbprints()).Any();

        public static void InstallThumbprint(List<string> thumbprints)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(PolicyKey))
            {
                key.SetValue("TrustedCertificateThumbprints", TrustedThumbprints().Union(thumbprints).ToArray(), RegistryValueKind.MultiString);
            }
        }

        // Without administrator rights the policy key cannot be written; false then.
        public static bool ElevateAndInstallThumbprint(List<string> thumbprints)
        {
            try
            {
                InstallThumbprint(thumbprints);
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (System.Security.SecurityException)
            {
                return false;
            }
        }

        public static void InstallConnector()
        {
            if (string.IsNullOrEmpty(PowerBIConnectorUri))
            {
                throw new WebException("No address of the Power BI connector is configured.");
            }
            Directory.CreateDirectory(PowerBITargetDirPath);
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(PowerBIConnectorUri, Path.Combine(PowerBITargetDirPath, "Sage200.mez"));
            }
        }
    }
}

namespace Sage.Desktop.Survey
{
    public class SurveyLauncher
    {
        public void PromptForSurvey(string surveyID)
        {
            MessageBox.Show("A survey is waiting for you: " + surveyID, "Survey", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
