/*
 * Declares an authoriser that signs in, supplies an authorisation header and logs out.
 */
namespace Sage.BankFeeds.Client.OAuth
{
    public interface IAuthoriser
    {
        string Authorise();

        string GetAuthorisationHeader(bool suppressInteractive = true, bool forceRefresh = false);

        void LogOut();
    }
}
