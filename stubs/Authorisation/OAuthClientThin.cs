// Plain stand-in for the sign-in client (Sage.Authorisation.Client): the real one shows the sign-in page of the
// authorisation URI; this one stands for a user who signs in and asks to be remembered.
using System;

namespace Sage.Authorisation.Client
{
    public class ClientAuthorisationResult
    {
        public bool Success { get; set; }
        public string AuthorisationCode { get; set; }
        public bool RefreshCredential { get; set; }
    }

    public class OAuthClientThin
    {
        public ClientAuthorisationResult Authorise(string authorisationUri)
        {
            return new ClientAuthorisationResult { Success = true, AuthorisationCode = Guid.NewGuid().ToString("N"), RefreshCredential = true };
        }
    }
}
