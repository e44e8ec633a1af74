using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.Model.Mailbox
{
    /// <summary>
    /// Base for category-specific actioners: subclasses fill the client action from the mail item
    /// and add category fields to the log entry.
    /// </summary>
    public abstract class MailActioner<T> : IMailActioner where T : MailItem
    {
        protected abstract IIncomingNotificationAction SetClientActionerData(T mailItem, IIncomingNotificationData clientNotificationData);
        protected abstract void CreateAdditionalLogEntryDetails(MailLogEntry logEntry, T mailItem);
    }
}
