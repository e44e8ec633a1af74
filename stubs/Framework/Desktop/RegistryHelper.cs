// Stand-in for the framework's registry defaults (Sage.Common.Configuration.RegistryHelper): the
// desktop's per-user registry values are created where missing, then the configuration step
// given runs.
using System;
using Microsoft.Win32;

namespace Sage.Common.Configuration
{
    public static class RegistryHelper
    {
        public static void CreateSage200DesktopDefaults(Action initialiseConfiguration)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Sage\MMS"))
            {
                if (key.GetValue("ClientInstallLocation") == null)
                {
                    key.SetValue("ClientInstallLocation", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
                }
            }
            initialiseConfiguration();
        }
    }
}
