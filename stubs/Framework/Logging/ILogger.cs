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
    }
}
