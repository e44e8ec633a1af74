namespace ESubs.Model.Interfaces.Mailbox
{
    using System;

    /// <summary>
    /// Category of a mail item. The Incoming_ names and RTINotification are the same categories
    /// under the names the mailbox views use.
    /// </summary>
    public enum FormCategory
    {
        Unspecified,
        P6,
        P9,
        SL1,
        SL2,
        PGL1,
        PGL2,
        RTI,
        NOT,
        AR,
        P11D,
        P11DB,
        Incoming_P6 = P6,
        Incoming_P9 = P9,
        Incoming_SL1 = SL1,
        Incoming_SL2 = SL2,
        Incoming_PGL1 = PGL1,
        Incoming_PGL2 = PGL2,
        Incoming_RTI = RTI,
        Incoming_Notification = NOT,
        Incoming_Reminder = AR,
        RTINotification = RTI
    }

    /// <summary>
    /// One item of the tax office's mailbox, as the host and the mailbox views see it.
    /// </summary>
    public abstract class MailItem
    {
        protected MailItem(string categoryName)
        {
            CategoryName = categoryName;
        }

        public string CategoryName { get; private set; }

        public abstract FormCategory Category { get; }

        public abstract string FormType { get; }

        public int ID { get; set; }

        public string Subject { get; set; }

        public DateTime Date { get; set; }

        public DateTime IssueDate { get; set; }

        public string TaxYearEnd { get; set; }

        public FormState1 State { get; set; }

        /// <summary>
        /// Set once the item's body has been read from the mail file.
        /// </summary>
        public bool BodyPresent { get; set; }

        public virtual string DisplaySummary
        {
            get { return Subject; }
        }
    }

    /// <summary>
    /// A mail item whose values can be applied to the host's data.
    /// </summary>
    public interface IActionableMailItem
    {
        bool CanAction { get; }
        DateTime EffectiveDate { get; }
    }

    /// <summary>
    /// A mail item about one employee.
    /// </summary>
    public interface IEmployeeMailItem
    {
    }

    /// <summary>
    /// A mail item about the employer.
    /// </summary>
    public interface IEmployerMailItem
    {
    }
}
