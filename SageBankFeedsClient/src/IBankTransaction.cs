/*
 * Declares a transaction record whose Type uses the enum below, while Status is a plain string.
 */
using System;

namespace Sage.BankFeeds.Client
{
    public enum BankFeedsTransactionType
    {
        /// <summary>
        /// NotSpecified has value zero, the default of an unassigned Type.
        /// </summary>
        NotSpecified,
        Credit,
        Debit,
        Other,
        Unknown
    }

    public interface IBankTransaction
    {
        decimal Amount { get; set; }
        string CurrencyCode { get; set; }
        string Description { get; set; }
        string Category { get; set; }
        DateTime Date { get; set; }
        string TransactionID { get; set; }
        BankFeedsTransactionType Type { get; set; }
        string Status { get; set; }
    }

}
