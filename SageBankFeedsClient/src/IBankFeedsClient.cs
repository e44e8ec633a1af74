/*
 * Declares the client's operations on bank links, accounts, credentials and registration, plus
 * reads of accounts and transactions; every member except LogOut takes a CancellationToken.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Sage.BankFeeds.Client
{
    public interface IBankFeedsClient
    {
        /// <summary>
        /// The token is passed by ref, so an implementation may replace the caller's instance;
        /// GetAccounts and GetTransactions repeat this pattern.
        /// </summary>
        IEnumerable<IBankAccount> LinkBank(ref IContinuationToken continuationToken, CancellationToken cancellationToken);
        void UpdateBankCredentials(Guid siteAccountUuid, CancellationToken cancellationToken);
        void UnlinkBank(Guid siteAccountUuid, CancellationToken cancellationToken);
        void UnRegister(CancellationToken cancellationToken); 
        void LinkAccount(Guid accountUuid, CancellationToken cancellationToken);
        void UnlinkAccount(Guid accountUuid, CancellationToken cancellationToken);
        IEnumerable<IBankAccount> GetAccounts(ref IContinuationToken continuationToken, CancellationToken cancellationToken);
        IEnumerable<IBankTransaction> GetTransactions(Guid accountID, DateTime startDate, DateTime endDate, ref IContinuationToken continuationToken, CancellationToken cancellationToken);
        void LogOut();
    }
}
