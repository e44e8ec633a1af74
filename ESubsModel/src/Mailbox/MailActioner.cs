/*
 * Runs one incoming notice through an action supplied by the client and records the outcome. Each
 * form category derives from this base, and the steps run in a fixed order. SetClientActionerData
 * fills a client action from the typed mail item, and the base runs that action. On success the
 * base copies the action's reference, birth date and actor onto the shared result and builds a
 * MailLogEntry from the item and the action. CreateAdditionalLogEntryDetails then adds the
 * category's own fields. The result object is the only way the outcome reaches the caller.
 */
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.Model.Mailbox
{
    public abstract class MailActioner<T> : IMailActioner where T : MailItem
    {
        protected abstract IIncomingNotificationAction SetClientActionerData(T mailItem, IIncomingNotificationData clientNotificationData);
        protected abstract void CreateAdditionalLogEntryDetails(MailLogEntry logEntry, T mailItem);

        /// <summary>
        /// Has the client apply the notice; an error the client reports reaches the result, which
        /// receives it. Only an applied notice gets a log entry. A notice the client offers no
        /// action for stays unsuccessful.
        /// </summary>
        public void Action(IIncomingNotificationData clientNotificationData, IMailActionResult result)
        {
            // The cast requires the result to be a MailActionResult. The as-cast to T gives null
            // for a mail item of another type, which ends the call before any client action is
            // created.
            var actionResult = (MailActionResult)result;
            var mailItem = result.Mail as T;
            var action = mailItem == null ? null : SetClientActionerData(mailItem, clientNotificationData);
            if (action == null)
            {
                return;
            }

            IIncomingNotifActionErrorReceiver errorReceiver = actionResult;
            actionResult.Success = action.Action(ref errorReceiver);
            if (!actionResult.Success)
            {
                return;
            }

            var employee = mailItem as IEmployeeMailItem;
            actionResult.Reference = action.Reference;
            actionResult.DateOfBirth = action.DateOfBirth;
            actionResult.ActionedBy = action.ActionedBy;
            actionResult.WorksNumber = employee == null ? null : employee.WorksNumber;

            var logEntry = new MailLogEntry
            {
                ID = mailItem.ID,
                Category = mailItem.Category,
                AppliedBy = action.ActionedBy,
                AppliedDate = DateCalculator.Now,
                TaxYearEnd = mailItem.TaxYearEnd,
                EmployeeReference = action.Reference,
                DateOfBirth = action.DateOfBirth,
                WorksNumber = actionResult.WorksNumber
            };
            // Employee fields are copied only for items that implement IEmployeeMailItem.
            // Forenames are joined with a space and trimmed, so "Ann" with a null second name
            // gives "Ann".
            if (employee != null)
            {
                logEntry.PayrollID = employee.PayrollID;
                logEntry.Forenames = (employee.Forename1 + " " + employee.Forename2).Trim();
                logEntry.Surname = employee.Surname;
                logEntry.Nino = employee.NINumber;
            }

            // This runs last, so a subclass can overwrite any log field set above.
            CreateAdditionalLogEntryDetails(logEntry, mailItem);
            actionResult.LogEntry = logEntry;
        }
    }
}
