/*
 * Fills the client's P9 notification action from a P9 mail item and adds its tax code details to
 * the log entry. Only IP9Action1 is tried, and null is returned when it is not supported or not
 * implemented.
 */
namespace ESubs.Model.Mailbox
{
    using ESubs.Model.Interfaces;
    using ESubs.Model.Interfaces.Mailbox;

	public class P9Actioner : MailActioner<P9MailItem>
	{
		protected override IIncomingNotificationAction SetClientActionerData(P9MailItem mailItem, IIncomingNotificationData clientNotificationData)
		{
			string ip9action1 = "IP9Action1";
			if (clientNotificationData.Actions(ref ip9action1))
			{
				IIncomingNotificationAction action = clientNotificationData.GetActioner(ref ip9action1);
				IP9Action1 p9Action1 = action as IP9Action1;
				if (p9Action1 != null)
				{
					// The prefix stays empty unless a regime is given, so the code is sent bare.
					// Enum.GetName returns null for an undefined value, which also adds nothing.
					var prefix = "";
					if (mailItem.NewTaxRegimeSpecified)
					{
                        prefix = System.Enum.GetName(typeof(P9.TaxCodeTypeTaxRegime), mailItem.NewTaxRegime);
					}
					p9Action1.EffectiveDate = mailItem.EffectiveDate;
					p9Action1.Forenames = (mailItem.Forename1 + mailItem.Forename2).Trim();
					p9Action1.NiNumber = mailItem.NINumber;
					p9Action1.Surname = mailItem.Surname;
                    p9Action1.TaxCode = prefix + mailItem.NewTaxCode;
					p9Action1.Title = mailItem.Title;
					p9Action1.Wk1Mth1 = mailItem.NewTaxCodeW1M1;
					return action;
				}
			}
			return null;
		}
		
		protected override void CreateAdditionalLogEntryDetails(MailLogEntry logEntry, P9MailItem mailItem)
		{
			logEntry.TaxCode = mailItem.NewTaxCode;
			logEntry.W1M1 = mailItem.NewTaxCodeW1M1;
			logEntry.TaxRegime = mailItem.NewTaxRegimeString;
		}
	}
}
