using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Xml;
using ESubs.Model;

namespace ESubs.Model.Mailbox
{
    public class DPSConnectionOffline : IDPSConnection
    {
        #region IDPSConnection Members

        /// <summary>
        /// Always returns an empty list after a one-second delay, whatever the category or
        /// watermark.
        /// </summary>
        public ReadOnlyCollection<XmlElement> GetByCategory(string formCategory, bool singleItem, int watermark)
        {
            // Sleep so that we don't hammer the logger with requests for new mail
            Thread.Sleep(1000);
            return new ReadOnlyCollection<XmlElement>(new List<XmlElement>());
        }

        #endregion
    }
}
