/*
 * Contract for a loader tied to one Category string, turning fetched XML elements into a sequence
 * of MailItem objects.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.Model.Mailbox
{
    public interface IMailItemLoader
    {
        string Category { get; }
        IEnumerable<MailItem> LoadData(ReadOnlyCollection<XmlElement> xmlData);
    }
}
