/*
 * Builds NotificationMailItem objects for the notification category, choosing the deserialisation
 * type from the element's local name. P11D and P35 notifications fill the same fields from
 * parallel generated types. The incentive letter fills its own set of fields: employer and
 * business names, tax years and payment amount. Each schema has its own overloads of BuildAddress,
 * BuildAgentDetails and BuildHmrcOffice, because the generated structure types differ per
 * namespace even where their shape matches.
 */
using System;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;
using System.Xml;

namespace ESubs.Model.Mailbox
{
    public class NotificationMailItemLoader : MailItemLoader
    {
        public NotificationMailItemLoader()
        {}
        public NotificationMailItemLoader(IMailItemLogger mailItemLogger)
            : base(mailItemLogger)
        {}

        public override string Category { get { return "NOT"; } }

        /// <summary>
        /// Any other element name is only logged as a warning and returns an empty
        /// NotificationMailItem, which the base class still marks as new. Parse or conversion
        /// errors in the known branches propagate to the base class, which wraps them.
        /// </summary>
        protected override MailItem LoadData(XmlElement xmlElement)
        {
            NotificationMailItem data = new NotificationMailItem();

            // Names are compared exactly, including case, and only the local name is checked, so
            // prefix and namespace do not affect the choice.
            if (xmlElement.LocalName == "P11DbNotif")
            {
                NotP11.P11DbNotif notification = XmlUtilities.FromXmlElement<NotP11.P11DbNotif>(xmlElement);

                data.HeaderText = notification.HeaderText;
                data.IssueDate = notification.IssueDate;
                // SequenceNumber must convert to a 32-bit integer: non-numeric text throws
                // FormatException, and values beyond Int32 throw OverflowException.
                data.ID = Convert.ToInt32(notification.SequenceNumber);

                data.TaxYearEnd = notification.TaxYearEnd;

                data.EmployerName1 = notification.EmployerDetails.Name;
                data.EmployerRef = notification.EmployerDetails.EmployerRef;
                data.AORef = notification.EmployerDetails.AORef;
                // Address, agent and office conversions each resolve to the overload taking this
                // schema's types.
                data.Address = BuildAddress(notification.EmployerDetails.Address);
                data.AgentDetails = BuildAgentDetails(notification.EmployerDetails.AgentDetails);
                data.HmrcOffice = BuildHmrcOffice(notification.EmployerDetails.HMRCoffice);

                data.NotificationText = notification.NotificationText;

                // The subject is the form type's text followed by " Notification".
                data.Subject = notification.FormType.ToString() + " Notification";
            }
            else if (xmlElement.LocalName == "P35Notif")
            {
                NotP35.P35Notif notification = XmlUtilities.FromXmlElement<NotP35.P35Notif>(xmlElement);

                data.HeaderText = notification.HeaderText;
                data.IssueDate = notification.IssueDate;
                data.ID = Convert.ToInt32(notification.SequenceNumber);

                data.TaxYearEnd = notification.TaxYearEnd;

                data.EmployerName1 = notification.EmployerDetails.Name;
                data.EmployerRef = notification.EmployerDetails.EmployerRef;
                data.AORef = notification.EmployerDetails.AORef;
                data.Address = BuildAddress(notification.EmployerDetails.Address);
                data.AgentDetails = BuildAgentDetails(notification.EmployerDetails.AgentDetails);
                data.HmrcOffice = BuildHmrcOffice(notification.EmployerDetails.HMRCoffice);

                data.NotificationText = notification.NotificationText;

                data.Subject = notification.FormType.ToString() + " Notification";
            }
            else if (xmlElement.LocalName == "IncentiveLetter")
            {
                NotIncentive.IncentiveLetter notification = XmlUtilities.FromXmlElement<NotIncentive.IncentiveLetter>(xmlElement);

                data.FirstTaxYear = notification.FirstTaxYear;
                data.SecondTaxYear = notification.SecondTaxYear;
                // The employer name arrives as an array; only its first two entries are kept, and
                // a missing entry becomes an empty string.
                data.EmployerName1 = notification.EmployerDetails.Name.Length > 0 ? notification.EmployerDetails.Name[0] : string.Empty;
                data.EmployerName2 = notification.EmployerDetails.Name.Length > 1 ? notification.EmployerDetails.Name[1] : string.Empty;
                data.BusinessName1 = notification.EmployerDetails.BusinessName1;
                data.BusinessName2 = notification.EmployerDetails.BusinessName2;
                // The amount is cast to the monetary structure and formatted with two decimals, so
                // 150.5 becomes "150.50".
                data.IncentiveAmount = ((NotIncentive.HMRCmonetaryStructure)notification.IncentiveAmount).Value.ToString("0.00");
                data.IssueDate = notification.IssueDate;
                data.ID = Convert.ToInt32(notification.SequenceNumber);
                data.EmployerRef = notification.EmployerDetails.EmployerRef;
                data.Address = BuildAddress(notification.EmployerDetails.Address);
                data.AgentDetails = BuildAgentDetails(notification.EmployerDetails.AgentDetails);

                // This branch sets no tax year end, office reference, HMRC office or notification
                // text.
                data.Subject = "Online Filing Tax Free Payment";
            }
            else
            {
                Logger.Log(LogEntryType.Warning, "Notification type not supported : " + xmlElement.LocalName);
            }
            

            return data;
        }

        /// <summary>
        /// Null in gives null out at every level, so an absent agent or address element leaves the
        /// matching property null.
        /// </summary>
        private AgentDetails BuildAgentDetails(NotIncentive.AgentDetailsStructure agentDetails)
        {
            return agentDetails == null ? null : new AgentDetails { Name = agentDetails.Name, AgentID = agentDetails.Name, Address = BuildAddress(agentDetails.Address) };
        }

        private static Address BuildAddress(NotIncentive.InternationalAddressStructure address)
        {
            return address == null ? null : new Address { Lines = address.Line, Country = address.Country, PostCode = address.PostCode };
        }

        private HmrcOffice BuildHmrcOffice(NotP35.HMRCofficeStructure hmrcOffice)
        {
            // Telephone must be present whenever the office is, since its Number is read without a
            // check.
            return hmrcOffice == null ? null : new HmrcOffice
            {
                Name = hmrcOffice.Name, 
                Number = hmrcOffice.Number, 
                Reference = hmrcOffice.Reference, 
                Telephone = hmrcOffice.Telephone.Number, 
                Address = BuildAddress(hmrcOffice.Address)
            };
        }
        /// <summary>
        /// Same mapping as the incentive overload, applied to the P35 types.
        /// </summary>
        private AgentDetails BuildAgentDetails(NotP35.AgentDetailsStructure agentDetails)
        {
            return agentDetails == null ? null : new AgentDetails { Name = agentDetails.Name, AgentID = agentDetails.Name, Address = BuildAddress(agentDetails.Address) };
        }
        private Address BuildAddress(NotP35.InternationalAddressStructure address)
        {
            return address == null ? null : new Address { Lines = address.Line, Country = address.Country, PostCode = address.PostCode };
        }
        private HmrcOffice BuildHmrcOffice(NotP11.HMRCofficeStructure hmrcOffice)
        {
            return hmrcOffice == null? null : new HmrcOffice
            {
                Name = hmrcOffice.Name,
                Number = hmrcOffice.Number,
                Reference = hmrcOffice.Reference,
                Telephone = hmrcOffice.Telephone.Number,
                Address = BuildAddress(hmrcOffice.Address)
            };
        }
        private AgentDetails BuildAgentDetails(NotP11.AgentDetailsStructure agentDetails)
        {
            return agentDetails == null? null : new AgentDetails { Name = agentDetails.Name, AgentID = agentDetails.Name, Address = BuildAddress(agentDetails.Address) };
        }
        /// <summary>
        /// Line, Country and PostCode are copied across as they are, with no merging or trimming.
        /// </summary>
        private Address BuildAddress(NotP11.InternationalAddressStructure address)
        {
            return address == null ? null : new Address{Lines = address.Line, Country = address.Country, PostCode = address.PostCode};
        }
    }
}
