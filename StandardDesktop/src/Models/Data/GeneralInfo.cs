/*
 * Builds the "General" section as a label-to-value dictionary. It holds the licence serial and
 * account numbers, the concurrent and web user counts, the company count from the client API, the
 * product variant, the application version, the report engine file version when that file is
 * present, and the running executable's path. Every value is read again on each call, and nothing
 * is cached between calls.
 */
using Sage.Accounting.Common;
using Sage.MMS.SAA.Client;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace StandardDesktop.Models.Data
{
    internal class GeneralInfo : ISystemInfo
    {
        public static readonly string DISPLAY_NAME = "General";
        private string SAGE_REPORTING_ENGINE_DLL = "Sage.Reporting.Engine.dll";

        public Dictionary<string, string> GetSystemInformations()
        {
            Dictionary<string, string> information = new Dictionary<string, string>();
            Licence licence = Sage.Accounting.Application.Licence;

            information.Add("Serial Number", licence.SoftwareEntitlement.SoftwareSerialNumber);
            information.Add("Account Number", licence.CustomerEntitlement.CustomerIdentifier);
            information.Add("Number of Users", licence.SoftwareEntitlement.TotalNumberOfConcurrentUser.ToString());
            information.Add("Number of Web Users", licence.SoftwareEntitlement.NumberOfActualNamedWebUsers.ToString());
            information.Add("Companies", SAAClientAPI.CompaniesGetAll().Count.ToString());

            string productVariant = string.Empty;
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attributes.Length > 0)
            {
                // Only the first AssemblyProductAttribute on the executing assembly is used; when
                // there is none, the variant stays empty.
                productVariant = ((AssemblyProductAttribute)attributes[0]).Product;
            }
            // The suffix is added only to a non-empty product name, so a missing attribute gives
            // an empty Variant rather than a lone " Professional".
            if (!string.IsNullOrEmpty(productVariant))
            {
                productVariant += " Professional";
            }
            information.Add("Variant", productVariant);
            information.Add("Version Number", Sage.Accounting.Application.VersionString);

            // The client install folder comes from the current user's registry hive, and the
            // engine DLL is looked for directly inside it.
            string programDir = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Sage\MMS").GetValue("ClientInstallLocation").ToString();
            string reportingEngineLocation = programDir + "\\" + SAGE_REPORTING_ENGINE_DLL;
            // When the DLL is absent, the report designer row is left out entirely rather than
            // added with an empty value.
            if (File.Exists(reportingEngineLocation))
            {
                FileVersionInfo ReportingEngineVersion = FileVersionInfo.GetVersionInfo(reportingEngineLocation);
                information.Add("Report Designer Version Number", ReportingEngineVersion.FileVersion);
            }
            information.Add("Client Program Directory", Application.ExecutablePath);

            return information;
        }
    }
}
