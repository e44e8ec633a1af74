// Stand-in for the bank-feeds common library's request bodies (Sage.BankFeeds.Client.Common).
using System;

namespace Sage.BankFeeds.Client.Common
{
    /// <summary>A bank account, as sent to link or unlink it.</summary>
    public class Account
    {
        public Guid Uuid { get; set; }
    }

    /// <summary>A linked bank (the user's sign-in at one bank, holding its accounts).</summary>
    public class SiteAccount
    {
        public Guid Uuid { get; set; }
    }

    /// <summary>Which account's transactions to fetch, between two dates inclusive.</summary>
    public class RetrievalCriteria
    {
        public Guid AccountUuid { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
