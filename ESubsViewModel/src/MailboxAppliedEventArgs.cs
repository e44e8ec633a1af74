/*
 * Event data carrying a settable list of mail action results.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.ViewModel
{
    public class MailboxAppliedEventArgs : EventArgs
    {
        public List<IMailActionResult> Results { get; set; }
    }
}
