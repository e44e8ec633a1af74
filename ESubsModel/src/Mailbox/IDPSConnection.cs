/*
 * Contract fetching XML elements for a form category, optionally a single item, given a low
 * watermark.
 */
using System.Collections.ObjectModel;
using System.Xml;

namespace ESubs.Model.Mailbox
{
    public interface IDPSConnection
    {
        ReadOnlyCollection<XmlElement> GetByCategory(string formCategory, bool singleItem, int lowWatermark);
    }
}
