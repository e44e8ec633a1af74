/*
 * Fills the client's NVR action from an RTI notification item, passing both the provided and the
 * replacement NINO, and records both on the log entry.
 */
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.Model.Mailbox
{
    public class RTINotifActioner : MailActioner<RTINotifMailItem>
    {
        protected override IIncomingNotificationAction SetClientActionerData(RTINotifMailItem mailItem, IIncomingNotificationData clientNotificationData)
        {
            // Without a client action of type INVRAction1 this returns null and nothing is
            // applied. A null NINO to use is sent as an empty string, while the original NINO is
            // sent as it is.
            var action = "INVRAction1";
            if (clientNotificationData.Actions(ref action))
            {
                var actioner = clientNotificationData.GetActioner(ref action);

                if (actioner is INVRAction1)
                {
                    (actioner as INVRAction1).PayrollID = mailItem.PayrollID;
                    (actioner as INVRAction1).Forenames = (mailItem.Forename1 + mailItem.Forename2).Trim();
                    (actioner as INVRAction1).OldNiNumber = mailItem.OriginalNINumber;
                    (actioner as INVRAction1).NewNiNumber = mailItem.NINumber == null ? string.Empty : mailItem.NINumber;
                    (actioner as INVRAction1).Surname = mailItem.Surname;
                    (actioner as INVRAction1).Title = mailItem.Title;

                    return actioner;
                }
            }

            return null;
        }

        /// <summary>
        /// This runs after the base fills the employee fields, so Nino ends up as the NINO to use
        /// whether or not the base treated the item as an employee item.
        /// </summary>
        protected override void CreateAdditionalLogEntryDetails(MailLogEntry logEntry, RTINotifMailItem mailItem)
        {
            logEntry.Nino = mailItem.NINumber;
            logEntry.OldNino = mailItem.OriginalNINumber;
        }
    }
}
