/*
 * Starts a BankFeedsServer on a loopback port that was free a moment before, and gives each test a
 * new WebConsumer whose data folder sits under one temporary root. Disposing stops the server and
 * deletes that root with everything in it. The static helpers act for the user: Visit fetches a
 * page the service handed back, and LinkBank visits the link page, then reads the accounts back.
 * xUnit builds one fixture for each test class that asks for it, so that class's tests share the
 * server and the root.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BankFeedsService;
using Sage.BankFeeds.Client;

namespace Tests.BankFeeds
{
    /// <summary>The bank-feeds service stand-in on a free loopback port, and sign-in stores in a temporary folder.</summary>
    public class BankFeedsServiceFixture : IDisposable
    {
        private readonly BankFeedsServer _server;

        public BankFeedsServiceFixture()
        {
            // Port 0 lets the system pick a free port, and the listener is stopped at once so the
            // server can bind that port itself.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            _server = new BankFeedsServer(Url);
            _server.Start();
        }

        public string Url { get; private set; }
        /// <summary>
        /// A random folder name for each fixture keeps one run's sign-in stores apart from
        /// another's.
        /// </summary>
        public string Root { get; } = Path.Combine(Path.GetTempPath(), "bankfeeds-" + Guid.NewGuid().ToString("N"));

        public string NewDataPath()
        {
            // Only a path is made here, never the folder, so each consumer gets sign-in state of
            // its own while all of them share one server.
            return Path.Combine(Root, Guid.NewGuid().ToString("N"));
        }

        public WebConsumer NewConsumer()
        {
            return new WebConsumer(Url, NewDataPath());
        }

        /// <summary>Visits a page the service gave, as the user's browser would.</summary>
        public static void Visit(string page)
        {
            // The body is thrown away, because the server acts on the request itself, as LinkBank
            // relies on.
            new WebClient().DownloadString(page);
        }

        public static List<IBankAccount> Accounts(WebConsumer consumer)
        {
            // A null token starts the listing, and only that first page is read, so banks that
            // come on later pages are left out.
            IContinuationToken token = null;
            return consumer.GetAccounts(ref token, CancellationToken.None).ToList();
        }

        public static List<IBankAccount> LinkBank(WebConsumer consumer)
        {
            Visit(consumer.LinkBank(CancellationToken.None));
            return Accounts(consumer);
        }

        public void Dispose()
        {
            _server.Dispose();
            // Exists covers a fixture whose consumers never wrote anything, and the recursive
            // delete removes their files as well.
            if (Directory.Exists(Root))
            {
                Directory.Delete(Root, true);
            }
        }
    }
}
