// Example of the bank-feeds client: signs in (through the sign-in stand-in), links a bank at the service named by
// the BankFeedsServiceURL setting, links one of its accounts, and lists the accounts and that account's
// transactions of the last 30 days. The optional argument names the sign-in store (default "Example").
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using Sage.BankFeeds.Client;
using Sage.BankFeeds.Client.Common;

namespace BankFeedsExample
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var consumer = new WebConsumer(BankFeedsClient.ReadBankServiceURL(), args.Length > 0 ? args[0] : "Example");
            CancellationToken cancel = CancellationToken.None;
            Console.WriteLine("Signed in: " + consumer.IsRegistered());

            string linkPage = consumer.LinkBank(cancel);
            Console.WriteLine("Linking a bank at " + linkPage);
            new WebClient().DownloadString(linkPage); // what the user does in the browser

            var accounts = new List<IBankAccount>();
            IContinuationToken page = null;
            do
            {
                accounts.AddRange(consumer.GetAccounts(ref page, cancel));
            } while (page.MoreDataAvailable);
            foreach (IBankAccount a in accounts)
            {
                Console.WriteLine("Account {0} {1} {2} (bank {3}, status {4})", a.AccountID, a.AccountNumber, a.AccountName, a.SiteAccountID, a.Status);
            }

            IBankAccount account = accounts.First(a => a.SiteAccountID == accounts.Last().SiteAccountID);
            consumer.LinkAccount(new Account { Uuid = account.AccountID }, cancel);
            Console.WriteLine("Linked account " + account.AccountName);

            var criteria = new RetrievalCriteria { AccountUuid = account.AccountID, StartDate = DateTime.Today.AddDays(-30), EndDate = DateTime.Today };
            page = null;
            do
            {
                IEnumerable<IBankTransaction> transactions = consumer.GetTransactions(criteria, ref page, cancel);
                foreach (IBankTransaction t in transactions ?? Enumerable.Empty<IBankTransaction>())
                {
                    Console.WriteLine("{0:yyyy-MM-dd} {1,10:0.00} {2,-6} {3}", t.Date, t.Amount, t.Type, t.Description);
                }
            } while (page.MoreDataAvailable);
        }
    }
}
