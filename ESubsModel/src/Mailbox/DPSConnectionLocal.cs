/*
 * Reads mail items for one form category from XML files in a local folder and returns each
 * matching file's root element. With singleItem set, it returns at most one element: the first
 * file found whose SequenceNumber attribute is exactly one past the watermark.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml;
using ESubs.Model;

namespace ESubs.Model.Mailbox
{
    public class DPSConnectionLocal : IDPSConnection
    {
        #region Fields

        private string _mailLocation;

        #endregion

        #region Constructors

        public DPSConnectionLocal(string mailLocation)
        {
            _mailLocation = mailLocation;
        }

        #endregion

        #region IDPSConnection Members

        public ReadOnlyCollection<XmlElement> GetByCategory(string formCategory, bool singleItem, int watermark)
        {
            var mailItems = new List<XmlElement>();

            var folder = new DirectoryInfo(_mailLocation);
            foreach (var file in folder.GetFiles())
            {
                // A file qualifies only when its name begins with the category text and its
                // extension equals ".xml" exactly, so for category "P6" the file "P6_1.xml" is
                // read but "P6_1.XML" is not.
                if (file.Name.StartsWith(formCategory))
                {
                    if (file.Extension == ".xml")
                    {
                        var mailItem = XmlUtilities.XmlElementFromFile(file.FullName);

                        // Example: watermark 41 picks the file whose SequenceNumber is 42 and
                        // stops the scan. If no file has 42, the result is empty.
                        if (!singleItem)
                        {
                            mailItems.Add(mailItem);
                        }
                        else if (int.Parse(mailItem.Attributes.GetNamedItem("SequenceNumber").Value) == watermark + 1)
                        {
                            mailItems.Add(mailItem);
                            break;
                        }
                    }
                }
            }

            return new ReadOnlyCollection<XmlElement>(mailItems);
        }

        #endregion
    }
}
