// Stand-in for the framework's exception manager (Sage.Common.Exceptions.ExceptionManager): an
// unexpected exception is logged.
using System;
using Sage.Common.Logging;

namespace Sage.Common.Exceptions
{
    public static class ExceptionManager
    {
        private static readonly ILogger _logger = LoggingManager.GetLoggerForCurrentType();

        public static void HandleUnexpectedException(Exception exception)
        {
            _logger.Error("Unexpected exception", exception);
        }
    }
}
