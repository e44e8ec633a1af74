/*
 * Base for typed senders that post a value to a URI. The two short Send overloads fill in
 * DefaultURI and a timeout of -1, then reach the abstract Send that a subclass implements. That
 * subclass can use CreateWebRequest to build a text/xml POST with a SOAPAction header and the
 * default proxy.
 */
using System;
using System.Net;

namespace ESubs.Model
{
    public abstract class MessageSender<T> : IMessageSender<T>
    {
        public const int MinimumTimeout = 0;

        public string DefaultURI { get; set; }

        protected MessageSender(string defaultURI)
        {
            DefaultURI = defaultURI;
        }

        public abstract T Send(T t, string uri, int timeout);

        public T Send(T t)
        {
            return Send(t, DefaultURI);
        }

        public T Send(T t, string uri)
        {
            return Send(t, uri, -1);
        }

        protected HttpWebRequest CreateWebRequest(string uri, int timeout)
        {
            // Adds TLS 1.0, 1.1 and 1.2 to the process-wide protocol set and keeps any flags
            // already enabled.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            HttpWebRequest request = null;

            try
            {
                request = (HttpWebRequest)WebRequest.Create(uri);
                request.ContentType = "text/xml";                
                request.Headers.Add("SOAPAction", "URI");
                request.Method = "POST";                    
                
                // The timeout is in seconds, so 30 becomes 30000 ms; any negative value, such as
                // the -1 from Send(t, uri), leaves the request's own default.
                if (timeout >= 0)
                {
                    request.Timeout = timeout * 1000;
                }

                SetWebProxy(request);
            }
            catch (Exception exception)
            {
                // Failures are logged, not thrown: the caller gets null when Create fails, or a
                // partly set-up request when a later step fails.
                Logger.Log(exception, "Failed to create web request for URI " + uri);
            }

            return request;
        }

        private void SetWebProxy(HttpWebRequest request)
        {
            // Configure the proxy to use the default credentials in IE.
            IWebProxy webProxy = WebRequest.DefaultWebProxy;
            if (webProxy != null)
            {
                webProxy.Credentials = CredentialCache.DefaultCredentials;
                if (webProxy.Credentials != null)
                {
                    request.Proxy = webProxy;
                }
            }
        }
    }
}
