/*
 * Holds one diagnostic entry, stamped with local time when it is created, and renders it as text
 * with any exception after the message.
 */
using System;

namespace ESubs.Model
{
    /// <summary>
    /// One line of the engine's diagnostic log, as handed to an ILogWriter.
    /// </summary>
    public class LogEntry
    {
        public LogEntry(LogEntryType type, string message, Exception exception)
        {
            // The time is taken at construction, not when the writer appends the entry.
            Date = DateTime.Now;
            Type = type;
            Message = message;
            Exception = exception;
        }

        public DateTime Date { get; private set; }
        public LogEntryType Type { get; private set; }
        public string Message { get; private set; }
        public Exception Exception { get; private set; }

        public override string ToString()
        {
            var text = Date.ToString("yyyy-MM-dd HH:mm:ss") + " " + Type + ": " + Message;
            // With no exception the entry is one line; otherwise the exception's own text follows
            // on new lines, so one entry can span several lines.
            return Exception == null ? text : text + Environment.NewLine + Exception;
        }
    }
}
