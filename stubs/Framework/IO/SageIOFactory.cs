// Stand-in for the framework's storage factory (Sage.IO.SageIOFactory): the configured kind of
// site storage.
using Sage.Common.Utilities;

namespace Sage.IO
{
    public static class SageIOFactory
    {
        // "LocalStorage" unless the client settings name another storage type.
        public static string ConfiguredStorageType => ConfigurationHelper.ClientAppSettings["StorageType"] ?? "LocalStorage";
    }
}
