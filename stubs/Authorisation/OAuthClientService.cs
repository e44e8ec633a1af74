// Plain stand-in for the sign-in service's client-side server (Sage.Authorisation.Server): it keeps the
// signed-in user's access token in a file under ConfigurationPath and issues a new token for each sign-in,
// which names its user (UserId) as a real token does: the user's id in Base64, a dot, a new random part.
using System;
using System.IO;
using System.Text;

namespace Sage.Authorisation.Server
{
    public interface IServerAuthorisationResult
    {
        bool Success { get; }
        bool UserAuthorisationRequired { get; }
        string AuthorisationUri { get; }
        string AccessToken { get; }
    }

    public class OAuthClientService
    {
        private class Result : IServerAuthorisationResult
        {
            public bool Success { get; set; }
            public bool UserAuthorisationRequired { get; set; }
            public string AuthorisationUri { get; set; }
            public string AccessToken { get; set; }
        }

        public string ConfigurationPath { get; set; }
        public string UserId { get; set; }
        public string ClientId { get; set; }

        private string CredentialFile
        {
            get { return Path.Combine(ConfigurationPath, ClientId + ".credential"); }
        }

        /// <summary>A stored credential signs in at once; else the user must authorise at the returned URI.</summary>
        public IServerAuthorisationResult StartAuthorisation(IAuthorisationInfo info)
        {
            if (File.Exists(CredentialFile))
            {
                return new Result { Success = true, AccessToken = File.ReadAllText(CredentialFile) };
            }
            string uri = string.Format("signin:authorise?client_id={0}&scope={1}&response_type={2}&state={3}",
                Uri.EscapeDataString(ClientId), Uri.EscapeDataString(info.Scope), info.ResponseType, info.State);
            return new Result { Success = true, UserAuthorisationRequired = true, AuthorisationUri = uri };
        }

        public IServerAuthorisationResult FinishAuthorisation(string authorisationCode, bool refreshCredential)
        {
            string token = Convert.ToBase64String(Encoding.UTF8.GetBytes(UserId)) + "." + Guid.NewGuid().ToString("N");
            if (refreshCredential)
            {
                Directory.CreateDirectory(ConfigurationPath);
                File.WriteAllText(CredentialFile, token);
            }
            return new Result { Success = true, AccessToken = token };
        }

        public void Cleanup()
        {
            File.Delete(CredentialFile);
        }
    }
}
