/*
 * Holds the data of one bank-feed account behind IBankAccount, with no checks or conversions.
 * LastDownloadDate stays the string it was given, while Created is a DateTime.
 */
using System;

namespace Sage.BankFeeds.Client
{
    public class BankAccount : IBankAccount
    {
        public Guid AccountID { get; set; }
        public Guid SiteAccountID { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public string BankName { get; set; }
        public DateTime Created { get; set; }
        public string LastDownloadDate { get; set; }
        public bool RequiresRefresh { get; set; }
        public int SecondsSinceLastUpdated { get; set; }
        public int Status { get; set; }
    }
}
