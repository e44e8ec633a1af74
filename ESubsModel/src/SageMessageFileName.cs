/*
 * Maps each Sage message stage to fixed names for the XML files its request and response are saved
 * under. The 01, 02 and 03 prefixes put the version check, initial and final files in exchange
 * order when sorted by name.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public static class SageMessageFileName
    {
        public const string VersionCheckRequestFileName = "01_SgVersionCheckRequest.xml";
        public const string InitialMessageRequestFileName = "02_SgInitialRequest.xml";
        public const string FinalMessageRequestFileName = "03_SgFinalRequest.xml";

        public const string VersionCheckResponseFileName = "01_SgVersionCheckResponse.xml";
        public const string InitialMessageResponseFileName = "02_SgInitialResponse.xml";
        public const string FinalMessageResponseFileName = "03_SgFinalResponse.xml";

        public static string GetRequestFileName(SageMessageType messageType)
        {
            return GetFileName(messageType, true);
        }

        public static string GetResponseFileName(SageMessageType messageType)
        {
            return GetFileName(messageType, false);
        }

        /// <summary>
        /// When request is true the request name is chosen; otherwise the response name is chosen.
        /// </summary>
        private static string GetFileName(SageMessageType messageType, bool request)
        {
            switch (messageType)
            {
                case SageMessageType.VersionCheck: return request ? VersionCheckRequestFileName : VersionCheckResponseFileName;
                case SageMessageType.Initial: return request ? InitialMessageRequestFileName : InitialMessageResponseFileName;
                case SageMessageType.Final: return request ? FinalMessageRequestFileName : FinalMessageResponseFileName;
            }
            // Any other message type yields an empty string rather than an exception.
            return string.Empty;
        }
    }
}
