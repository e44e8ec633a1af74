/*
 * Token passed by ref to the client's sequence-returning reads.
 */
namespace Sage.BankFeeds.Client
{
    public interface IContinuationToken
    {
        bool MoreDataAvailable { get; set; }
    }
}
