/*
 * Drives WebConsumer against the fixture's shared server as a user would. Each test takes a new
 * consumer with its own sign-in store and links a bank by visiting the page the client returns. It
 * then checks accounts, feeds, transactions and sign-in through the client's calls. Paging goes
 * through the ref IContinuationToken: null starts a listing, and MoreDataAvailable tells whether
 * calling again with the same token gives more. Two tests supply their own ITokenProvider to
 * control the sign-in token, and Returns wraps calls that must end rather than keep paging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Sage.BankFeeds.Client;
using Sage.BankFeeds.Client.Common;
using Sage.BankFeeds.Client.OAuth;
using Xunit;
using static Tests.BankFeeds.BankFeedsServiceFixture;

namespace Tests.BankFeeds
{
    public class WebConsumerTests : IClassFixture<BankFeedsServiceFixture>
    {
        private static readonly CancellationToken None = CancellationToken.None;
        private readonly BankFeedsServiceFixture _service;

        public WebConsumerTests(BankFeedsServiceFixture service)
        {
            _service = service;
        }

        [Fact]
        public void LinkBankGivesThePageThatAddsTheBanksAccounts()
        {
            WebConsumer consumer = _service.NewConsumer();
            // A new consumer has no bank yet, so its first page of accounts is empty.
            Assert.Empty(Accounts(consumer));

            List<IBankAccount> accounts = LinkBank(consumer);

            // Linking one bank yields these two accounts in this order, and both carry the same
            // SiteAccountID.
            Assert.Equal(new[] { "Current account", "Savings account" }, accounts.Select(a => a.AccountName));
            Assert.Single(accounts.Select(a => a.SiteAccountID).Distinct());
        }

        [Fact]
        public void SigningOutAndInKeepsTheUsersBanks()
        {
            WebConsumer consumer = _service.NewConsumer();
            List<IBankAccount> linked = LinkBank(consumer);

            consumer.Cleanup(); // signs out: the next call signs in again, with a new token

            // The ids and their order after signing in again match those linked before, so the
            // links outlast the old token.
            Assert.Equal(linked.Select(a => a.AccountID), Accounts(consumer).Select(a => a.AccountID));
        }

        [Fact]
        public void GetAccountsPagesThroughEveryBank()
        {
            WebConsumer consumer = _service.NewConsumer();
            LinkBank(consumer);
            LinkBank(consumer);

            IContinuationToken token = null;
            // Two banks of two accounts each: the first call gives two accounts and says more are
            // left, and the second call with the same token gives the other two and ends the
            // listing.
            Assert.Equal(2, consumer.GetAccounts(ref token, None).Count());
            Assert.True(token.MoreDataAvailable);
            Assert.Equal(2, consumer.GetAccounts(ref token, None).Count());
            Assert.False(token.MoreDataAvailable);
        }

        [Fact]
        public void LinkAccountStartsItsFeedAndRefusesAnUnknownAccount()
        {
            WebConsumer consumer = _service.NewConsumer();
            IBankAccount account = LinkBank(consumer)[0];

            // The Account passed in needs only the Uuid of the account whose feed starts.
            consumer.LinkAccount(new Account { Uuid = account.AccountID }, None);

            Assert.Equal(1, Accounts(consumer).Single(a => a.AccountID == account.AccountID).Status);
            // A random Uuid names no account of this user, and the client raises the refusal as
            // ApplicationException.
            Assert.Throws<ApplicationException>(() => consumer.LinkAccount(new Account { Uuid = Guid.NewGuid() }, None));
        }

        [Fact]
        public void GetTransactionsPagesWithTheContinuationToken()
        {
            WebConsumer consumer = _service.NewConsumer();
            IBankAccount account = LinkBank(consumer)[0];
            consumer.LinkAccount(new Account { Uuid = account.AccountID }, None);
            // A 30-day window ending today, which the amounts asserted below must fall inside.
            var criteria = new RetrievalCriteria { AccountUuid = account.AccountID, StartDate = DateTime.Today.AddDays(-30), EndDate = DateTime.Today };

            IContinuationToken token = null;
            // The first call leaves the token set with MoreDataAvailable true, and passing it back
            // fetches the rest.
            List<IBankTransaction> first = consumer.GetTransactions(criteria, ref token, None).ToList();
            Assert.True(token.MoreDataAvailable);
            List<IBankTransaction> second = consumer.GetTransactions(criteria, ref token, None).ToList();

            Assert.False(token.MoreDataAvailable);
            // Across both pages the amounts come in this order, and the second page starts with a
            // debit dated yesterday.
            Assert.Equal(new[] { 1250.00m, -42.50m, -9.99m }, first.Concat(second).Select(t => t.Amount));
            Assert.Equal(BankFeedsTransactionType.Debit, second[0].Type);
            Assert.Equal(DateTime.Today.AddDays(-1), second[0].Date);

            // none in the range: the service answers 204 and the client gives null
            criteria.StartDate = DateTime.Today.AddDays(1);
            // The token is reset so the narrowed query starts a new listing instead of continuing
            // the old one.
            token = null;
            Assert.Null(consumer.GetTransactions(criteria, ref token, None));
            Assert.False(token.MoreDataAvailable);
        }

        [Fact]
        public void UnlinkAccountStopsItsFeed()
        {
            WebConsumer consumer = _service.NewConsumer();
            IBankAccount account = LinkBank(consumer)[0];
            consumer.LinkAccount(new Account { Uuid = account.AccountID }, None);

            consumer.UnlinkAccount(new Account { Uuid = account.AccountID }, None);

            var criteria = new RetrievalCriteria { AccountUuid = account.AccountID, StartDate = DateTime.Today.AddDays(-30), EndDate = DateTime.Today };
            IContinuationToken token = null;
            // Once the feed is stopped, a request for its transactions is refused, and the
            // service's error code reaches the client inside the ApplicationException message.
            var refused = Assert.Throws<ApplicationException>(() => consumer.GetTransactions(criteria, ref token, None));
            Assert.Contains("InvalidAccountUuidOnMessage", refused.Message);
        }

        [Fact]
        public void UpdateBankCredentialsGivesThePageThatRenewsTheDownload()
        {
            WebConsumer consumer = _service.NewConsumer();
            IBankAccount account = LinkBank(consumer)[0];

            // The page returned for the bank renews its download when visited, so the first
            // account's LastDownloadDate moves.
            Visit(consumer.UpdateBankCredentials(new SiteAccount { Uuid = account.SiteAccountID }, None));

            Assert.NotEqual(account.LastDownloadDate, Accounts(consumer)[0].LastDownloadDate);
        }

        // Runs a call that must return, not loop for ever.
        private static T Returns<T>(Func<T> call)
        {
            // The call runs on a pool thread so that a client that keeps paging fails the test
            // after 30 seconds instead of hanging the run. Result rethrows a failure from the call
            // wrapped in AggregateException.
            Task<T> task = Task.Run(call);
            Assert.True(task.Wait(TimeSpan.FromSeconds(30)), "the call did not return");
            return task.Result;
        }

        [Fact]
        public void AContinuationPageThatComesBackEmptyEndsThePaging()
        {
            WebConsumer consumer = _service.NewConsumer();
            IBankAccount account = LinkBank(consumer)[0];
            // A second bank makes the accounts span two pages, so the token from the first call
            // says more are available.
            LinkBank(consumer);
            IContinuationToken token = null;
            Assert.Equal(2, consumer.GetAccounts(ref token, None).Count());

            // the first bank is unlinked while the accounts are paged: nothing is left for the next page
            consumer.UnlinkBank(new SiteAccount { Uuid = account.SiteAccountID }, None);
            // Returns makes a client that keeps asking after an empty page fail, and the listing
            // must end empty with MoreDataAvailable false.
            Assert.Empty(Returns(() => consumer.GetAccounts(ref token, None).ToList()));
            Assert.False(token.MoreDataAvailable);

            IBankAccount current = Accounts(consumer)[0];
            consumer.LinkAccount(new Account { Uuid = current.AccountID }, None);
            var criteria = new RetrievalCriteria { AccountUuid = current.AccountID, StartDate = DateTime.Today.AddDays(-30), EndDate = DateTime.Today };
            token = null;
            // This starts a new listing for the remaining bank's account, keeping the token for
            // the next call.
            Assert.Equal(2, consumer.GetTransactions(criteria, ref token, None).Count());

            // the range is narrowed between pages: the next page holds none of the two left
            criteria.StartDate = DateTime.Today.AddDays(-2);
            Assert.Empty(Returns(() => consumer.GetTransactions(criteria, ref token, None).ToList()));
            Assert.False(token.MoreDataAvailable);
        }

        /// <summary>
        /// A sign-in source the test controls: the token is whatever the test sets, and a null or
        /// empty token counts as not registered. Cleanup does nothing, so signing out cannot clear
        /// it.
        /// </summary>
        private class TokenProvider : ITokenProvider
        {
            public string Token;
            public string GetAuthorisationToken() { return Token; }
            public bool IsRegistered() { return !string.IsNullOrEmpty(Token); }
            public void Cleanup() { }
        }

        [Fact]
        public void ACallWithoutTokenRaisesAuthorisationException()
        {
            var signIn = new TokenProvider { Token = "signed-in" };
            // The third argument supplies the sign-in, and the data path is left null.
            var consumer = new WebConsumer(_service.Url, null, signIn);
            Assert.True(consumer.IsRegistered());

            signIn.Token = string.Empty; // the sign-in lapsed after registration

            // UnRegister needs a token, and an empty one fails in the client with an
            // AuthorisationException whose message names the missing token.
            var refused = Assert.Throws<AuthorisationException>(() => consumer.UnRegister(None));
            Assert.Contains("no sign-in token", refused.Message);
        }

        [Fact]
        public void SignInThatGivesNoTokenIsNotRegistered()
        {
            var consumer = new WebConsumer(_service.Url, null, new TokenProvider { Token = string.Empty });

            // The provider never gives a token, so IsRegistered must end with false within the
            // time limit of Returns instead of waiting for one.
            Assert.False(Returns(() => consumer.IsRegistered()));
        }
    }
}
