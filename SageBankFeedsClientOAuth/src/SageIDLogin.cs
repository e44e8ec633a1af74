/*
 * Obtains an OAuth access token for a data path by configuring an OAuthClientService and running
 * its authorisation flow. The constructor resolves the scope and client id. Each request then
 * builds the service against a configuration folder for that data path. If the server needs no
 * user step, its token is returned directly. Otherwise a thin client authorises against the
 * returned URI, and its code completes the exchange. An unsuccessful result at any stage gives an
 * empty string.
 */
using System;
using System.Configuration;
using System.IO;
using Sage.Authorisation;
using Sage.Authorisation.Client;
using Sage.Authorisation.Server;
using Sage.BankFeeds.Client.Common;

namespace Sage.BankFeeds.Client.OAuth
{
    public class SageIDLogin : ITokenProvider
    {
        private readonly string _dataPath;
        private string _SSOScope;
        private string _SSOClientID;
        private string _configPath = string.Empty;
        private string _tempConfigPath = @"Sage\\SSB\\Accounts\\BankFeeds";
        private string SSO_SCOPE_KEY = "SSOScopeBankFeeds";
        private string SSO_CLIENTID_KEY = "SSOClientIdBankFeeds";

        public SageIDLogin(string dataPath)
        {
            _dataPath = dataPath;
            var defaultScope = ConfigurationManager.AppSettings[SSO_SCOPE_KEY];
            // A missing, empty or whitespace-only app setting falls back to the packaged default,
            // and the client id below follows the same rule.
            _SSOScope = string.IsNullOrWhiteSpace(defaultScope) ? Properties.Settings.Default.BankFeedsDefaultScope : defaultScope;
            var defaultClient = ConfigurationManager.AppSettings[SSO_CLIENTID_KEY];
            _SSOClientID = string.IsNullOrWhiteSpace(defaultClient) ? Properties.Settings.Default.BankFeedsDefaultClientId : defaultClient;
        }

        public string GetAuthorisationToken()
        {
            var server = new OAuthClientService();
            string CommonFolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
             // Each data path gets its own configuration folder under the user's application data,
             // and the data path also serves as the user id.
             _configPath = Path.Combine(CommonFolderPath, _tempConfigPath, _dataPath);
            server.ConfigurationPath = _configPath;
            server.UserId = _dataPath;
            server.ClientId = _SSOClientID;

            IAuthorisationInfo info = new AuthorisationInfo();
            info.Scope = _SSOScope;
            info.TemplateName = "BankFeeds";
            info.CaptchaTheme = "clean";
            info.ResponseType = "code";
            info.State = "state";
            info.DeviceName = string.Empty;

            var policy = SageIDExtensions.DefaultSageIDPolicy();
            // Both server calls run through this one policy object from DefaultSageIDPolicy.
            IServerAuthorisationResult authResult = policy.ExecuteAction(() =>
            {
                return server.StartAuthorisation(info);
            });

            if (authResult.Success)
            {
                if (authResult.UserAuthorisationRequired == false)
                {
                    return authResult.AccessToken;
                }
                // In the interactive step, the thin client's authorisation code and refresh
                // credential are passed to FinishAuthorisation. A null or unsuccessful client
                // result falls through to the empty return.
                var client = new OAuthClientThin();
                var clientResult = client.Authorise(authResult.AuthorisationUri);
                if (clientResult != null && clientResult.Success)
                {
                    authResult = policy.ExecuteAction(() =>
                    {
                        return server.FinishAuthorisation(clientResult.AuthorisationCode, clientResult.RefreshCredential);
                    });
                    if (authResult.Success)
                    {
                        return authResult.AccessToken;
                    }
                }
            }
            return string.Empty;
        }

        public bool IsRegistered()
        {
            // Runs the full token flow, so it may involve the user; the provider counts as
            // registered only when a non-empty token comes back.
            return !string.IsNullOrEmpty(GetAuthorisationToken());
        }

        public void Cleanup()
        {
            var server = new OAuthClientService();
            string CommonFolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            _configPath = Path.Combine(CommonFolderPath, _tempConfigPath, _dataPath);
            server.ConfigurationPath = _configPath;
            server.UserId = _dataPath;
            server.ClientId = _SSOClientID;
            // The same folder, user id and client id as in token requests are used here, so
            // cleanup targets the same stored configuration.
            server.Cleanup();
        }
    }
}
