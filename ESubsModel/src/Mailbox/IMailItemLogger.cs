/*
 * Contract logging the fetched XML elements of one mail category.
 */
using ESubs.Model.Interfaces;
using System.Collections.ObjectModel;
using System.Xml;

namespace ESubs.Model.Mailbox
{
    public interface IMailItemLogger
    {
        void LogMail(string mailCategory, ReadOnlyCollection<XmlElement> xmlData);
    }
}
