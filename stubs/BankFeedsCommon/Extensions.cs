// Stand-in for the bank-feeds common library's REST and sign-in helpers (Sage.BankFeeds.Client.Common).
using System;
using System.IO;
using System.Net;
using Microsoft.Practices.TransientFaultHandling;

namespace Sage.BankFeeds.Client.Common
{
    /// <summary>Network, time-out and file-access failures pass; a retry may succeed.</summary>
    public class RestTransientErrorDetectionStrategy : ITransientErrorDetectionStrategy
    {
        public bool IsTransient(Exception ex)
        {
            return ex is WebException || ex is TimeoutException || ex is IOException;
        }
    }

    public static class RestExtensions
    {
        public static RetryPolicy<RestTransientErrorDetectionStrategy> DefaultRestPolicy()
        {
            return new RetryPolicy<RestTransientErrorDetectionStrategy>(3, TimeSpan.FromSeconds(1));
        }
    }

    public static class SageIDExtensions
    {
        public static RetryPolicy<RestTransientErrorDetectionStrategy> DefaultSageIDPolicy()
        {
            return RestExtensions.DefaultRestPolicy();
        }
    }

    public static class StringExtensions
    {
        /// <summary>The text after the first occurrence of start, or the whole text where start is absent.</summary>
        public static string GetTextAfter(this string text, Uri start)
        {
            int index = text.IndexOf(start.ToString(), StringComparison.OrdinalIgnoreCase);
            return index < 0 ? text : text.Substring(index + start.ToString().Length);
        }
    }
}
