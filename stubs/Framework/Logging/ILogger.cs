// Stand-in for the framework's logging library (Sage.Common.Logging): the logger interface.
using System;

namespace Sage.Common.Logging
{
    public interface ILogger
    {
        void Info(string message);
        void Error(Exception exception);
        void Debug(string message);
        void Debug(string message, Exception exception);
        void Error(string message, Exception exception);
        void Error(string message);
        void Warn(string message);
        void Fatal(string message, Exception exception);
        void InfoFormat(string format, params object[] args);
        void UnhandledException(Exception exception);
    }
}
