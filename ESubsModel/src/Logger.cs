using System;
using System.IO;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// The engine's own diagnostic log. Each call becomes a LogEntry that the log writer appends to
    /// ESubs.log in the user's local application data folder; a failure to write is swallowed, so
    /// logging never stops a submission.
    /// </summary>
    public static class Logger
    {
        private static readonly ILogWriter Writer = new LogFileWriter(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ESubs", "ESubs.log"));

        public static void Log(LogEntryType type, string message)
        {
            Writer.Write(new LogEntry(type, message, null));
        }

        /// <summary>
        /// Exceptions are logged as errors, with the exception's text after the message.
        /// </summary>
        public static void Log(Exception exception, string message)
        {
            Writer.Write(new LogEntry(LogEntryType.Error, message, exception));
        }

        private class LogFileWriter : ILogWriter
        {
            private readonly string _filePath;
            private readonly object _lock = new object();

            public LogFileWriter(string filePath)
            {
                _filePath = filePath;
            }

            public void Write(LogEntry logEntry)
            {
                try
                {
                    lock (_lock)
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
                        File.AppendAllText(_filePath, logEntry + Environment.NewLine);
                    }
                }
                catch (Exception)
                {
                    // The log is only a diagnostic aid.
                }
            }

            public void DeleteLog()
            {
                lock (_lock)
                {
                    File.Delete(_filePath);
                }
            }
        }
    }
}
