/*
 * Reports facts about the host machine: Windows version and service pack, installed .NET Framework
 * versions, Silverlight version, processor speeds, physical memory, primary screen size and the
 * executing assembly's file version. Each property reads the registry, WMI, the Environment class
 * or WinForms SystemInformation again on every get, with no caching and no shared state. OSVersion
 * tries the registry major and minor numbers first, then a Windows 8.x correction, then the
 * version the runtime reports.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Reflection;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Management;
using System.Globalization;

namespace ESubs.Model
{
  public static class EnvironmentDetector
  {

    #region public constants
    public const string SilverlightRegistryKey = @"AGControl.AGControl\CurVer";
    public const string DotNetRegistryKey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\";
    public const string ProcessorRegistryKey = @"HARDWARE\DESCRIPTION\System\CentralProcessor\";
    
    #endregion

    #region public properties
    public static Version OSVersion
    {
      // Takes the first non-null source. For example, registry numbers 10 and 0 give 10.0; without
      // them, a reported 6.2 goes through Win8, and any other reported version is returned
      // unchanged.
      get { return Win10orLater() ?? Win8() ?? Environment.OSVersion.Version; }
    }

    public static int Platform
    {
      // Always the Win32NT enum value, 2, whatever the host is.
      get { return (int)PlatformID.Win32NT; }
    }

    public static string OSServicePack
    {
      get { return Environment.OSVersion.ServicePack; }
    }

    public static ReadOnlyCollection<string> DotNetVersions
    {
      get
      {
        var versions = new List<string>();

        var dotNetRegistryKey = Registry.LocalMachine.OpenSubKey(DotNetRegistryKey);
        // Each subkey's full registry path goes to DirectoryInfo only to take its last segment, so
        // a path ending in NDP\v4 gives "v4"; subkeys whose names do not start with "v" are
        // dropped.
        foreach (var key in dotNetRegistryKey.GetSubKeyNames())
        {
          var subKey = new System.IO.DirectoryInfo(dotNetRegistryKey.OpenSubKey(key).Name);
          var dotNetVer = subKey.Name;
          if (dotNetVer.StartsWith("v"))
          {
            versions.Add(dotNetVer);
          }
        }
        return new ReadOnlyCollection<string>(versions);
      }
    }

    public static string SilverlightVersion
    {
      get
      {
        var registryKey = Registry.ClassesRoot.OpenSubKey(SilverlightRegistryKey);
        if (registryKey != null)
        {
          var version = (string)registryKey.GetValue("");
          if (version != null)
          {
            // Strips the ProgID prefix, so a default value of "AgControl.AgControl.5.1" yields
            // "5.1"; a missing key or value gives an empty string.
            version = version.Replace("AgControl.AgControl.", string.Empty);
            if (version != null) return version;
          }
        }
        return string.Empty;
      }
    }

    public static ReadOnlyCollection<double> ProcessorGHz
    {
      get
      {
        var versions = new List<double>();

        var cpuRegistryKey = Registry.LocalMachine.OpenSubKey(ProcessorRegistryKey);
        foreach (var key in cpuRegistryKey.GetSubKeyNames())
        {
          // Adds one entry per processor subkey, and the "~MHz" value is divided by 1000, so 2400
          // becomes 2.4.
          var speed = cpuRegistryKey.OpenSubKey(key).GetValue("~MHz");
          var value = Convert.ToDouble(speed, CultureInfo.InvariantCulture);
          versions.Add(value / 1000);
        }
        return new ReadOnlyCollection<double>(versions);
      }
    }

    public static double MemoryMB
    {
      get
      {
        var memory = 0.0;

        try
        {
          // Sums TotalPhysicalMemory over every returned system object and converts bytes to MB,
          // e.g. 8589934592 / 1048576 = 8192. Any WMI failure is logged, and the sum so far (0 if
          // nothing was read) is returned.
          var windowsEnvironmentInfo = new ManagementObjectSearcher("Select * From Win32_ComputerSystem");

          foreach (var result in windowsEnvironmentInfo.Get())
          {
            memory += Convert.ToDouble(result["TotalPhysicalMemory"], CultureInfo.InvariantCulture) / 1048576;
          }
        }
        catch (Exception e)
        {
          Logger.Log(e, "Failed to read Physical machine memory.");
        }

        return memory;
      }
    }

    public static Size ScreenResolution
    {
      get{ return SystemInformation.PrimaryMonitorSize; }
    }

    public static Version AssemblyVersion
    {
        get
        {
            var version =
                ((Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute),
                                                                      false)[0] as AssemblyFileVersionAttribute).Version);
            return new Version(version);
        }
    }

    #endregion

    #region private methods

    private static Version Win10orLater()
    {
      var major = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion","CurrentMajorVersionNumber",null);
      var minor = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentMinorVersionNumber", null);

      // Both values must come back as ints (registry DWORDs); if either is absent, GetValue gives
      // null and this method returns null.
      if (major is int && minor is int)
        return new Version((int)major, (int)minor);
      
      return null;
    }

    private static Version Win8()
    {
      var osVersion = Environment.OSVersion.Version;

      // The registry CurrentVersion string is checked only when the runtime reports 6.2. If it
      // parses as 6.3, that value replaces the reported one; otherwise 6.2 is returned. Any other
      // version returns null so that OSVersion falls back.
      if (osVersion.Major == 6 && osVersion.Minor == 2)
      {
        var registryKeyValue = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion",
                                                 "CurrentVersion", null) as string;
        decimal nr;
        if (registryKeyValue != null && decimal.TryParse(registryKeyValue, out nr) && nr == 6.3m)
          osVersion = new Version(registryKeyValue);
        
        return osVersion;
      }
      return null;
    }

    private static bool IsZero(double value)
    {
      return Math.Abs(value) < 0.001;
    }
    #endregion
  }

}
