/*
 * Declares a source of access tokens, with a registration check and cleanup.
 */
namespace Sage.BankFeeds.Client.OAuth
{
    public interface ITokenProvider
    {
        string GetAuthorisationToken();
        bool IsRegistered();
        void Cleanup();
    }
}
