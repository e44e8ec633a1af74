/*
 * Fills the client's P6 or P6B notification action from a P6 mail item and adds P6 details to its
 * log entry. For each form it tries the newer action interface name first and falls back to the
 * older one only when Actions returns false for the newer name. The newer interfaces get a tax
 * code prefixed with the tax regime, and previous pay and tax only when the item has them. The
 * older ones get the bare code and both previous values unconditionally. Null is returned when no
 * action can be filled.
 */
namespace ESubs.Model.Mailbox
{
    using ESubs.Model.Interfaces;
    using ESubs.Model.Interfaces.Mailbox;

	public class P6Actioner : MailActioner<P6MailItem>
	{
		protected override IIncomingNotificationAction SetClientActionerData(P6MailItem mailItem, IIncomingNotificationData clientNotificationData)
		{
			// Stays null for any item type other than P6 or P6B.
			IIncomingNotificationAction actioner = null;

			if (mailItem.Type == P6MailItem.P6FormType.P6)
			{
				actioner = SetClientActionerDataP6(mailItem, clientNotificationData);
			}
			else if (mailItem.Type == P6MailItem.P6FormType.P6B)
			{
				actioner = SetClientActionerDataP6B(mailItem, clientNotificationData);
			}
			
			return actioner;
		}
		
		protected override void CreateAdditionalLogEntryDetails(MailLogEntry logEntry, P6MailItem mailItem)
		{
			logEntry.TaxCode = mailItem.NewTaxCode;
			logEntry.W1M1 = mailItem.NewTaxCodeW1M1;
			// The string forms of previous tax and pay are logged.
			logEntry.PreviousTax = mailItem.PreviousTaxString;
			logEntry.PreviousPay = mailItem.PreviousPayString;
			logEntry.TaxRegime = mailItem.NewTaxRegimeString;
		}


		#region IClientNotificationData Setups

		private static IIncomingNotificationAction SetClientActionerDataP6B(P6MailItem mailItem, IIncomingNotificationData clientNotificationData)
		{
			string ip6baction2 = "IP6BAction2";
            // Actions is called with each interface name in turn, and GetActioner returns the
            // action for the name that succeeded.
            if (clientNotificationData.Actions(ref ip6baction2))
            {
                IIncomingNotificationAction action = clientNotificationData.GetActioner(ref ip6baction2);
                IP6BAction2 p6bAction1 = action as IP6BAction2; 
                if (p6bAction1 != null)
                {
                    p6bAction1.EffectiveDate = mailItem.EffectiveDate;
                    // The names are joined without a separator and then trimmed, so any space
                    // between them must come from the stored values; for example "Ann " + "Marie"
                    // gives "Ann Marie".
                    p6bAction1.Forenames = (mailItem.Forename1 + mailItem.Forename2).Trim();
                    p6bAction1.NiNumber = mailItem.NINumber;
                    p6bAction1.Surname = mailItem.Surname;
                    p6bAction1.TaxCode = GetTaxCode(mailItem);
                    p6bAction1.Title = mailItem.Title;
                    p6bAction1.Wk1Mth1 = mailItem.NewTaxCodeW1M1;

                    // Previous values are copied only when flagged as present, so absent ones
                    // leave the action's own values untouched.
                    if (mailItem.HasPreviousPay) { p6bAction1.PreviousPay = mailItem.PreviousPay; }
                    if (mailItem.HasPreviousTax) { p6bAction1.PreviousTax = mailItem.PreviousTax; }

                    return action;
                }
                // When IP6BAction2 is supported but the actioner does not implement it, null is
                // returned without trying IP6BAction1.
                return null;
            }
            
			string ip6baction1 = "IP6BAction1";            
            if (clientNotificationData.Actions(ref ip6baction1))
            {
                IIncomingNotificationAction action = clientNotificationData.GetActioner(ref ip6baction1);
                IP6BAction1 p6bAction1 = action as IP6BAction1;
                if (p6bAction1 != null)
                {
                    p6bAction1.EffectiveDate = mailItem.EffectiveDate;
                    p6bAction1.Forenames = (mailItem.Forename1 + mailItem.Forename2).Trim();
                    p6bAction1.NiNumber = mailItem.NINumber;
                    p6bAction1.Surname = mailItem.Surname;
                    p6bAction1.TaxCode = mailItem.NewTaxCode;
                    p6bAction1.Title = mailItem.Title;
                    p6bAction1.Wk1Mth1 = mailItem.NewTaxCodeW1M1;

                    // The older interface always receives previous pay and tax, whether or not the
                    // item has them.
                    p6bAction1.PreviousPay = mailItem.PreviousPay;
                    p6bAction1.PreviousTax = mailItem.PreviousTax;

                    return action;
                }
            }

			return null;
		}

		private static IIncomingNotificationAction SetClientActionerDataP6(P6MailItem mailItem, IIncomingNotificationData clientNotificationData)
		{
            string ip6Action2 = "IP6Action2";
            if (clientNotificationData.Actions(ref ip6Action2))
            {
                IIncomingNotificationAction action = clientNotificationData.GetActioner(ref ip6Action2);
                // As in the P6B path, a supported IP6Action2 that the actioner does not implement
                // ends at null, because the IP6Action1 check sits in the else branch.
                if (action is IP6Action2)
                {
                    IP6Action2 p6Action2 = action as IP6Action2;
                    p6Action2.EffectiveDate = mailItem.EffectiveDate;
                    p6Action2.Forenames = (mailItem.Forename1 + mailItem.Forename2).Trim();
                    p6Action2.NiNumber = mailItem.NINumber;
                    p6Action2.Surname = mailItem.Surname;
                    p6Action2.TaxCode = GetTaxCode(mailItem);
                    p6Action2.Title = mailItem.Title;
                    p6Action2.Wk1Mth1 = mailItem.NewTaxCodeW1M1;

                    if (mailItem.HasPreviousPay) { p6Action2.PreviousPay = mailItem.PreviousPay; }
                    if (mailItem.HasPreviousTax) { p6Action2.PreviousTax = mailItem.PreviousTax; }

                    return action;
                }
            }
            else
            {
                string ip6Action1 = "IP6Action1";
                if (clientNotificationData.Actions(ref ip6Action1))
                {
                    IIncomingNotificationAction action = clientNotificationData.GetActioner(ref ip6Action1);
                    if (action is IP6Action1)
                    {
                        (action as IP6Action1).EffectiveDate = mailItem.EffectiveDate;
                        (action as IP6Action1).Forenames = (mailItem.Forename1 + mailItem.Forename2).Trim();
                        (action as IP6Action1).NiNumber = mailItem.NINumber;
                        (action as IP6Action1).Surname = mailItem.Surname;
                        (action as IP6Action1).TaxCode = mailItem.NewTaxCode;
                        (action as IP6Action1).Title = mailItem.Title;
                        (action as IP6Action1).Wk1Mth1 = mailItem.NewTaxCodeW1M1;
                        (action as IP6Action1).PreviousPay = mailItem.PreviousPay;
                        (action as IP6Action1).PreviousTax = mailItem.PreviousTax;

                        return action;
                    }
                }
            }
            return null;
		}

		private static string GetTaxCode(P6MailItem mailItem)
		{
			var taxCode = mailItem.NewTaxCode;
			if (mailItem.NewTaxRegimeSpecified)
			{
                // Enum.GetName gives the regime member's name, or null for an undefined value,
                // which leaves the code unprefixed. For example, if the member were named R, code
                // 100T would become R100T.
                taxCode = System.Enum.GetName(typeof(P6.TaxCodeTypeTaxRegime), mailItem.NewTaxRegime) + taxCode;
			}
			return taxCode;
		}
		#endregion
	}
}
