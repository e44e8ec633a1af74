/*
 * Contract acting on incoming notification data together with a mail action result.
 */
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.Model.Mailbox
{
    public interface IMailActioner
    {
        void Action(IIncomingNotificationData clientNotificationData, IMailActionResult result);
    }
}
