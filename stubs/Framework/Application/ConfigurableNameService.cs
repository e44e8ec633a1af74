// Stand-in for the framework's configurable-name service: puts the site's own terms into a text;
// the terms are the appSettings "ConfigurableName.<term>" = "<site's term>".
using System.Linq;
using Sage.Common.Utilities;

namespace Sage.Application.Factory
{
    public class ConfigurableNameService : IConfigurableNameService
    {
        private const string PREFIX = "ConfigurableName.";

        public string GetConfigurableName(string text)
        {
            var settings = ConfigurationHelper.ClientAppSettings;
            return settings.AllKeys.Where(k => k.StartsWith(PREFIX))
                .Aggregate(text, (current, key) => current.Replace(key.Substring(PREFIX.Length), settings[key]));
        }
    }
}
