/*
 * Contract for the client-side mailbox: it loads mail headers, applies and deletes lists of
 * MailItem, updates the client with mail, and exposes integer watermarks keyed by string.
 */
using ESubs.Model.Interfaces.Mailbox;
using System.Collections.Generic;

namespace ESubs.Model.Mailbox
{
    public interface IClientMailManager
    {
        List<IMailActionResult> ApplyMail(List<MailItem> mailItems);
        List<MailItem> DeleteMail(List<MailItem> mailItems);
        List<MailItem> LoadMailHeaders();
        void UpdateClient(List<MailItem> mail);
        Dictionary<string, int> Watermarks { get; }
    }
}
