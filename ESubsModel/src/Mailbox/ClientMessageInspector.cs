/*
 * Attaches a SAML assertion to every outgoing request on a client endpoint. Added to an endpoint
 * as a behavior, ApplyClientBehavior registers this same instance as a message inspector, so
 * BeforeSendRequest runs on each call and reads the SAML property at that moment; set the property
 * before any request is sent.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace ESubs.Model.Mailbox
{
    public class ClientMessageInspector : IEndpointBehavior, IClientMessageInspector
    {
        /// <summary>
        /// Used as the content of the Security header; a new value takes effect from the next
        /// request on.
        /// </summary>
        public XmlElement SAML { get; set; }

        public void AddBindingParameters( ServiceEndpoint endpoint,
            BindingParameterCollection bindingParameters )
        {
            // Empty
        }

        public void ApplyClientBehavior( ServiceEndpoint endpoint,
            ClientRuntime clientRuntime )
        {
            clientRuntime.MessageInspectors.Add( this );
        }

        public void ApplyDispatchBehavior( ServiceEndpoint endpoint,
            EndpointDispatcher endpointDispatcher )
        {
            // Empty
        }

        public void Validate( ServiceEndpoint endpoint )
        {
            // Empty
        }

        public void AfterReceiveReply( ref Message reply,
            object correlationState )
        {
            // Empty
        }

        public object BeforeSendRequest( ref Message request,
            IClientChannel channel )
        {
            // Add SAML header here for authentication
            MessageHeader headerSAML = MessageHeader.CreateHeader(
                    "Security",
                   "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd",
                   SAML );
            // The header at index 0 is dropped before the Security header is appended, so the
            // request must carry at least one header or RemoveAt throws.
            request.Headers.RemoveAt( 0 );
            request.Headers.Add( headerSAML );

            return null;
        }
    }
}
