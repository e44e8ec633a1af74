/*
 * Contract offering a Connect step and a builder returning an IDPSProxy.
 */
using ESubs.Model.Mailbox.Server.Messaging;

namespace ESubs.Model.Mailbox
{
    public interface IDPSProxyBuilder
    {
        void Connect();

        IDPSProxy BuildProxy();
    }
}
