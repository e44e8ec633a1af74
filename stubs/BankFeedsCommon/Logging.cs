// Stand-in for the bank-feeds common library's log (Sage.BankFeeds.Client.Common): writes to standard error.
using System;

namespace Sage.BankFeeds.Client.Common
{
    public class Logging
    {
        public static readonly Logging Instance = new Logging();

        public void LogError(string message)
        {
            Console.Error.WriteLine("BankFeeds error: " + message);
        }

        public void LogException(string source, Exception ex)
        {
            LogError(source + ": " + ex);
        }
    }
}
