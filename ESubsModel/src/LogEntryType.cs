/*
 * Log severity levels with fixed numeric values, Information 0 through Error 2.
 */
namespace ESubs.Model
{
    public enum LogEntryType
    {
        Information = 0,
        Warning = 1,
        Error = 2
    }
}
