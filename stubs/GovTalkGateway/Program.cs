// Stand-in for the tax office's transaction gateway, on its own: serves at the URL given (e.g.
// http://127.0.0.1:8086/submission/) for the senders given as user:password, until the process is stopped.
using System;
using System.Linq;
using System.Threading;

namespace GovTalkGateway
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var senders = args.Skip(1).Select(a => a.Split(new[] { ':' }, 2)).ToDictionary(p => p[0], p => p[1]);
            using (var gateway = new GatewayServer(args[0], senders))
            {
                gateway.Start();
                Console.WriteLine("Transaction gateway stand-in at " + args[0] + " (Ctrl+C stops it)");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
