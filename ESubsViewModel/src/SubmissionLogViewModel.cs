/*
 * Drives a company's log screen with two parallel lists: submissions and received mail. Each list
 * has three filters held in fields. Changing a selected filter value raises change notifications
 * for that list's filtered collection and its summary text. Each filtered getter rebuilds a fresh
 * collection from its log manager on every read, applying the three filters in turn. Commands
 * check the current selection before enabling and mostly pass work to listeners through events.
 * Deletion is only requested by an event and is carried out through DoDeleteSubmission or
 * DoDeleteMail, while detail views are created here and handed out in event args.
 */
namespace ESubs.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows.Input;

    using ESubs.Model.Interfaces;

    public class SubmissionLogViewModel : ObservableObject
    {
        #region interface

        #region events

        /// <summary>
        /// Raised with a new details view model for the selected submission; no view model is built
        /// when there is no subscriber.
        /// </summary>
        public event EventHandler<SubmissionLogArgs<SubmissionLogDetailsViewModel>> SubmissionLogDetailsInvoked;

        public event EventHandler<SubmissionLogArgs<MailLogDetailsViewModel>> MailLogDetailsInvoked;

        /// <summary>
        /// Raised by the delete command; entries are removed only when DoDeleteSubmission is
        /// called.
        /// </summary>
        public event EventHandler DeleteSubmissionRequested;

        public event EventHandler DeleteMailRequested;

        /// <summary>
        /// Raised when either log manager reports that a delete did not succeed.
        /// </summary>
        public event EventHandler DeleteItemsFailed;

        /// <summary>
        /// Raised instead of reconnecting when the selected submission is past the gateway expiry
        /// date.
        /// </summary>
        public event EventHandler UnableToReconnect;

        #endregion

        #region constructor/destructor

        /// <summary>
        /// These managers are the sources of the log entries; the filtered lists and the summaries
        /// copy their LogEntries on every read.
        /// </summary>
        private readonly ISubmissionLogManager _submissionLogManager;
        private readonly IMailLogManager _mailLogManager;

        public SubmissionLogViewModel(string companyName, ISubmissionLogManager submissionLogManager, IMailLogManager mailLogManager)
        {
            CompanyName = companyName;
            _submissionLogManager = submissionLogManager;
            _mailLogManager = mailLogManager;
            // The selection lists start empty so the Count checks in the can-execute methods never
            // meet null. Outside code can change only their contents, not replace them.
            SelectedSubmissions = new List<SubmissionStateData>();
            SelectedMailItems = new List<MailLogEntry>();
        }
        #endregion

        #region properties

        public string CompanyName { get; private set; }

        #region submission method properties

        // filters

        private readonly IFilter<SubmissionStateData> _submissionTypeFilter = new SubmissionTypeFilter();

        /// <summary>
        ///     Gets the submission type filters.
        /// </summary>
        /// <value>The submission type filters.</value>
        public List<string> SubmissionTypeFilters
        {
            get { return _submissionTypeFilter.FilterValues; }
        }

        /// <summary>
        ///     Gets or sets the selected submission type filter.
        /// </summary>
        /// <value>The selected submission type filter.</value>
        public string SelectedSubmissionTypeFilter
        {
            get
            {
                return _submissionTypeFilter.SelectedFilterValue;
            }

            set
            {
                // The equality check avoids raising change notifications when the same value is
                // set again.
                if (_submissionTypeFilter.SelectedFilterValue != value)
                {
                    _submissionTypeFilter.SelectedFilterValue = value;
                    // Notifies both the filtered list and its summary text, so the shown count
                    // stays in step with the list.
                    this.RefreshSubmissionSummaryList();
                }
            }
        }

        private readonly IFilter<SubmissionStateData> _submissionDateFilter = new SubmissionDateFilter();

        /// <summary>
        ///     Gets the submission date filters.
        /// </summary>
        /// <value>The submission date filters.</value>
        public List<string> SubmissionDateFilters
        {
            get { return _submissionDateFilter.FilterValues; }
        }

        /// <summary>
        ///     Gets or sets the selected submission date filter.
        /// </summary>
        /// <value>The selected submission date filter.</value>
        public string SelectedSubmissionDateFilter
        {
            get
            {
                return _submissionDateFilter.SelectedFilterValue;
            }

            set
            {
                if (_submissionDateFilter.SelectedFilterValue != value)
                {
                    _submissionDateFilter.SelectedFilterValue = value;
                    this.RefreshSubmissionSummaryList();
                }
            }
        }

        private readonly IFilter<SubmissionStateData> _submissionStatusFilter = new SubmissionStatusFilter();

        /// <summary>
        ///     Gets the submission status filters.
        /// </summary>
        /// <value>The submission status filters.</value>
        public List<string> SubmissionStatusFilters
        {
            get { return _submissionStatusFilter.FilterValues; }
        }

        /// <summary>
        ///     Gets or sets the selected submission status filter.
        /// </summary>
        /// <value>The selected submission status filter.</value>
        public string SelectedSubmissionStatusFilter
        {
            get
            {
                return _submissionStatusFilter.SelectedFilterValue;
            }

            set
            {
                if (_submissionStatusFilter.SelectedFilterValue != value)
                {
                    _submissionStatusFilter.SelectedFilterValue = value;
                    this.RefreshSubmissionSummaryList();
                }
            }
        }

        /// <summary>
        ///     Gets the submissions.
        /// </summary>
        /// <value>The submissions.</value>
        public ObservableCollection<SubmissionStateData> FilteredSubmissions
        {
            get
            {
                // Copies the entries first because each filter removes items from the list it is
                // given, and the manager's own collection must keep every entry.
                List<SubmissionStateData> submissions = new List<SubmissionStateData>(_submissionLogManager.LogEntries);
                
                // The filters run in sequence on the same list, so an entry survives only if it
                // passes all three; for example, type "all", date "today" and status "a failed"
                // keep only today's failed entries.
                this._submissionTypeFilter.ApplySelectedFilter(submissions);
                this._submissionDateFilter.ApplySelectedFilter(submissions);
                this._submissionStatusFilter.ApplySelectedFilter(submissions);

                // A new collection is returned on each read, so bindings receive a different
                // instance after every refresh.
                return new ObservableCollection<SubmissionStateData>(submissions);    
            }             
        }

        /// <summary>
        /// The single focused item and the multi-selection list are kept separately, and several
        /// commands check both.
        /// </summary>
        public SubmissionStateData SelectedSubmission { get; set; }

        public List<SubmissionStateData> SelectedSubmissions { get; private set; }

        public ICommand ReconnectSubmissionCommand
        {
            get
            {
                // A new RelayCommand is created per read, and its predicate checks the current
                // selection each time the command is queried.
                return new RelayCommand(
                    action => OnReconnectSubmission(),
                    predicate => CanReconnectSubmission());
            }
        }

        public ICommand DeleteSubmissionCommand
        {
            get
            {
                return new RelayCommand(
                    action => OnDeleteSubmissions(),
                    predicate => CanDeleteSubmissions());
            }
        }

        public void DoDeleteSubmission()
        {
            // Deletes the whole selected list in one call; on failure nothing is refreshed and
            // listeners receive DeleteItemsFailed.
            if (this._submissionLogManager.DeleteSubmissions(this.SelectedSubmissions))
            {
                this.RefreshSubmissionSummaryList();
            }
            else
            {
                this.ShowDeleteItemsErrorMessage();
            }
        }

        public ICommand ViewSubmissionDetailsCommand
        {
            get
            {
                return new RelayCommand(
                    action => OnViewSubmissionDetails(),
                    predicate => CanViewSubmissionDetails());
            }
        }

        public string DisplayedSubmissionsSummary
        {
            get
            {
                // Reading FilteredSubmissions runs all three filters again just to count; for
                // example, 3 of 10 entries passing gives "Displaying 3 of 10 items".
                return GetDisplayedSubmissionItemStatusText(FilteredSubmissions.Count, _submissionLogManager.LogEntries.Count);
            }
        }
        #endregion

        #region mail properties

        // filters

        private readonly IFilter<MailLogEntry> _mailTypeFilter = new MailTypeFilter();

        /// <summary>
        ///     Gets the mail type filters.
        /// </summary>
        /// <value>The mail type filters.</value>
        public List<string> MailTypeFilters
        {
            get { return _mailTypeFilter.FilterValues; }
        }

        /// <summary>
        ///     Gets or sets the selected mail type filter.
        /// </summary>
        /// <value>The selected mail type filter.</value>
        public string SelectedMailTypeFilter
        {
            get
            {
                return _mailTypeFilter.SelectedFilterValue;
            }

            set
            {
                if (_mailTypeFilter.SelectedFilterValue != value)
                {
                    _mailTypeFilter.SelectedFilterValue = value;
                    // Changing any of the three mail filters refreshes only the mail list and mail
                    // summary, leaving the submission list alone.
                    this.RefreshMailSummaryList();
                }
            }
        }

        private readonly IFilter<MailLogEntry> _mailAppliedDateFilter = new MailAppliedDateFilter();

        /// <summary>
        ///     Gets the mail applied date filters.
        /// </summary>
        /// <value>The mail applied date filters.</value>
        public List<string> MailAppliedDateFilters
        {
            get { return _mailAppliedDateFilter.FilterValues; }
        }

        /// <summary>
        ///     Gets or sets the selected mail applied date filter.
        /// </summary>
        /// <value>The selected mail applied date filter.</value>
        public string SelectedMailAppliedDateFilter
        {
            get
            {
                return _mailAppliedDateFilter.SelectedFilterValue;
            }

            set
            {
                if (_mailAppliedDateFilter.SelectedFilterValue != value)
                {
                    _mailAppliedDateFilter.SelectedFilterValue = value;
                    this.RefreshMailSummaryList();
                }
            }
        }

        private readonly IFilter<MailLogEntry> _mailTaxYearFilter = new MailTaxYearFilter();

        /// <summary>
        ///     Gets the mail tax year filters.
        /// </summary>
        /// <value>The mail tax year filters.</value>
        public List<string> MailTaxYearFilters
        {
            get { return _mailTaxYearFilter.FilterValues; }
        }

        /// <summary>
        ///     Gets or sets the selected mail tax year filter.
        /// </summary>
        /// <value>The selected mail tax year filter.</value>
        public string SelectedMailTaxYearFilter
        {
            get
            {
                return _mailTaxYearFilter.SelectedFilterValue;
            }

            set
            {
                if (_mailTaxYearFilter.SelectedFilterValue != value)
                {
                    _mailTaxYearFilter.SelectedFilterValue = value;
                    this.RefreshMailSummaryList();
                }
            }
        }

        /// <summary>
        ///     Gets the mail items.
        /// </summary>
        /// <value>The mail items.</value>
        public ObservableCollection<MailLogEntry> FilteredMail
        {
            get
            {
                // Uses the same copy-then-filter approach as for submissions, over the type,
                // applied-date and tax-year filters.
                List<MailLogEntry> mailItems = new List<MailLogEntry>(_mailLogManager.LogEntries);

                this._mailTypeFilter.ApplySelectedFilter(mailItems);
                this._mailAppliedDateFilter.ApplySelectedFilter(mailItems);
                this._mailTaxYearFilter.ApplySelectedFilter(mailItems);

                return new ObservableCollection<MailLogEntry>(mailItems);
            }
        }

        public MailLogEntry SelectedMail { get; set; }

        public List<MailLogEntry> SelectedMailItems { get; private set; }

        public ICommand ViewMailDetailsCommand
        {
            get
            {
                return new RelayCommand(
                    action => OnViewMailDetails(),
                    predicate => CanViewMailDetails());
            }
        }

        public ICommand DeleteMailCommand
        {
            get
            {
                return new RelayCommand(
                    action => OnDeleteMail(),
                    predicate => CanDeleteMail());
            }
        }

        public void DoDeleteMail()
        {
            // Mirrors DoDeleteSubmission: the mail list is refreshed on success, and
            // DeleteItemsFailed is raised on failure.
            if (this._mailLogManager.DeleteMail(this.SelectedMailItems))
            {
                this.RefreshMailSummaryList();
            }
            else
            {
                this.ShowDeleteItemsErrorMessage();
            }
        }

        public string DisplayedMailSummary
        {
            get
            {
                // Uses the same text helper as submissions, so the wording says "items" for both
                // lists.
                return GetDisplayedSubmissionItemStatusText(FilteredMail.Count, _mailLogManager.LogEntries.Count);
            }
        }

        #endregion

        #endregion

        #region methods

        private void ShowDeleteItemsErrorMessage()
        {
            // Reports the failure only through the event and shows nothing itself.
            if (this.DeleteItemsFailed != null)
                this.DeleteItemsFailed(this, EventArgs.Empty);
        }

        // submission methods

        private bool CanReconnectSubmission()
        {
            // cannot reconnect unless selected submission item is not null, 
            // or there are multiple submissions being selected
            if (this.SelectedSubmission == null || this.SelectedSubmissions.Count > 1)
            {
                // Disabled when nothing is focused or more than one item is selected; an empty
                // SelectedSubmissions list with a focused item still passes this check.
                return false;
            }

            // Only Unknown entries can be reconnected; GovError and all other states keep the
            // command disabled.
            return this.SelectedSubmission.Status == SubmissionResult.Unknown;
        }

        private void OnReconnectSubmission()
        {
            // Expiry is checked at execution rather than in CanReconnectSubmission, so an expired
            // Unknown entry still enables the command but only raises UnableToReconnect.
            if (_submissionLogManager.IsPastGatewayExpiryDate(this.SelectedSubmission))
            {
                if (this.UnableToReconnect != null)
                    this.UnableToReconnect(this, EventArgs.Empty);
            }
            else
            {
                // The reconnect result is not inspected; the list is refreshed either way so any
                // new status is shown.
                _submissionLogManager.ReconnectSubmission(this.SelectedSubmission);
                this.RefreshSubmissionSummaryList();
            }            
        }

        private bool CanDeleteSubmissions()
        {
            // Any non-empty selection enables delete; SelectedSubmission itself is not checked.
            return this.SelectedSubmissions.Count > 0;
        }

        private void OnDeleteSubmissions()
        {
            // Only raises the request; nothing is deleted here.
            if (this.DeleteSubmissionRequested != null)
                this.DeleteSubmissionRequested(this, EventArgs.Empty);
        }

        private bool CanViewSubmissionDetails()
        {
            // cannot view details unless selected submission item is not null
            if (this.SelectedSubmission == null || this.SelectedSubmissions.Count > 1)
            {
                // Uses the same selection rule as reconnecting, but without the status check, so
                // entries in any state can be viewed.
                return false;
            }

            return true;
        }

        private void OnViewSubmissionDetails()
        {
            if (this.SubmissionLogDetailsInvoked != null)
            {
                SubmissionLogDetailsViewModel submissionLogDetailsViewModel =
                    new SubmissionLogDetailsViewModel(CompanyName, SelectedSubmission, _submissionLogManager);

                this.SubmissionLogDetailsInvoked(
                    this, new SubmissionLogArgs<SubmissionLogDetailsViewModel> { ViewModel = submissionLogDetailsViewModel });
                // Refreshes once the event handlers return, so any status change made through the
                // shared log manager while handling the event is shown.
                this.RefreshSubmissionSummaryList();
            }
        }

        private static string GetDisplayedSubmissionItemStatusText(int displayedCount, int totalCount)
        {
            if (totalCount == 1)
            {
                // A one-entry log uses singular wording, giving "Displaying 1 item" or "Displaying
                // 0 items".
                return "Displaying " + (displayedCount == 0 ? "0 items" : "1 item");
            }

            // All other totals use the long form; for example, an empty log gives "Displaying 0 of
            // 0 items".
            return "Displaying " + displayedCount + " of " + totalCount + " items";
        }

        private void RefreshSubmissionSummaryList()
        {
            // Property names are passed as strings, so renaming FilteredSubmissions or
            // DisplayedSubmissionsSummary means updating these strings too.
            this.RaisePropertyChanged("FilteredSubmissions");
            this.RaisePropertyChanged("DisplayedSubmissionsSummary");
        }

        // mail methods

        private bool CanDeleteMail()
        {
            // Mail can be deleted whenever at least one item is selected, regardless of
            // SelectedMail.
            return this.SelectedMailItems.Count > 0;
        }        

        private void OnDeleteMail()
        {
            if (this.DeleteMailRequested != null)
                this.DeleteMailRequested(this, EventArgs.Empty);
        }

        private bool CanViewMailDetails()
        {
            // cannot view details unless selected mail item is not null
            if (this.SelectedMail == null || this.SelectedMailItems.Count > 1)
            {
                // Disabled when no mail item is focused or more than one is selected.
                return false;
            }

            return true;
        }

        private void OnViewMailDetails()
        {
            if (this.MailLogDetailsInvoked != null)
            {
                // Unlike the submission details view, the mail details view receives no log
                // manager, and the list is not refreshed afterward.
                MailLogDetailsViewModel mailLogDetailsViewModel = new MailLogDetailsViewModel(CompanyName, SelectedMail);

                this.MailLogDetailsInvoked(this,
                    new SubmissionLogArgs<MailLogDetailsViewModel> { ViewModel = mailLogDetailsViewModel });
            }
        }

        private void RefreshMailSummaryList()
        {
            // The property names are strings here as well, so they must match the FilteredMail and
            // DisplayedMailSummary property names.
            this.RaisePropertyChanged("FilteredMail");
            this.RaisePropertyChanged("DisplayedMailSummary");
        }

        #endregion

        #endregion
    }
}
