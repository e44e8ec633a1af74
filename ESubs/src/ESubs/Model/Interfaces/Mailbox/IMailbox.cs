namespace ESubs.Model.Interfaces.Mailbox
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The tax office's mailbox: checking, loading, applying and deleting its mail.
    /// </summary>
    public interface IMailbox
    {
        event EventHandler<EventArgs> IncomingMailComplete;
        event EventHandler<IncomingMailProgressEventArgs> IncomingMailProgress;
        event EventHandler<MailChangedEventArgs> MailChanged;
        event EventHandler<MessageResultVersionCheckEventArgs> VersionCheckMessageComplete;
        event EventHandler<MailErrorEventArgs> ErrorRaised;
        string CompanyName { get; }
        bool RTIEnabled { get; }
        void SendSageVersionCheckMessage();
        void LoadMail();
        void LoadMailBody(List<MailItem> mailItems);
        void CheckIncomingMail();
        void CancelCheckIncomingMail();
        List<IMailActionResult> ApplyMail(List<MailItem> mailItems);
        void DeleteMail(List<MailItem> mailItems);
        void LaunchHelp();
    }

    /// <summary>
    /// The mailbox's data: the mail received and the host's outgoing data it is matched with.
    /// </summary>
    public interface IMailboxData
    {
        List<MailItem> IncomingData { get; set; }
        IOutgoingFormData OutgoingData { get; }
        DateTime ProcessingDate { get; }
        void MarkSubmittedItems(IMailboxCategory formCategory, IList<EmployeeData> employees);
        void DeleteItems(IMailboxCategory category, IList<EmployeeData> employees);
        IList<IMailboxCategory> OutgoingCategoriesUnsent { get; }
        IList<IMailboxCategory> OutgoingCategoriesSent { get; }
    }

    /// <summary>
    /// An outgoing form type of one tax year and the employees it is due for.
    /// </summary>
    public interface IMailboxCategory
    {
        string DisplayName { get; }
        OutgoingFormType FormType { get; }
        DateTime TaxYearEnd { get; }
        IList<EmployeeData> Employees { get; }
        ISubmissionData SubmissionData { get; }
    }

    /// <summary>
    /// The outcome of applying one mail item to the host's data.
    /// </summary>
    public interface IMailActionResult
    {
        MailItem Mail { get; }
        MailLogEntry LogEntry { get; }
        bool Success { get; }
        string ErrorDescription { get; }
    }
}
