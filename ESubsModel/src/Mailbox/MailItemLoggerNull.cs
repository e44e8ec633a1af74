/*
 * Discards the mail XML; MailItemLoader's parameterless constructor uses it so loading runs
 * without writing any files.
 */
using System.Collections.ObjectModel;
using System.Xml;

namespace ESubs.Model.Mailbox
{
    public class MailItemLoggerNull : IMailItemLogger
    {
        public void LogMail(string mailCategory, ReadOnlyCollection<XmlElement> xmlData)
        {
            // Deliberately empty
        }
    }
}
