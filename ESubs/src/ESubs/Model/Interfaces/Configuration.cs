using System;
using System.Collections.Generic;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// The module's optional configuration file: test credentials with their local folders and
    /// addresses, and switches for testing.
    /// </summary>
    public class Configuration
    {
        public Configuration()
        {
            Credentials = new List<ConfigurationCredential>();
            BypassHmrcMessaging = new BypassHmrcMessaging();
        }

        public List<ConfigurationCredential> Credentials { get; set; }
        public bool TestInLive { get; set; }
        public string FormDataLocation { get; set; }
        public string ClientUpdateCheckURL { get; set; }
        public bool BypassSageMessaging { get; set; }
        public BypassHmrcMessaging BypassHmrcMessaging { get; set; }
        public bool LogSubmissionValidation { get; set; }
        public bool LogDpsMail { get; set; }
        public bool ThrowError { get; set; }
    }

    /// <summary>
    /// Gateway credentials that switch the module to test mode, with the settings used then.
    /// </summary>
    public class ConfigurationCredential
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string SageMessageURL { get; set; }
        public string LocalSageMessageLocation { get; set; }
        public string LocalMailboxLocation { get; set; }
        public DateTime TimeStampDate { get; set; }
    }

    /// <summary>
    /// How the offline sender answers in place of the gateway: polls before the answer and the
    /// errors of a failed submission.
    /// </summary>
    public class BypassHmrcMessaging
    {
        public bool Enabled { get; set; }
        public int PollCount { get; set; }
        public bool FailSubmission { get; set; }
        public int FailCount { get; set; }
        public string FailCode { get; set; }
        public string FailLocation { get; set; }
        public string FailText { get; set; }
    }
}
