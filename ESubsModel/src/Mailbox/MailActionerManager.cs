/*
 * Routes a mail item to the actioner registered for its form category and marks the item applied
 * when that actioner reports success. The registry is built once per manager, and every call
 * shares the same client notification data.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;
using FormCategory1 = ESubs.Model.Interfaces.Mailbox.FormCategory;

namespace ESubs.Model.Mailbox
{
    public class MailActionerManager
    {
        private readonly IIncomingNotificationData _clientNotificationData;
        private readonly Dictionary<FormCategory1, IMailActioner> _actioners;

        public MailActionerManager(IIncomingNotificationData clientNotificatioData)
        {
            _clientNotificationData = clientNotificatioData;
            _actioners = new Dictionary<FormCategory1, IMailActioner>
                             {
                                 { FormCategory1.P9, new P9Actioner() },
                                 { FormCategory1.P6, new P6Actioner() },
                                 { FormCategory1.SL1, new SL1Actioner() },
                                 { FormCategory1.SL2, new SL2Actioner() },
                                 { FormCategory1.RTI, new RTINotifActioner() },
                                 { FormCategory1.PGL1, new PGL1Actioner()},
                                 { FormCategory1.PGL2, new PGL2Actioner() }
                             };
        }

        /// <summary>
        /// Each call returns a new result. When the client data is null, or the category has no
        /// registered actioner (Reminder, Notification or any other), the result comes back as
        /// constructed and the item's state is not changed.
        /// </summary>
        public ESubs.Model.Interfaces.Mailbox.IMailActionResult Action(ESubs.Model.Interfaces.Mailbox.MailItem item)
        {
            var success = new MailActionResult(item);

            if (_clientNotificationData != null)
            {
                if (_actioners.ContainsKey(item.Category))
                {
                    _actioners[item.Category].Action(_clientNotificationData, success);

                    if (success.Success)
                    {
                        item.State = FormState1.Applied;
                    }
                }
            }

            return success;
        }
    }
}
