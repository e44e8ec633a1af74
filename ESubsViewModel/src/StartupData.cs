namespace ESubs.ViewModel
{
    using ESubs.Model.Interfaces;
    using ESubs.Model.Interfaces.Mailbox;

    /// <summary>
    /// Class to hold information needed when starting
    /// </summary>
    public class StartupData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StartupData"/> class.
        /// </summary>
        /// <param name="submitter">The submitter.</param>
        /// <param name="submissionData">The submission data.</param>
        public StartupData(ISubmitter submitter, ISubmissionData submissionData)
        {
            // In submitter mode the mailbox members are left null.
            this.Submitter = submitter;
            this.SubmissionData = submissionData;
        }

        /// <summary>
        /// Mailbox mode sets no Submitter. BatchWizardViewModel reads Submitter, so it expects the
        /// other constructor.
        /// </summary>
        public StartupData(IMailbox mailbox, IMailboxData mailboxData, ISubmissionData submissionData)
        {
            this.Mailbox = mailbox;
            this.MailboxData = mailboxData;
            this.SubmissionData = submissionData;
        }

        /// <summary>
        /// Gets or sets the submitter.
        /// </summary>
        /// <value>The submitter.</value>
        public ISubmitter Submitter { get; set; }

        /// <summary>
        /// Gets or sets the submission data.
        /// </summary>
        /// <value>The submission data.</value>
        public ISubmissionData SubmissionData { get; set; }

        public IMailbox Mailbox { get; set;  }

        public IMailboxData MailboxData { get; set; }
    }
}
