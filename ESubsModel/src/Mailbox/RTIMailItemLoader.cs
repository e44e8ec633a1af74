/*
 * Builds RTI-category mail items from two kinds of XML root. One is an RTI notification about a
 * single employee's NINO; the other is a generic notification that carries information and change
 * lists. Both kinds take their ID from the sequence number and a tax year end derived from the
 * issue date. Both also get a code appended to their subject: ":" plus the message id for RTI
 * notifications, or ":Gen" plus the message type id for generic ones. MailItemFactory relies on
 * that subject to choose the item class again.
 */
using System;
using System.Collections.Generic;
using ESubs.Model;
using System.Xml;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.Model.Mailbox
{
    public class RTIMailItemLoader : MailItemLoader
    {

        #region Constructors

        public RTIMailItemLoader() { }
        public RTIMailItemLoader(IMailItemLogger mailItemLogger)
            : base(mailItemLogger)
        {
        }

        #endregion

        public override string Category
        {
            get { return "RTI"; }
        }

        /// <summary>
        /// Dispatches on the root element's local name without checking its namespace. Any other
        /// root gives null.
        /// </summary>
        protected override MailItem LoadData(XmlElement xmlElement)
        {
            if (xmlElement.LocalName == "RTINot")
            {
                return LoadRTINotification(xmlElement);
            }

            if (xmlElement.LocalName == "GenericNotification")
            {
                return LoadGenericNotification(xmlElement);
            }

            return null;
        }

        /// <summary>
        /// A missing name element gives a null title instead of throwing.
        /// </summary>
        static string GetTitle(RTINotName name)
        {
            return name == null ? null : name.Ttl;
        }

        /// <summary>
        /// Only the first child of Content is examined. An Information element fills the
        /// information list, a Change element fills both lists, and any other element, or no
        /// content at all, leaves both lists null on the item. The subject starts as the message
        /// type title before SetSubject tags it.
        /// </summary>
        static MailItem LoadGenericNotification(XmlElement xmlElement)
        {
            GenericNotificationMailItem mailItem = null;
            var notification = XmlUtilities.FromXmlElement<GenericNotification>(xmlElement);

            if (notification != null)
            {
                List<GenericInformation> information = null;
                List<GenericAction> actions = null;

                if (HasContent(notification))
                {
                    var content = notification.Content.Any[0];

                    if (content.LocalName == "Information")
                    {
                        information = LoadInformationContents(content);
                    }

                    if (content.LocalName == "Change")
                    {
                        LoadChangeContents(out information, out actions, content);
                    }
                }

                mailItem = new GenericNotificationMailItem
                {
                    IssueDate = notification.IssueDate,
                    EffectiveDate = notification.IssueDate,
                    TaxYearEnd = DateCalculator.YearEndDateForDate(notification.IssueDate).Year.ToString(),
                    ID = Convert.ToInt32(notification.SequenceNumber),
                    Subject = notification.MessageTypeTitle,
                    MessageText = notification.MessageText,
                    TaxDistrictRef = notification.EmployerRef,
                    Information = information,
                    Action = actions
                };

                SetSubject(mailItem, notification.MessageTypeID);
            }

            return mailItem;
        }

        /// <summary>
        /// An information item with no Value element gets an empty string instead of a null value.
        /// </summary>
        static List<GenericInformation> LoadInformationContents(XmlElement content)
        {
            var information = new List<GenericInformation>();
            var contents = XmlUtilities.FromXmlElement<Information>(content);
            if (contents != null)
            {
                foreach (var item in contents.InformationItem)
                {
                    information.Add(new GenericInformation
                    {
                        Name = item.DisplayName,
                        Value = item.Value != null ? item.Value.Value : string.Empty
                    });
                }
            }
            return information;
        }

        /// <summary>
        /// Both lists are assigned before deserializing, as out parameters require, so a null
        /// Change still returns two empty lists rather than nulls. An action with no previous value
        /// gets an empty string for it.
        /// </summary>
        static void LoadChangeContents(out List<GenericInformation> information, out List<GenericAction> actions, XmlElement content)
        {
            actions = new List<GenericAction>();
            information = new List<GenericInformation>();

            var contents = XmlUtilities.FromXmlElement<Change>(content);

            if (contents != null)
            {
                foreach (var item in contents.InformationItem)
                {
                    information.Add(new GenericInformation
                    {
                        Name = item.DisplayName,
                        Value = item.Value != null ? item.Value.Value : string.Empty
                    });
                }

                foreach (var item in contents.ActionItem)
                {
                    actions.Add(new GenericAction
                    {
                        Name = item.DisplayName,
                        Value = item.Value != null ? item.Value.Value : string.Empty,
                        PreviousValue = item.PreviousValue != null ? item.PreviousValue.Value : string.Empty
                    });
                }
            }
        }

        /// <summary>
        /// Checks each link in the chain before Content.Any[0] is read, so a notification with no
        /// content elements skips content parsing.
        /// </summary>
        static bool HasContent(GenericNotification notification)
        {
            return notification.Content != null && notification.Content.Any != null && notification.Content.Any.Length > 0;
        }

        /// <summary>
        /// Example: the title "Tax code change" with type id "7" becomes "Tax code change:Gen7".
        /// </summary>
        static void SetSubject(GenericNotificationMailItem mailItem, string subType)
        {
            mailItem.Subject = mailItem.Subject + ":Gen" + subType;
        }

        /// <summary>
        /// A missing name element leaves the title, forenames and surname null. NINumber holds the
        /// NINO to use and OriginalNINumber holds the NINO as provided; SetSubjectAndText and the
        /// actioner both read these fields.
        /// </summary>
        MailItem LoadRTINotification(XmlElement xmlElement)
        {
            RTINotifMailItem mailItem = null;
            var notification = XmlUtilities.FromXmlElement<RTINot>(xmlElement);
            if (notification != null)
            {
                var item = new RTINotifMailItem
                {
                    IssueDate = notification.IssueDate,
                    EffectiveDate = notification.IssueDate,
                    TaxYearEnd = DateCalculator.YearEndDateForDate(notification.IssueDate).Year.ToString(),
                    ID = Convert.ToInt32(notification.SequenceNumber),
                    CorrelationID = notification.CorrelationID,
                    Title = GetTitle(notification.Name),
                    Forename1 = notification.Name == null ? null : GetForenames(notification.Name.Fore)[0],
                    Forename2 = notification.Name == null ? null : GetForenames(notification.Name.Fore)[1],
                    Surname = notification.Name == null ? null : notification.Name.Sur,
                    NINumber = notification.NINOToUse,
                    OriginalNINumber = notification.NINOProvided,
                    PayrollID = notification.PayId,
                    TaxDistrictRef = notification.EmployerRef
                };

                mailItem = item;

                SetSubjectAndText(mailItem, notification.MessageID);
            }

            return mailItem;
        }

        /// <summary>
        /// The subjects for ids "1" and "3" show the NINO to use, "2" shows none, and "4" shows the
        /// provided NINO, falling back to the NINO to use when the provided one is empty. Ids "4"
        /// and "5" also set the message text. An unknown id leaves the subject unchanged; if that
        /// subject is null, id "9" gives ":9", because null concatenates as empty.
        /// </summary>
        void SetSubjectAndText(RTINotifMailItem mailItem, string subType)
        {
            switch (subType)
            {
                case "1":
                    mailItem.Subject = GetSubjectForEmployee("NINO correction", mailItem.Title, mailItem.Forename1, mailItem.Surname, mailItem.NINumber);
                    break;

                case "2":
                    mailItem.Subject = GetSubjectForEmployee("NINO stop request", mailItem.Title, mailItem.Forename1, mailItem.Surname, "");
                    break;

                case "3":
                    mailItem.Subject = GetSubjectForEmployee("NINO correction", mailItem.Title, mailItem.Forename1, mailItem.Surname, mailItem.NINumber);
                    break;

                case "4":
                    mailItem.Subject = GetSubjectForEmployee("NINO confirmation", mailItem.Title, mailItem.Forename1, mailItem.Surname, (string.IsNullOrEmpty(mailItem.OriginalNINumber) ? mailItem.NINumber : mailItem.OriginalNINumber));
                    mailItem.MessageText = "The National Insurance (NI) number for " + mailItem.FullName + ", " + mailItem.OriginalNINumber + ", is correct. Please continue using this NI number.";
                    break;

                case "5":
                    mailItem.Subject = "The NVR service is currently unavailable.";
                    mailItem.MessageText = "The NVR service is currently unavailable.";
                    break;

                default:
                    break;
            }

            // This is appended after the switch for every id, so the subject always ends with ":"
            // and the message id.
            mailItem.Subject = mailItem.Subject + ":" + subType;
        }
    }
}
