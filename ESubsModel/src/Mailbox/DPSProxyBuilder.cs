using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using ESubs.Model.DPSService;
using ESubs.Model.Interfaces.Mailbox;
using ESubs.Model.Mailbox.Server.Messaging;

namespace ESubs.Model.Mailbox
{
    /// <summary>
    /// Holds the gateway security token and builds SOAP proxies that attach it to outgoing
    /// messages.
    /// </summary>
    public class DPSProxyBuilder : IDPSProxyBuilder
    {
        #region Fields

        private bool _connected;
        private SecurityToken _token;
        private readonly DPSCredentials _credentials;

        #endregion

        #region Constructors

        public DPSProxyBuilder(DPSCredentials credentials)
        {
            _credentials = credentials;
        }

        #endregion

        #region IDPSProxyBuilder

        public void Connect()
        {
            // The token is requested only once; later calls just check it and refresh it when
            // needed.
            if (!_connected)
            {
                _token = new SecurityToken();
                _connected = _token.Request(_credentials.IsTest, _credentials.Username, _credentials.Password);
            }

            // This check also runs after the first request, which costs one extra query.
            EnsureTokenIsActiveOrRefreshed();
        }

        public IDPSProxy BuildProxy()
        {
            var url = string.Empty;

            // Test credentials point at the test service and live credentials at the live service.
            if (_credentials.IsTest)
            {
                url = "https://www.tpvs.hmrc.gov.uk/dps/dps.jws";
            }
            else
            {
                url = "https://dps.ws.hmrc.gov.uk/dps/service";
            }

            var binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // The limit is 2 MB; larger responses are rejected by WCF.
            binding.MaxReceivedMessageSize = 2097152;
            var endpointAddress = new EndpointAddress(url);
            var proxy = new dpsSoapClient(binding, endpointAddress);

            var inspector = new ClientMessageInspector();

            // With no token the proxy is still built, but requests go out without the SAML
            // assertion.
            if (_token != null)
                inspector.SAML = _token.Token;

            proxy.Endpoint.Behaviors.Add(inspector);

            return proxy;
        }

        #endregion

        #region Private Methods

        // There is no way to tell from the token whether it is expired.
        // This is a problem if the user has the application outside of the app
        // for too long.
        // Perform a trial access to determine if the token is active.
        private void EnsureTokenIsActiveOrRefreshed()
        {
            // Any failure of the trial query, not only expiry, triggers a refresh.
            if (_token != null)
            {
                // catch exception so the program can continue
                try
                {
                    // use a simple method to test if the token is active
                    BuildProxy().DPSquery(1, "0104", "PAYE", "EmpRef", _credentials.TaxDistrict + "/" + _credentials.TaxReference, "P6", "99999");
                }
                catch (Exception)
                {
                    _token.Refresh();
                }

                // Even when the trial query succeeds, an inactive token is refreshed.
                if (!_token.Active)
                    _token.Refresh();
            }
        }

        #endregion
    }
}
