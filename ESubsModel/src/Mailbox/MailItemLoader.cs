/*
 * Base class that turns retrieved mailbox XML into MailItem objects, with one subclass per mail
 * category. The public LoadData passes the raw collection to the injected logger, then calls the
 * subclass's per-element LoadData, marks each result as new with a body present, and yields it.
 * Helpers build employee subject lines and normalise forename arrays for subclasses.
 */
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;
using FormState = FormState1;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml;

namespace ESubs.Model.Mailbox
{
    public abstract class MailItemLoader : IMailItemLoader
    {
        private readonly IMailItemLogger _mailItemLogger;

        protected MailItemLoader()
            : this(new MailItemLoggerNull())
        {}
        protected MailItemLoader(IMailItemLogger mailItemLogger)
        {
            _mailItemLogger = mailItemLogger;
        }

        public abstract string Category { get; }
        /// <summary>
        /// Runs as an iterator: nothing happens, not even the logging call, until the caller starts
        /// enumerating. The first element that fails ends the enumeration with
        /// InvalidDataException, whose message names only the category; the element's XML goes to
        /// the log.
        /// </summary>
        public IEnumerable<MailItem> LoadData(ReadOnlyCollection<XmlElement> xmlData)
        {
            _mailItemLogger.LogMail(Category, xmlData);

            foreach (XmlElement xmlElement in xmlData)
            {
                MailItem data = null;

                try
                {
                    data = LoadData(xmlElement);
                    SetCommonData(data);
                }
                catch (Exception ex)
                {
                    // We're going to log, wrap in an InvalidData exception and re-throw,
                    // this seems extreme, but there may be something wrong with the data
                    // causing the parsing exception and we don't want to find out what that
                    // is when boats etc. in the ESubs code.
                    string message = "There was an error reading the " + Category + " mail items.";
                    Logger.Log(ex, message + " : " + xmlElement.OuterXml);
                    throw new InvalidDataException(message);
                }
                
                // A null result from the subclass is still yielded; SetCommonData simply skips it.
                yield return data;
            }
        }

        protected abstract MailItem LoadData(XmlElement xmlElement);

        /// <summary>
        /// Each non-empty part gets a leading separator. For example, subject "S", title "Mr",
        /// names "A" and "B" and nino "X1" give "S - Mr A B - X1"; with every part empty the result
        /// is "S -".
        /// </summary>
        protected string GetSubjectForEmployee(string subject, string title, string firstname, string surname, string nino)
        {
            if (!string.IsNullOrEmpty(title))
                title = title.Insert(0, " ");

            if (!string.IsNullOrEmpty(firstname))
                firstname = firstname.Insert(0, " ");

            if (!string.IsNullOrEmpty(surname))
                surname = surname.Insert(0, " ");

            if (!string.IsNullOrEmpty(nino))
                nino = nino.Insert(0, " - ");

            return string.Format("{0} -{1}{2}{3}{4}", subject, title, firstname, surname, nino);
        }

        /// <summary>
        /// Always returns exactly two strings: missing or null entries become empty strings, and
        /// names beyond the second are ignored.
        /// </summary>
        protected string[] GetForenames(string[] forenames)
        {
            string[] result = new string[] {"", ""};

            if (forenames != null && forenames.Length > 0)
            {
                if (forenames[0] != null) 
                    result[0] = forenames[0];

                if (forenames.Length > 1 && forenames[1] != null)
                    result[1] = forenames[1];
            }

            return result;
        }

        private void SetCommonData(MailItem data)
        {
            if (data != null)
            {
                data.BodyPresent = true;
                data.State = FormState.New;
            }
        }
    }
}
