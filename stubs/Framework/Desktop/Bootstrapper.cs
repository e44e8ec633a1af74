// Stand-in for the desktop framework's prerequisite check (Sage.MMS.Desktop.Common.Bootstrapper):
// the .NET runtime must be 4.x; the Visual C++ runtimes are looked for in the registry on
// Windows, and other systems have no native code that needs them.
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace Sage.MMS.Desktop.Common
{
    public static class Bootstrapper
    {
        public static bool IsDotNetValid() => Environment.Version.Major >= 4;

        public static bool IsVC12RuntimeValid() => IsVCRuntimeInstalled("12.0");

        public static bool IsVC14RuntimeValid() => IsVCRuntimeInstalled("14.0");

        private static bool IsVCRuntimeInstalled(string version)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return true;
            }
            object installed = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\VisualStudio\" + version + @"\VC\Runtimes\x86", "Installed", 0);
            return Convert.ToInt32(installed) == 1;
        }

        public static string GetMessageBoxText(bool dotNetValid, bool vc12Valid, bool vc14Valid)
        {
            string missing = (dotNetValid ? string.Empty : " .NET Framework 4.8")
                + (vc12Valid ? string.Empty : " Visual C++ 2013 runtime")
                + (vc14Valid ? string.Empty : " Visual C++ 2015 runtime");
            return "These prerequisites are missing:" + missing + ". The installer will now run.";
        }

        // Runs the prerequisite installer beside the program; false when there is none or it fails.
        public static bool LaunchBootstrapper()
        {
            string installer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Bootstrapper.exe");
            if (!File.Exists(installer))
            {
                return false;
            }
            using (Process process = Process.Start(installer))
            {
                process.WaitForExit();
                return process.ExitCode == 0;
            }
        }
    }
}
