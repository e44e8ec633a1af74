/*
 * Fills the client's student loan start action from an SL1 mail item. It prefers ISL1Action2,
 * which also takes the plan type, and falls back to ISL1Action1 only when Actions returns false
 * for the newer name. The log entry gets the loan start date and plan type.
 */
namespace ESubs.Model.Mailbox
{
    using ESubs.Model.Interfaces;
    using ESubs.Model.Interfaces.Mailbox;

	public class SL1Actioner : MailActioner<SL1MailItem>
	{
		protected override IIncomingNotificationAction SetClientActionerData(SL1MailItem mailItem, IIncomingNotificationData clientNotificationData)
		{
			string isl1action2 = "ISL1Action2";
			if (clientNotificationData.Actions(ref isl1action2))
			{
				IIncomingNotificationAction action = clientNotificationData.GetActioner(ref isl1action2);
				ISL1Action2 sl1Action2 = action as ISL1Action2;

				if (sl1Action2 != null)
				{
					sl1Action2.Forenames = (mailItem.Forename1 + mailItem.Forename2).Trim();
					sl1Action2.NiNumber = mailItem.NINumber;
					sl1Action2.Surname = mailItem.Surname;
					sl1Action2.Title = mailItem.Title;
					// The loan start date serves as both the effective date and the loan start
					// date.
					sl1Action2.EffectiveDate = mailItem.LoanStartDate;
					sl1Action2.SLStartDate = mailItem.LoanStartDate;
					sl1Action2.PlanType = mailItem.PlanType;
					// When ISL1Action2 is supported but not implemented, the else branch is
					// skipped and null is returned.
					return action;
				}
			}
			else
			{
				string isl1action1 = "ISL1Action1";
				if (clientNotificationData.Actions(ref isl1action1))
				{
					IIncomingNotificationAction action = clientNotificationData.GetActioner(ref isl1action1);
					ISL1Action1 sl1Action1 = action as ISL1Action1;

					if (sl1Action1 != null)
					{
						sl1Action1.Forenames = (mailItem.Forename1 + mailItem.Forename2).Trim();
						sl1Action1.NiNumber = mailItem.NINumber;
						sl1Action1.Surname = mailItem.Surname;
						sl1Action1.Title = mailItem.Title;
						sl1Action1.EffectiveDate = mailItem.LoanStartDate;
						sl1Action1.SLStartDate = mailItem.LoanStartDate;
						return action;
					}
				}
			}
			return null;
		}
		
		protected override void CreateAdditionalLogEntryDetails(MailLogEntry logEntry, SL1MailItem mailItem)
		{
			// Marked as specified on every SL1 entry, since the start date is always copied.
			logEntry.LoanStartDateSpecified = true;
			logEntry.LoanStartDate = mailItem.LoanStartDate;
			logEntry.PlanType = mailItem.PlanTypeString;
		}
	}
}
