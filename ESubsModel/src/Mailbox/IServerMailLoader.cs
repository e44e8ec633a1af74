/*
 * Contract loading MailItem objects for a category through a supplied IDPSConnection, with
 * single-item and watermark options.
 */
using ESubs.Model.Interfaces.Mailbox;
using System.Collections.ObjectModel;

namespace ESubs.Model.Mailbox
{
    public interface IServerMailLoader
    {
        ReadOnlyCollection<MailItem> LoadData(string category, bool singleItem, int watermark, IDPSConnection dpsConnection);
    }
}
