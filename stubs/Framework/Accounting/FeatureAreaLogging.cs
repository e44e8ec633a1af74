// Stand-in for the accounting library's feature usage log (Sage.Accounting.Common.Factories):
// each record is written to the log.
using System;
using Sage.Common.Logging;

namespace Sage.Accounting.Common.Factories
{
    public class FeatureAreaLoggingFactory
    {
        public static FeatureAreaLoggingFactory Factory { get; } = new FeatureAreaLoggingFactory();

        public FeatureAreaLogging CreateNew() => new FeatureAreaLogging();
    }

    public class FeatureAreaLogging
    {
        private static readonly ILogger _logger = LoggingManager.GetLoggerForCurrentType();

        public DateTime DateTimeOfOpen { get; set; }
        public DateTime DateTimeOfClose { get; set; }
        public string UserName { get; set; }
        public string FormName { get; set; }
        public string Action { get; set; }
        public bool Child { get; set; }

        public void Update()
        {
            _logger.Info(string.Format("Feature area {0} ({1}) opened {2} closed {3} by {4}{5}",
                FormName, Action, DateTimeOfOpen, DateTimeOfClose, UserName, Child ? " as a child" : string.Empty));
        }
    }
}

namespace Sage.Accounting.Exceptions
{
    // Stand-in for the accounting library's business error.
    public class SageAccountingException : Exception
    {
        public SageAccountingException(string message)
            : base(message)
        {
        }
    }
}
