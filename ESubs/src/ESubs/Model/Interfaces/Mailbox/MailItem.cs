namespace ESubs.Model.Interfaces.Mailbox
{
    using System;

    /// <summary>
    /// One item of the tax office's mailbox, as the host and the mailbox views see it. It is also
    /// the state of the item that the host keeps, under the host's category.
    /// </summary>
    public abstract class MailItem : IIncomingFormState1, IIncomingFormSummary1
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

        IIncomingFormSummary1 IIncomingFormState1.Summary
        {
            get { return this; }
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
        string Forename1 { get; }
        string Forename2 { get; }
        string Surname { get; }
        string NINumber { get; }
        string WorksNumber { get; }
        string PayrollID { get; }
    }

    /// <summary>
    /// A mail item about the employer.
    /// </summary>
    public interface IEmployerMailItem
    {
    }
}
