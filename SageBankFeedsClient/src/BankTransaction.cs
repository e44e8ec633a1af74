/*
 * Holds the data of one bank-feed transaction behind IBankTransaction, with no validation. Amount
 * is a decimal, and the currency is held separately in CurrencyCode.
 */
using System;

namespace Sage.BankFeeds.Client
{
    public class BankTransaction : IBankTransaction
    {
        public decimal Amount { get; set; }
        public string CurrencyCode { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public DateTime Date { get; set; }
        public string TransactionID { get; set; }
        public BankFeedsTransactionType Type { get; set; }
        public string Status { get; set; }
    }
}
