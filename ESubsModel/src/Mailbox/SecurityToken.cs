/*
 * Obtains a SAML token from an authentication web service using a username and password, and
 * tracks a local expiry time for it. Request stores the credentials and test flag so that Refresh
 * can repeat the same call later. Both return success as a boolean and replace Token only when the
 * service returns text.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using ESubs.Model.DPSAuthenticationService;

namespace ESubs.Model.Mailbox
{
    public class SecurityToken
    {
        private DateTime _expiryTime;
        private string _username;
        private string _password;
        private bool _test;

        public XmlElement Token { get; private set; }
        /// <summary>
        /// Uses local time, and stays false until a token is first obtained because the expiry
        /// starts at DateTime's minimum value.
        /// </summary>
        public bool Active => DateTime.Now < _expiryTime;

        public bool Request(bool test, string username, string password)
        {
            _test = test;
            _username = username;
            _password = password;

            return GetToken(_test, username, password);
        }
        /// <summary>
        /// If called before Request, it sends null credentials.
        /// </summary>
        public bool Refresh()
        {
            return GetToken(_test, _username, _password);
        }

        private bool GetToken(bool test, string username, string password)
        {
            bool success = false;
            dpsauthenticationSoapClient serviceProxy = GetServiceProxy(test);

            serviceProxy.ClientCredentials.UserName.UserName = username;
            serviceProxy.ClientCredentials.UserName.Password = password;

            BindingElementCollection bindingElements = serviceProxy.Endpoint.Binding.CreateBindingElements();
	        // The security binding element has its timestamp turned off, and the binding is
	        // rebuilt as a CustomBinding so the change reaches the endpoint.
	        bindingElements.Find<SecurityBindingElement>().IncludeTimestamp = false;
            serviceProxy.Endpoint.Binding = new CustomBinding(bindingElements);

            string tokenResponse = serviceProxy.DPSrequestToken(1, "YOUR_VENDOR_ID");    // Always the vendor ID.
            
            if (tokenResponse != null && !string.IsNullOrEmpty(tokenResponse))
            {
                // The response may wrap the XML in a CDATA section. Its markers and the platform's
                // newlines are removed before parsing, and malformed XML throws from LoadXml.
                tokenResponse = tokenResponse.Replace("<![CDATA[", string.Empty)
                    .Replace("\n]]>", string.Empty);
                tokenResponse = tokenResponse.Replace("]]>", string.Empty);
                tokenResponse = tokenResponse.Replace(Environment.NewLine, string.Empty);

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(tokenResponse);
                Token = doc.DocumentElement;
                // Active turns false three hours after a successful fetch, whatever lifetime the
                // token itself states.
                _expiryTime = DateTime.Now.AddHours(3);
                success = true;
            }

            // Reached only when no earlier step threw.
            serviceProxy.Close();

            return success;
        }

        private static dpsauthenticationSoapClient GetServiceProxy(bool test)
        {
            string url = string.Empty;

            if (test)   
            {
                url = "https://www.tpvs.hmrc.gov.uk/dpsauthentication/dpsauthentication.jws";
            }
            else
            {
                url = "https://dps.ws.hmrc.gov.uk/dpsauthentication/service";
            }

            return new dpsauthenticationSoapClient(new BasicHttpBinding(BasicHttpSecurityMode.TransportWithMessageCredential),  new EndpointAddress(url));
        }
    }
}
