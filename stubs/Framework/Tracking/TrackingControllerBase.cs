// Stand-in for the framework's usage analytics (Sage.Common.Tracking): no analytics service is
// reached; each update is written to the log.
using Sage.Common.Logging;

namespace Sage.Common.Tracking
{
    public enum TrackingUpdateType
    {
        UpdateAccountDetails,
        Interface
    }

    public static class TrackingControllerBase
    {
        private static readonly ILogger _logger = LoggingManager.GetLoggerForCurrentType();

        public static void UpdateAnalytics(TrackingUpdateType type, object[] data)
        {
            _logger.Debug("Analytics " + type + ": " + string.Join(", ", data));
        }
    }
}
