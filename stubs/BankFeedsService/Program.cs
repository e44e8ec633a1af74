// Stand-in for the bank-feeds REST service, on its own: serves at the URL given (e.g. http://127.0.0.1:8085/)
// until the process is stopped.
using System;
using System.Threading;

namespace BankFeedsService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (var server = new BankFeedsServer(args[0]))
            {
                server.Start();
                Console.WriteLine("Bank feeds service stand-in at " + args[0] + " (Ctrl+C stops it)");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
