/*
 * Fills the client's postgraduate loan stop action from a PGL2 mail item and adds the loan stop
 * date to its log entry.
 */
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.Model.Mailbox
{
    public class PGL2Actioner : MailActioner<PGL2MailItem>
    {
        protected override IIncomingNotificationAction SetClientActionerData(PGL2MailItem mailItem, IIncomingNotificationData clientNotificationData)
        {
            // If the client does not offer this named action, or returns an action of another
            // type, the method yields null and nothing is applied. Forenames are joined without a
            // space, and both the effective and stop dates take the loan stop date.
            var action = "IPGL2Action1";
            if (clientNotificationData.Actions(ref action))
            {
                var actioner = clientNotificationData.GetActioner(ref action);

                if (actioner is IPGL2Action1)
                {
                    (actioner as IPGL2Action1).Forenames = (mailItem.Forename1 + mailItem.Forename2).Trim();
                    (actioner as IPGL2Action1).NiNumber = mailItem.NINumber;
                    (actioner as IPGL2Action1).Surname = mailItem.Surname;
                    (actioner as IPGL2Action1).Title = mailItem.Title;
                    (actioner as IPGL2Action1).EffectiveDate = mailItem.LoanStopDate;
                    (actioner as IPGL2Action1).PGLStopDate = mailItem.LoanStopDate;
                    return actioner;
                }
            }

            return null;
        }

        protected override void CreateAdditionalLogEntryDetails(MailLogEntry logEntry, PGL2MailItem mailItem)
        {
            logEntry.LoanStopDateSpecified = true;
            logEntry.LoanStopDate = mailItem.LoanStopDate;
        }
    }
}
