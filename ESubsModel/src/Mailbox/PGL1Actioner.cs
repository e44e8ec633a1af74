/*
 * Fills the client's postgraduate loan start action from a PGL1 mail item and adds the loan start
 * date to its log entry.
 */
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.Model.Mailbox
{
    public class PGL1Actioner : MailActioner<PGL1MailItem>
    {
        protected override IIncomingNotificationAction SetClientActionerData(PGL1MailItem mailItem, IIncomingNotificationData clientNotificationData)
        {
            // The client is first asked whether it offers this named action and then for the
            // action itself. A missing action, or one of another type, yields null, so nothing is
            // applied. Forenames are joined with no separator: "Ann" and "Marie" give "AnnMarie".
            var action = "IPGL1Action1";
            if (clientNotificationData.Actions(ref action))
            {
                var actioner = clientNotificationData.GetActioner(ref action);

                if (actioner is IPGL1Action1)
                {
                    (actioner as IPGL1Action1).Forenames = (mailItem.Forename1 + mailItem.Forename2).Trim();
                    (actioner as IPGL1Action1).NiNumber = mailItem.NINumber;
                    (actioner as IPGL1Action1).Surname = mailItem.Surname;
                    (actioner as IPGL1Action1).Title = mailItem.Title;
                    (actioner as IPGL1Action1).EffectiveDate = mailItem.LoanStartDate;
                    (actioner as IPGL1Action1).PGLStartDate = mailItem.LoanStartDate;
                    return actioner;
                }
            }

            return null;
        }

        protected override void CreateAdditionalLogEntryDetails(MailLogEntry logEntry, PGL1MailItem mailItem)
        {
            logEntry.LoanStartDateSpecified = true;
            logEntry.LoanStartDate = mailItem.LoanStartDate;
        }
    }
}
