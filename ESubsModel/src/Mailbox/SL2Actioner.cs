/*
 * Fills the client's student loan stop action from an SL2 mail item through ISL2Action1, the only
 * version tried, and logs the stop date. Null is returned when that interface is not supported or
 * not implemented.
 */
namespace ESubs.Model.Mailbox
{
    using ESubs.Model.Interfaces;
    using ESubs.Model.Interfaces.Mailbox;

	public class SL2Actioner : MailActioner<SL2MailItem>
	{
		protected override IIncomingNotificationAction SetClientActionerData(SL2MailItem mailItem, IIncomingNotificationData clientNotificationData)
		{
			string isl2action1 = "ISL2Action1";
			if (clientNotificationData.Actions(ref isl2action1))
			{
				IIncomingNotificationAction action = clientNotificationData.GetActioner(ref isl2action1);
				// The loan stop date serves as both the effective date and the stop date.
				if (action is ISL2Action1)
				{
					(action as ISL2Action1).Forenames = (mailItem.Forename1 + mailItem.Forename2).Trim();
					(action as ISL2Action1).NiNumber = mailItem.NINumber;
					(action as ISL2Action1).Surname = mailItem.Surname;
					(action as ISL2Action1).Title = mailItem.Title;
					(action as ISL2Action1).EffectiveDate = mailItem.LoanStopDate;
					(action as ISL2Action1).SLStopDate = mailItem.LoanStopDate;
					return action;
				}
			}
			return null;
		}
		
		protected override void CreateAdditionalLogEntryDetails(MailLogEntry logEntry, SL2MailItem mailItem)
		{
			logEntry.LoanStopDateSpecified = true;
			logEntry.LoanStopDate = mailItem.LoanStopDate;
		}
	}
}
