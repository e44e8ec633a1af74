/*
 * Used where no applied-mail log is kept. Every change reports success and does nothing, and each
 * read of LogEntries returns a new empty list, so anything added to that list is lost.
 */
using System.Collections.Generic;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.Model.Mailbox
{
    public class MailLogManagerNull : IMailLogManager
    {
        #region IMailLogManager Members

        public List<MailLogEntry> LogEntries
        {
            get { return new List<MailLogEntry>(); }
        }

        public bool AddMail(List<IMailActionResult> appliedMailResults)
        {
            return true;
        }

        public bool DeleteMail(List<MailLogEntry> SelectedMailItems)
        {
            return true;
        }

        #endregion
    }
}
