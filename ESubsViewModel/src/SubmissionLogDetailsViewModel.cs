/*
 * Presents one company's submission log entry and lets the user reconnect it or ask for more
 * details. The status flags combine the entry's Status with the log manager's gateway-expiry
 * check, so an Unknown entry counts as either unknown or expired, never both. Reconnecting calls
 * the log manager. When the result is no longer Unknown, it refreshes every binding and raises
 * ReconnectedSubmissionComplete. The more-details command reads details through the log manager
 * and forwards them in SubmissionLogDetailsArgs.
 */
namespace ESubs.ViewModel
{
    using System;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Windows.Input;

    using ESubs.Model.Interfaces;

    public class SubmissionLogDetailsViewModel : ObservableObject
    {
        #region interface

        #region events

        public event EventHandler<SubmissionLogDetailsArgs> SubmissionLogMoreDetailsInvoked;

        public event EventHandler ReconnectedSubmissionComplete;

        #endregion

        #region constructor/destructor
        
        /// <summary>
        /// The manager supplies the expiry checks, reconnection, log details and the log file
        /// location, and several properties and both commands call it.
        /// </summary>
        private readonly ISubmissionLogManager _logManager;

        public SubmissionLogDetailsViewModel(
            string companyName, SubmissionStateData logEntry, ISubmissionLogManager logManager)
        {
            CompanyName = companyName;
            LogEntry = logEntry;
            _logManager = logManager;
        }

        #endregion        

        #region properties

        public string CompanyName { get; private set; }

        public SubmissionStateData LogEntry { get; private set; }

        public bool SubmissionResultPassed
        {
            get { return LogEntry.Status == SubmissionResult.Success; }
        }

        public bool SubmissionResultFailed
        {
            get { return LogEntry.Status == SubmissionResult.Failed; }
        }

        public bool SubmissionResultUnknown
        {
            get
            {
                // GovError counts as unknown only before expiry. Once past expiry, a GovError
                // entry is neither unknown nor expired, while an Unknown entry becomes expired.
                return (LogEntry.Status == SubmissionResult.Unknown || LogEntry.Status == SubmissionResult.GovError)
                       && !_logManager.IsPastGatewayExpiryDate(LogEntry);
            }
        }

        public bool SubmissionResultExpired
        {
            get
            {
                return LogEntry.Status == SubmissionResult.Unknown && _logManager.IsPastGatewayExpiryDate(LogEntry);
            }
        }

        public string HMRCMessage
        {
            get
            {
                string result = LogEntry.HMRCMessage;

                // Both a null message and an empty message display as "None".
                return string.IsNullOrEmpty(result) ? "None" : result;
            }
        }

        public ReadOnlyCollection<SubmissionError> Errors
        {
            // Wraps the entry's error list without copying it, so later changes to that list show
            // through.
            get { return new ReadOnlyCollection<SubmissionError>(LogEntry.SubmissionErrors); }
        }

        public string LogEntryFilePath
        {
            get
            {
                if (LogEntry.FileName != null)
                {
                    // The entry's file is resolved next to the manager's log file; for example, a
                    // log file at C:\Logs\log.xml with FileName "a.xml" gives C:\Logs\a.xml.
                    string directory = new FileInfo(this._logManager.LogFilePath).Directory.FullName;
                    return Path.Combine(directory, LogEntry.FileName);
                }

                return String.Empty;
            }
        }

        public ICommand ReconnectSubmissionCommand
        {
            // A new command object is created on each read; it has no can-execute predicate, so it
            // is always enabled.
            get { return new RelayCommand(action => this.OnReconnectSubmission()); }
        }

        public ICommand MoreDetailsCommand
        {
            get { return new RelayCommand(action => this.OnMoreDetails(), canExecute => this.CanExecuteMoreDetailsCommand()); }
        }

        /// <summary>
        ///     Invokes and event to signify that the reconnected submission has completed
        /// </summary>
        protected virtual void OnReconnectedSubmissionComplete()
        {
            if (ReconnectedSubmissionComplete != null)
            {
                ReconnectedSubmissionComplete(this, EventArgs.Empty);
            }
        }

        private void OnReconnectSubmission()
        {
            SubmissionResult result = _logManager.ReconnectSubmission(LogEntry);
            // An Unknown result leaves the view unchanged and raises no event.
            if (result != SubmissionResult.Unknown)
            {
                // An empty property name tells bindings that every property may have changed, so
                // all the status flags are read again.
                RaisePropertyChanged(string.Empty);
                OnReconnectedSubmissionComplete();
            }
        }

        private void OnMoreDetails()
        {
            // The details are read fresh on every invocation, and the args are built even when no
            // one is subscribed.
            ILogDetails logdetails = _logManager.ReadLogDetails(LogEntry);
            var args = new SubmissionLogDetailsArgs
            {
                CompanyName = this.CompanyName,
                SubmitDate = this.LogEntry.Date,
                LogDetails = logdetails,
                FilePath = this.LogEntryFilePath
            };

            if (SubmissionLogMoreDetailsInvoked != null)
            {
                this.SubmissionLogMoreDetailsInvoked(this, args);
            }
        }

        private bool CanExecuteMoreDetailsCommand()
        {
            // More details are offered only for these four form types.
            return this.LogEntry.FormType == OutgoingFormType.EmployerPDSClassPAYE
                   || this.LogEntry.FormType == OutgoingFormType.EmployerPDSClassPAYE_P11d
                   || this.LogEntry.FormType == OutgoingFormType.EmployerPAYE_RTI
                   || this.LogEntry.FormType == OutgoingFormType.EmployerPAYERequestTaxCodeRTI;
        }

        #endregion

        #endregion
    }
}
