/*
 * Builds the "System Details" section by merging several dictionaries, each from its own source.
 * WMI queries give the processor, default printer, operating system, a lettered volume and the
 * computer's domain. Environment variables, the current culture, ComputerInfo and the registry
 * give memory, default browser, Internet Explorer, Office and .NET versions. The injected
 * Sage200InformationManager supplies a SQL Server version string, which is cleaned here, and a
 * live internet check is added. GetSystemInformations combines the helper dictionaries in a fixed
 * order; nothing is cached, so every call repeats the WMI, registry and network queries.
 */
using StandardDesktop.Helper;
using StandardDesktop.Managers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic.Devices;
using Microsoft.Win32;

namespace StandardDesktop.Models.Data
{
    internal class HardwareInfo : ISystemInfo
    {
        private const string DOT_NET_REGISTRY_PATH = @"SOFTWARE\Microsoft\NET Framework Setup\NDP";
        private const string WMI_PROCESSOR = "Win32_Processor";
        private const string WMI_PRINTER = "Win32_Printer";
        private const string WMI_VOLUME = "Win32_Volume";
        private const string WMI_COMPUTERSYSTEM = "Win32_ComputerSystem";
        private const string WMI_OPERATINGSYSTEM = "Win32_OperatingSystem";
        private const string WMI_NETWORKADAPTER = "Win32_NetworkAdapter";
        /// <summary>
        /// This marker is returned by both GetValFromProp overloads for a missing or null value,
        /// and GetWMIHardwareInformation drops any row whose value contains it.
        /// </summary>
        private const string NO_INFO_ERROR = "Error: Could not retrieve info";
        private const string SQL_SERVER_VERSION = "SQL Server Version";
        /// <summary>
        /// The manager is the shared Sage data source; in this class only GetSQLVersionInformation
        /// reads it.
        /// </summary>
        private Sage200InformationManager _manager;

        public static readonly string DISPLAY_NAME = "System Details";

        public HardwareInfo(Sage200InformationManager manager)
        {
            _manager = manager;
        }

        /// <summary>
        /// Sections are merged through CombineWith in this order: WMI hardware, environment,
        /// culture, memory/browser/IE/Office, .NET, SQL Server, then network.
        /// </summary>
        public Dictionary<string, string> GetSystemInformations()
        {
            Dictionary<string, string> systemInfo = new Dictionary<string, string>();

            // Get System Info
            Dictionary<string, string> hardwareInfo = GetWMIHardwareInformation();
            systemInfo = systemInfo.CombineWith(hardwareInfo);

            // Get Environment info
            Dictionary<string, string> envInfo = GetEnvironmentInformation();
            systemInfo = systemInfo.CombineWith(envInfo);

            // Get Culture info
            Dictionary<string, string> cultureInfo = GetCultureInformation();
            systemInfo = systemInfo.CombineWith(cultureInfo);

            // Get Miscellaneous info
            Dictionary<string, string> miscInfo = GetMiscellaneousInformation();
            systemInfo = systemInfo.CombineWith(miscInfo);

            // Get .Net version info
            Dictionary<string, string> dotNetVersions = GetDotNetVersionsInformation();
            systemInfo = systemInfo.CombineWith(dotNetVersions);

            // Get installed SQL version
            Dictionary<string, string> sqlVersionInfo = GetSQLVersionInformation();
            systemInfo = systemInfo.CombineWith(sqlVersionInfo);

            // Get Network info
            Dictionary<string, string> networkInfo = GetNetworkInformation();
            systemInfo = systemInfo.CombineWith(networkInfo);

            return systemInfo;
        }

        private Dictionary<string, string> GetEnvironmentInformation()
        {
            return new Dictionary<string, string>()
            {
                {"Computer Name", Environment.MachineName },
                {"Domain", Environment.UserDomainName },
                {"Username", Environment.UserName },
                {"Windows Directory" , Environment.GetEnvironmentVariable("windir") }
            };
        }

        private Dictionary<string, string> GetCultureInformation()
        {
            return new Dictionary<string, string>()
            {
                {"PC Region", CultureInfo.CurrentCulture.NativeName }
            };
        }

        private Dictionary<string, string> GetMiscellaneousInformation()
        {
            Dictionary<string, string> info = new Dictionary<string, string>();

            ComputerInfo computerInfo = new ComputerInfo();

            // Memory Info
            info.Add("Memory", string.Format("{0} (Free: {1})", ByteConverter.GetByteValue((long)computerInfo.TotalPhysicalMemory, 2), ByteConverter.GetByteValue((long)computerInfo.AvailablePhysicalMemory, 2)));


            // Default browser info
            using (RegistryKey rsRegUP = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice"))
            {
                // The Default Browser row is added only when both the per-user http UserChoice key
                // and its Progid value exist.
                if (rsRegUP != null)
                {
                    if (rsRegUP.GetValue("Progid") != null)
                    {
                        string default_browser = string.Empty;
                        // Known Progid values map to display names; any other value is reported as
                        // "Unrecognised Browser".
                        switch (rsRegUP.GetValue("Progid").ToString())
                        {
                            case "IE.HTTP":
                                default_browser = "Internet Explorer";
                                break;
                            case "FirefoxURL":
                                default_browser = "Firefox";
                                break;
                            case "ChromeHTML":
                                default_browser = "Chrome";
                                break;
                            case "OperaStable":
                                default_browser = "Opera";
                                break;
                            case "AppXq0fevzme2pys62n3e0fbqa7peapykr8v":
                                default_browser = "Edge";
                                break;
                            default:
                                default_browser = "Unrecognised Browser";
                                break;
                        }

                        info.Add("Default Browser", default_browser);
                    }
                }
            }
            // Internet Explorer
            info.Add("Internet Explorer",
                     Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Internet Explorer").GetValue("svcVersion").ToString());

            // Checking office version
            Dictionary<string, string> officeVersion = new Dictionary<string, string>();
            // Entries are written newest first because the loop below stops at the first installed
            // version, so the newest Office that has an InstallRoot key is the one reported.
            officeVersion.Add("16.0", "Office 2016");
            officeVersion.Add("15.0", "Office 2013");
            officeVersion.Add("14.0", "Office 2010");
            officeVersion.Add("12.0", "Office 2007");
            officeVersion.Add("11.0", "Office 2003");
            officeVersion.Add("10.0", "Office XP");
            officeVersion.Add("9.0", "Office 2000");
            officeVersion.Add("8.0", "Office 98");
            officeVersion.Add("7.0", "Office 97");
            for (int i = 0; i < officeVersion.Count; i++)
            {
                RegistryKey rsReg = Registry.LocalMachine.OpenSubKey(string.Format(@"SOFTWARE\Microsoft\Office\{0}\Common\InstallRoot", officeVersion.Keys.ElementAt(i)));
                if (rsReg != null)
                {
                    info.Add("Microsoft Office Version", officeVersion.Values.ElementAt(i));
                    // Setting i to Count ends the loop after the first match, so at most one
                    // Office row is added; with no match there is no row.
                    i = officeVersion.Count;
                }
            }

            return info;
        }

        private Dictionary<string, string> GetDotNetVersionsInformation()
        {
            Dictionary<string, string> info = new Dictionary<string, string>();
            List<string> dotnetVersions = new List<string>();

            // get versions from keys
            RegistryKey dotNetKey = Registry.LocalMachine.OpenSubKey(DOT_NET_REGISTRY_PATH);
            // Each subkey of the NDP key is a candidate framework entry.
            List<string> keyList = dotNetKey.GetSubKeyNames().ToList();

            // Removing currently null keys
            keyList = keyList.Where(x => x[0] == 'v').ToList();

            // Removing duplicate v4.0 KB2468871
            if (keyList.Contains("v4.0") && keyList.Contains("v4"))
            {
                keyList.Remove("v4.0");
            }
            foreach (var keyName in keyList)
            {
                // SP defaults to 0 when absent, and a non-zero value is appended; for example, key
                // v3.5 with SP 1 becomes "v3.5 sp1".
                int sp = Convert.ToInt32(dotNetKey.OpenSubKey(keyName).GetValue("SP", 0));
                if (sp != 0)
                {
                    dotnetVersions.Add(keyName + string.Format(" sp{0}", sp));
                }
                else
                {
                    dotnetVersions.Add(keyName);
                }
            }

            // Now if we have v4 or v4.5 - get the latest version
            // https://msdn.microsoft.com/en-gb/library/hh925568(v=vs.110).aspx
            // Hit this one that indicates 4.5 onwards use the following
            string subkey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";

            // To setup 4.5 etc...
            Dictionary<int, string> releaseIndicator = new Dictionary<int, string>(){
                {528040, "v4.8"},
                {461808, "v4.7.2"},
                {461308, "v4.7.1"},
                {460798, "v4.7"},
                {394802, "v4.6.2"},
                {394254, "v4.6.1"},
                {393295, "v4.6"},
                {379893, "v4.5.2"},
                {378675, "v4.5.1"},
                {378389, "v4.5"} };

            // now get corresponding value and set version
            int releaseVersion;
            // The v4\Full key is opened through the 32-bit registry view. The Release table above
            // is written highest first, and the loop takes the first threshold the value meets or
            // exceeds. For example, a Release of 461814 is below 528040 but at least 461808, so
            // "v4.7.2" is added.
            using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(subkey))
            {
                releaseVersion = 0;
                // Without the key or its Release value, releaseVersion stays 0 and no 4.5-or-later
                // entry is added.
                if (ndpKey != null && ndpKey.GetValue("Release") != null)
                {
                    // The unboxing cast needs the value to come back as an int, as a registry
                    // DWORD value does.
                    releaseVersion = (int)ndpKey.GetValue("Release");
                    for (int i = 0; i <= releaseIndicator.Count - 1; i++)
                    {
                        if (releaseVersion >= releaseIndicator.ElementAt(i).Key)
                        {
                            dotnetVersions.Add(releaseIndicator.ElementAt(i).Value);
                            // Setting i to Count stops after the first match, so only one
                            // 4.5-or-later version is listed; a value below 378389 adds none.
                            i = releaseIndicator.Count;
                        }
                    }
                }
            }
            // All versions go into one comma-separated row, for example "v3.5 sp1, v4, v4.8".
            info.Add("Microsoft .Net Version(s)", string.Join(", ", dotnetVersions));
            return info;
        }

        private Dictionary<string, string> GetNetworkInformation()
        {
            Dictionary<string, string> info = new Dictionary<string, string>();

            bool isOnline = false;
            // Connectivity is judged by whether a read stream to a fixed web address opens. Any
            // exception leaves isOnline false and is swallowed, so the row is always added.
            try
            {
                using (var webClient = new WebClient())
                using (webClient.OpenRead("http://www.google.com"))
                {
                    isOnline = true;
                }
            }
            catch
            { }

            info.Add("Internet Connection", isOnline ? "Yes" : "No");

            return info;
        }

        private Dictionary<string, string> GetSQLVersionInformation()
        {
            // This takes every manager entry whose key contains "SQL Server Version", but only the
            // first entry's value is cleaned.
            Dictionary<string, string> info = _manager.GetSage200DataDictionary(x => x.Key.Contains(SQL_SERVER_VERSION));
            string sqlVersion = info.First().Value;

            // The first regex keeps the leading text up to the first gap of three spaces. The
            // replacement then shortens any parenthesised group ending in X or x plus two digits
            // to just that token. For example, "Name - 1.0 (Build X64)   extra" becomes "Name -
            // 1.0 (X64)".
            Regex sqlRegex = new Regex(@"((?!   ).)+");
            sqlVersion = Regex.Replace(sqlRegex.Match(sqlVersion).Value, @"(?<=\()([^\)]+?)?([Xx]\d\d)(?=\))", m => m.Groups[2].Value);
            info[SQL_SERVER_VERSION] = sqlVersion;

            return info;
        }

        private Dictionary<string, string> GetWMIHardwareInformation()
        {
            // The bitness suffix is built into the format string, so the Operating System row
            // reads "<Caption> (X64). Version: <Version>" on a 64-bit OS.
            string addToOS = Environment.Is64BitOperatingSystem ? "(X64)" : "(X86)";
            Dictionary<string, string> info = new Dictionary<string, string>();
            List<WMIInfo> infos = new List<WMIInfo>();
            // Each WMIInfo names a WMI class, the property or properties to read, and the row
            // label. Multi-property entries also carry a format whose placeholders follow the
            // order of the property list.
            infos.Add(new WMIInfo(WMI_PROCESSOR, "Name", "Processor"));
            infos.Add(new WMIInfo(WMI_PRINTER, "Name", "Default Printer"));
            infos.Add(new WMIInfo(WMI_OPERATINGSYSTEM, new List<string>() { "Caption", "Version" }, "Operating System", "{0} " + addToOS + ". Version: {1}"));
            infos.Add(new WMIInfo(WMI_VOLUME, new List<string>() { "Name", "Capacity", "FreeSpace" }, "Hard Drive", "{0} Capacity: {1} (Free: {2})"));
            infos.Add(new WMIInfo(WMI_COMPUTERSYSTEM, "Domain", "Network Type"));

            foreach (var WMIinfo in infos)
            {
                // Every instance of the class is visited; the flags below decide which instances
                // may produce a row.
                using (ManagementObjectSearcher objOSDetails = new ManagementObjectSearcher("select * from " + WMIinfo.WMIKey))
                {
                    ManagementObjectCollection objOSDetailsCollection = objOSDetails.Get();
                    foreach (ManagementObject mgtObject in objOSDetailsCollection)
                    {
                        string propValString = string.Empty;
                        // get properties
                        if (!string.IsNullOrWhiteSpace(WMIinfo.WMIPropName))
                        {
                            // A non-blank WMIPropName marks a single-property entry; otherwise the
                            // list overload is used.
                            propValString = GetValFromProp(mgtObject, WMIinfo.WMIPropName);
                        }
                        else
                        {
                            propValString = GetValFromProp(mgtObject, WMIinfo.WMIPropNames, WMIinfo.WMIValueFormat);
                        }
                        if (WMIinfo.WMIKey == WMI_COMPUTERSYSTEM && WMIinfo.WMIPropName == "TotalPhysicalMemory")
                        {
                            long memory = 0;
                            if (long.TryParse(propValString, out memory))
                            {
                                propValString = ByteConverter.GetByteValue(memory, 2);
                            }
                        }

                        // A printer counts only when its Default property is true, so only the
                        // default printer can be reported; for other classes this flag is true.
                        bool printerIsDefault = WMIinfo.WMIKey != WMI_PRINTER ||
                                                WMIinfo.WMIKey == WMI_PRINTER &&
                                                mgtObject.Properties["Default"].Value != null &&
                                                (bool)mgtObject.Properties["Default"].Value;

                        // Volumes with a null DriveLetter are skipped; for other classes this flag
                        // is true.
                        bool volumeIsAssigned = WMIinfo.WMIKey != WMI_VOLUME ||
                                                WMIinfo.WMIKey == WMI_VOLUME &&
                                                mgtObject.Properties["DriveLetter"].Value != null;

                        bool networkIsConnected = WMIinfo.WMIKey != WMI_NETWORKADAPTER ||
                                                  WMIinfo.WMIKey == WMI_NETWORKADAPTER &&
                                                  mgtObject.Properties["NetConnectionID"] != null;

                        bool canUse = printerIsDefault && volumeIsAssigned && networkIsConnected;

                        // Values containing the error marker are dropped, and only the first
                        // qualifying instance per label is kept, for example the first lettered
                        // volume for Hard Drive.
                        if (canUse && !propValString.Contains(NO_INFO_ERROR) && !info.Keys.Contains(WMIinfo.WMIDisplayName))
                        {
                            info.Add(WMIinfo.WMIDisplayName, propValString);

                            // Get processor count
                            if (WMIinfo.WMIDisplayName.Contains("Processor"))
                            {
                                // The logical processor count from Environment is added once,
                                // right after the first processor row.
                                info.Add("Processor Count", Environment.ProcessorCount.ToString());
                            }
                        }
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// Returns the property's value as text, or NO_INFO_ERROR when the object, the property or
        /// its value is null.
        /// </summary>
        private string GetValFromProp(System.Management.ManagementBaseObject obj, string propName)
        {
            string returnVal = NO_INFO_ERROR;
            if (obj != null && obj.Properties[propName] != null && obj.Properties[propName].Value != null)
            {
                returnVal = obj.Properties[propName].Value.ToString();
            }
            return returnVal;
        }

        /// <summary>
        /// Each property is read in list order into the format's positional arguments. A missing
        /// value puts the error marker in its slot, and the caller then drops the whole row.
        /// </summary>
        private string GetValFromProp(System.Management.ManagementBaseObject obj, List<string> propNames, string format)
        {
            List<string> valueStrings = new List<string>();

            foreach (string propName in propNames)
            {
                string returnVal = NO_INFO_ERROR;
                if (obj != null && obj.Properties[propName] != null && obj.Properties[propName].Value != null)
                {
                    returnVal = obj.Properties[propName].Value.ToString();
                }
                // Capacity and FreeSpace are byte counts converted through ByteConverter; a
                // non-numeric value, such as the error marker, is left unchanged.
                if (propName == "Capacity" || propName == "FreeSpace")
                {
                    long bytes = 0;
                    if (long.TryParse(returnVal, out bytes))
                    {
                        returnVal = ByteConverter.GetByteValue(bytes, 2);
                    }
                }
                valueStrings.Add(returnVal);
            }

            return string.Format(format, valueStrings.ToArray());
        }
    }
}
