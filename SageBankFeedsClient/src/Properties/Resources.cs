/*
 * Gives typed access to the assembly's embedded strings. Each property asks one shared
 * ResourceManager for its key on every read, so the text follows the current UI culture, and a key
 * that is not found yields null.
 */
using System.Resources;

namespace Sage.BankFeeds.Client.Properties
{
    /// <summary>
    /// The messages of Resources.resx.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource's full name. If no resources are found
        /// under it, every GetString throws MissingManifestResourceException instead of returning
        /// null.
        /// </summary>
        private static readonly ResourceManager Manager = new ResourceManager("Sage.BankFeeds.Client.Properties.Resources", typeof(Resources).Assembly);

        internal static string UserCancelled { get { return Manager.GetString("UserCancelled"); } }
        internal static string ServerStatus { get { return Manager.GetString("ServerStatus"); } }
        internal static string ErrorStatusNotAcceptedOrOK { get { return Manager.GetString("ErrorStatusNotAcceptedOrOK"); } }
        internal static string ErrorStatusNotOK { get { return Manager.GetString("ErrorStatusNotOK"); } }
        internal static string ErrorSageIDAuth { get { return Manager.GetString("ErrorSageIDAuth"); } }
        internal static string ErrorNoPageURL { get { return Manager.GetString("ErrorNoPageURL"); } }
        internal static string NoResponseFromServerRetry { get { return Manager.GetString("NoResponseFromServerRetry"); } }
        internal static string NoResponseFromServerMoreInfo { get { return Manager.GetString("NoResponseFromServerMoreInfo"); } }
        internal static string ServerTimeout { get { return Manager.GetString("ServerTimeout"); } }
        internal static string ErrorTimeout { get { return Manager.GetString("ErrorTimeout"); } }
        internal static string InvalidResponseFromServer { get { return Manager.GetString("InvalidResponseFromServer"); } }
        internal static string HTMLResponseFromServer { get { return Manager.GetString("HTMLResponseFromServer"); } }
        internal static string ErrorNoContent { get { return Manager.GetString("ErrorNoContent"); } }
        /// <summary>
        /// The key is looked up exactly as it is spelled here, so it must stay identical to the
        /// name in Resources.resx.
        /// </summary>
        internal static string CommsErrrorRetry { get { return Manager.GetString("CommsErrrorRetry"); } }
    }
}
