/*
 * Declares a mutable bank account record, returned as sequences by the client's LinkBank and
 * GetAccounts calls.
 */
using System;

namespace Sage.BankFeeds.Client
{
    public interface IBankAccount
    {
        Guid AccountID { get; set; }
        Guid SiteAccountID { get; set; }
        string AccountNumber { get; set; }
        string AccountName { get; set; }
        string BankName { get; set; }
        DateTime Created { get; set; }
        /// <summary>
        /// Held as a string, unlike the DateTime Created.
        /// </summary>
        string LastDownloadDate { get; set; }
        bool RequiresRefresh { get; set; }
        int SecondsSinceLastUpdated { get; set; }
        int Status { get; set; }
    }
}
