namespace Sage.BankFeeds.Client
{
    /// <summary>
    /// Continuation token that holds the service's link to the next page.
    /// </summary>
    public class SimpleContinuationToken : IContinuationToken
    {
        public bool MoreDataAvailable { get; set; }
        public string NextPageUrl { get; set; }
    }
}
