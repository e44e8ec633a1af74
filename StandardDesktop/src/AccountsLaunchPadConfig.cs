/*
 * Supplies launchpad configuration. The manager's Load builds a new config on each call. The
 * config's base address is read from an application setting and normalized to end in exactly one
 * slash, while the test flags are fixed values.
 */
using System;
using sgLaunchpad;

namespace StandardDesktop
{
    public class AccountsLaunchPadConfigManager : ILaunchpadConfigManager
    {
        public ILaunchpadConfig Load()
        {
            return new AccountsLaunchPadConfig();
        }
    }

    public class AccountsLaunchPadConfig : ILaunchpadConfig
    {
        public string BaseUri
        {
            get
            {
                string uri = string.Empty;
                const string pageKey = "Sage200LaunchpadUri";

                if (System.Configuration.ConfigurationManager.AppSettings[pageKey] != null)
                {                    
                    // Trim any trailing slashes if present so we can safely append a forward slash
                    string baseUri = System.Configuration.ConfigurationManager.AppSettings[pageKey].TrimEnd(new char[] { '/' });                    
                    Uri testUri = new Uri(baseUri);
                    uri = testUri.AbsoluteUri.TrimEnd(new char[] { '/' }) + "/";
                    return uri;
                }

                // An absent setting yields an empty string.
                return uri;
            }
        }

        public bool TestInLive
        {
            get { return false; }
        }

        public string TestHarnessUrl
        {
            get { return "index.html"; }
        }
    }
}
