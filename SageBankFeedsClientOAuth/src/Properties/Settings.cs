/*
 * Supplies two application-scoped sign-in defaults, a scope and a client id, that are read-only at
 * run time. Each property returns the value from the application's configuration, or its
 * DefaultSettingValue when the configuration has no entry. Every caller shares the one
 * synchronized instance held by Default.
 */
using System.Configuration;

namespace Sage.BankFeeds.Client.OAuth.Properties
{
    /// <summary>
    /// The sign-in defaults, used where the application's configuration leaves them out.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [ApplicationScopedSetting]
        [DefaultSettingValue("bankfeeds")]
        public string BankFeedsDefaultScope
        {
            // The indexer key has to match the property name, because the settings base looks up
            // the value and its attributes by that name.
            get { return (string)this["BankFeedsDefaultScope"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("bankfeeds-client")]
        public string BankFeedsDefaultClientId
        {
            get { return (string)this["BankFeedsDefaultClientId"]; }
        }
    }
}
