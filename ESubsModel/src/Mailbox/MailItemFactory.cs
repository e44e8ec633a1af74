/*
 * Turns a client's incoming form record into the mail item type that matches its category, then
 * copies the record's ID, subject, date and state onto the new item. For RTI records, the subject
 * decides whether the item is a generic notification or an RTI notification.
 */
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;
using FormCategory1 = ESubs.Model.Interfaces.Mailbox.FormCategory;

namespace ESubs.Model.Mailbox
{
    public class MailItemFactory : IMailItemFactory
    {
        public MailItem Create(IIncomingFormState1 clientMailItem)
        {
            MailItem mailItem = null;
            switch (clientMailItem.Category)
            {
                case FormCategory1.P6:
                    mailItem = new P6MailItem();
                    break;
                case FormCategory1.P9:
                    mailItem = new P9MailItem();
                    break;
                case FormCategory1.SL1:
                    mailItem = new SL1MailItem();
                    break;
                case FormCategory1.SL2:
                    mailItem = new SL2MailItem();
                    break;
                case FormCategory1.Reminder:
                    mailItem = new ReminderMailItem();
                    break;
                case FormCategory1.Notification:
                    mailItem = new NotificationMailItem();
                    break;
                case FormCategory1.RTI:
                    mailItem = CreateRTIMailItem(clientMailItem);
                    break;
                case FormCategory1.PGL1:
                    mailItem = new PGL1MailItem();
                    break;
                case FormCategory1.PGL2:
                    mailItem = new PGL2MailItem();
                    break;
                // An unknown category only logs an error. The null item passes through
                // FillHeaderDetails untouched and Create returns null, so callers must check for
                // it.
                default:
                    Logger.Log(LogEntryType.Error, "Failed to create mail item of type " + clientMailItem.Category);
                    break;
            }

            FillHeaderDetails(mailItem, clientMailItem);

            return mailItem;
        }

        private static void FillHeaderDetails(MailItem mailItem, IIncomingFormState1 clientMailItem)
        {
            if (mailItem != null)
            {
                mailItem.ID = clientMailItem.ID;
                mailItem.Subject = clientMailItem.Summary.Subject;
                mailItem.Date = clientMailItem.Summary.Date;
                mailItem.State = clientMailItem.State;
            }
        }

        /// <summary>
        /// RTIMailItemLoader ends generic notification subjects with ":Gen" and a type id, and
        /// other RTI notification subjects with ":" and a message id. The sub type taken from the
        /// subject here is tested for a leading "Gen" to choose the item class.
        /// </summary>
        private MailItem CreateRTIMailItem(IIncomingFormState1 clientMailItem)
        {
            return RTIMailItem.GetSubType(clientMailItem.Summary.Subject).StartsWith("Gen") ? (MailItem)new GenericNotificationMailItem() : new RTINotifMailItem();
        }
    }
}
