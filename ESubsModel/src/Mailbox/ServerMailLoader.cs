/*
 * Routes incoming data requests to item loaders keyed by category. It fetches XML elements for a
 * category from the connection, hands them to that category's loader and returns the non-null
 * items read-only. Unregistered categories are logged and give an empty result.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace ESubs.Model.Mailbox
{
    public class ServerMailLoader : IServerMailLoader
    {
        private readonly Dictionary<string, IMailItemLoader> _mailItemLoaders;

        public ServerMailLoader()
        {
            _mailItemLoaders = new Dictionary<string, IMailItemLoader>();
        }

        #region IServerMailLoader Members

        public void RegisterMailItemLoader(IMailItemLoader mailItemLoader)
        {
            // Indexer assignment, so a later loader with the same Category replaces the earlier
            // one.
            _mailItemLoaders[mailItemLoader.Category] = mailItemLoader;
        }

        public Dictionary<string, IMailItemLoader> MailItemLoaders
        {
            // Returns a copy, so callers cannot add or remove registered loaders through it.
            get { return new Dictionary<string, IMailItemLoader>(_mailItemLoaders); }
        }

        public ReadOnlyCollection<ESubs.Model.Interfaces.Mailbox.MailItem> LoadData(string category, bool singleItem, int watermark, IDPSConnection dpsConnection)
        {
            var result = new List<ESubs.Model.Interfaces.Mailbox.MailItem>();
            if (_mailItemLoaders.ContainsKey(category))
            {
                try
                {
                    ReadOnlyCollection<XmlElement> getDataResults = dpsConnection.GetByCategory(category, singleItem, watermark);
                    IEnumerable<ESubs.Model.Interfaces.Mailbox.MailItem> mailItems = _mailItemLoaders[category].LoadData(getDataResults);
                    // Null items from the loader are dropped.
                    mailItems = mailItems.Where(m => m != null);
                    result.AddRange(mailItems);
                }
                catch (Exception e)
                {
                    // Errors whose message begins "Unknown event" are swallowed; every other
                    // exception propagates to the caller.
                    if (!e.Message.StartsWith("Unknown event"))
                        throw e;
                }
            }
            else
            {
                Logger.Log(LogEntryType.Error, "Unsupported DPS incoming data category : " + category);
            }

            return new ReadOnlyCollection<ESubs.Model.Interfaces.Mailbox.MailItem>(result);
        }
        #endregion
    }
}
