/*
 * Sends a SageTalkMessage over HTTP by serialising it as XML into the request stream and
 * deserialising the response stream into a new SageTalkMessage.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class SageMessageSender : MessageSender<SageTalkMessage>
    {
        public SageMessageSender()
            : base("https://vendor.example/services/internetsubmission.aspx")
        {
        }

        public override SageTalkMessage Send(SageTalkMessage message, string uri, int timeout)
        {
            var request = CreateWebRequest(uri, timeout);

            try
            {
                XmlUtilities.ToStream(message, request.GetRequestStream());
                return XmlUtilities.FromStream<SageTalkMessage>(request.GetResponse().GetResponseStream());
            }
            catch (System.Net.WebException webEx)
            {
                // Connection failures are logged and rethrown unchanged, so callers still see the
                // WebException.
                Logger.Log(webEx, "could not connect to Sage web service");
                throw;
            }
        }
    }
}
