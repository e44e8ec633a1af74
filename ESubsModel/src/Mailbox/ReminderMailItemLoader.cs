/*
 * Builds ReminderMailItem objects for the AR category from either of two reminder schemas, chosen
 * by the element's local name. Both branches copy the same employer fields through schema-specific
 * address, agent and office overloads. Only the ARmn schema also carries a due date. The form type
 * then selects the subject's prefix, and the liability types are appended in parentheses.
 */
using System;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;
using System.Xml;

namespace ESubs.Model.Mailbox
{
    public class ReminderMailItemLoader : MailItemLoader
    {
        public ReminderMailItemLoader()
        {}
        public ReminderMailItemLoader(IMailItemLogger mailItemLogger)
            : base(mailItemLogger)
        {}

        public override string Category { get { return "AR"; } }

        protected override MailItem LoadData(XmlElement xmlElement)
        {
            ReminderMailItem data = new ReminderMailItem();

            // Stays null for any other element name; in that case no fields are copied and the
            // subject gets no prefix.
            string formType = null;

            if (xmlElement.LocalName == "ReminderARmn")
            {
                ARmn.ReminderARmn reminder = XmlUtilities.FromXmlElement<ARmn.ReminderARmn>(xmlElement);

                data.IssueDate = reminder.IssueDate;
                data.ID = Convert.ToInt32(reminder.SequenceNumber);

                data.TaxYearEnd = reminder.TaxYearEnd;

                data.EmployerRef = reminder.EmployerDetails.EmployerRef;
                data.AORef = reminder.EmployerDetails.AORef;
                data.Liability = reminder.EmployerDetails.LiabilityType;
                // Only this schema has a due date; items read from ReminderAR leave DueDate unset.
                data.DueDate = reminder.EmployerDetails.DueDate;

                data.Address = BuildAddress(reminder.EmployerDetails.Address);
                data.AgentDetails = BuildAgentDetails(reminder.EmployerDetails.AgentDetails);
                data.HmrcOffice = BuildHmrcOffice(reminder.EmployerDetails.HMRCoffice);

                formType = reminder.FormType.ToString();
            }
            else if (xmlElement.LocalName == "ReminderAR")
            {
                AR.ReminderAR reminder = XmlUtilities.FromXmlElement<AR.ReminderAR>(xmlElement);

                data.IssueDate = reminder.IssueDate;
                data.ID = Convert.ToInt32(reminder.SequenceNumber);

                data.TaxYearEnd = reminder.TaxYearEnd;

                data.EmployerRef = reminder.EmployerDetails.EmployerRef;
                data.AORef = reminder.EmployerDetails.AORef;
                data.Liability = reminder.EmployerDetails.LiabilityType;

                data.Address = BuildAddress(reminder.EmployerDetails.Address);
                data.AgentDetails = BuildAgentDetails(reminder.EmployerDetails.AgentDetails);
                data.HmrcOffice = BuildHmrcOffice(reminder.EmployerDetails.HMRCoffice);

                formType = reminder.FormType.ToString();
            }

            string title = string.Empty;

            // Each pair covers the matching AR and ARmn form types; for example, "AR1n" or "AR1mn"
            // give "1st Reminder". Any other type leaves the prefix empty.
            if (formType == "AR6" || formType == "ARmn")
                title = "Reminder";
            else if (formType == "AR1n" || formType == "AR1mn")
                title = "1st Reminder";
            else if (formType == "AR2n" || formType == "AR2mn")
                title = "2nd Reminder";

            // Liability entries are joined with commas and no spaces. For example, a first
            // reminder for liabilities A and B reads "1st Reminder (A,B)", and an unmatched form
            // type gives " (A,B)".
            title = title + " (" + string.Join(",", data.Liability) + ")";

            data.Subject = title;

            return data;
        }

        /// <summary>
        /// A null office gives null; a present office must carry a Telephone, since its Number is
        /// read without a check.
        /// </summary>
        private HmrcOffice BuildHmrcOffice(AR.HMRCofficeStructure hmrcOffice)
        {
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
        /// Null in gives null out; otherwise the agent's address goes through the AR address
        /// overload.
        /// </summary>
        private AgentDetails BuildAgentDetails(AR.AgentDetailsStructure agentDetails)
        {
            return agentDetails == null ? null : new AgentDetails { Name = agentDetails.Name, AgentID = agentDetails.Name, Address = BuildAddress(agentDetails.Address) };
        }
        /// <summary>
        /// A null address gives null; otherwise Line, Country and PostCode are copied across as
        /// they are.
        /// </summary>
        private static Address BuildAddress(AR.InternationalAddressStructure address)
        {
            return address == null ? null : new Address { Lines = address.Line, Country = address.Country, PostCode = address.PostCode };
        }

        /// <summary>
        /// Same mapping as the AR overload, applied to the ARmn generated types.
        /// </summary>
        private HmrcOffice BuildHmrcOffice(ARmn.HMRCofficeStructure hmrcOffice)
        {
            return hmrcOffice == null ? null : new HmrcOffice
            {
                Name = hmrcOffice.Name, 
                Number = hmrcOffice.Number, 
                Reference = hmrcOffice.Reference, 
                Telephone = hmrcOffice.Telephone.Number, 
                Address = BuildAddress(hmrcOffice.Address)
            };
        }
        private AgentDetails BuildAgentDetails(ARmn.AgentDetailsStructure agentDetails)
        {
            return agentDetails == null ? null : new AgentDetails { Name = agentDetails.Name, AgentID = agentDetails.Name, Address = BuildAddress(agentDetails.Address) };
        }
        private static Address BuildAddress(ARmn.InternationalAddressStructure address)
        {
            return address == null ? null : new Address { Lines = address.Line, Country = address.Country, PostCode = address.PostCode };
        }
    }
}
