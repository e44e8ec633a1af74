/*
 * Contract writing LogEntry values to a log and deleting that log.
 */
namespace ESubs.Model.Interfaces
{
    public interface ILogWriter
    {
        void Write(LogEntry logEntry);
        void DeleteLog();
    }
}
