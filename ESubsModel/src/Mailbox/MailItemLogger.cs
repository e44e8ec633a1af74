/*
 * Writes each retrieved mail element to its own XML file under a desktop folder named after the
 * category, overwriting any existing file of the same name.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml;

namespace ESubs.Model.Mailbox
{
    public class MailItemLogger : IMailItemLogger
    {
        private string _folderPath;
        private string _mailCategory;

        public void LogMail(string mailCategory, ReadOnlyCollection<XmlElement> xmlData)
        {
            _mailCategory = mailCategory;
            _folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "DPS Mail Xml");
            _folderPath = Path.Combine(_folderPath, _mailCategory);

            Directory.CreateDirectory(_folderPath);

            foreach (XmlElement element in xmlData)
            {
                // Files are named category_sequence_surname.xml. The surname part is added only
                // when exactly one Surname element exists anywhere beneath the item, and a missing
                // SequenceNumber attribute leaves the number part empty.
                string id = element.GetAttribute("SequenceNumber");
                XmlNodeList surnameNode = element.GetElementsByTagName("Surname");


                string surname = string.Empty;
                if (surnameNode.Count == 1)
                    surname = "_" + surnameNode[0].InnerText;


                string filePath = Path.Combine(_folderPath, _mailCategory + "_" + id + surname + ".xml");
                File.WriteAllText(filePath, element.OuterXml);
            }
        }
    }
}
