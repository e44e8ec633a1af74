using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;
using ESubs.ViewModel;
using Xunit;

namespace Tests.ESubsViewModel
{
    /// <summary>
    /// The submission log window's lists, filtered and counted over the log managers. The
    /// managers here hold their entries in memory, as the engine's do once they have read the log.
    /// </summary>
    public class SubmissionLogViewModelTests
    {
        private class SubmissionLog : ISubmissionLogManager
        {
            public string LogFilePath { get; set; }
            public List<SubmissionStateData> LogEntries { get; } = new List<SubmissionStateData>();
            public bool PastExpiry { get; set; }
            public int Reconnected { get; private set; }

            public ILogDetails ReadLogDetails(SubmissionStateData logEntry) { return null; }

            public SubmissionResult ReconnectSubmission(SubmissionStateData submissionStateData)
            {
                Reconnected++;
                return submissionStateData.Status = SubmissionResult.Success;
            }

            public bool UpdateSubmission(SubmissionStateData submissionState) { return true; }

            public bool DeleteSubmissions(List<SubmissionStateData> submissions)
            {
                LogEntries.RemoveAll(submissions.Contains);
                return true;
            }

            public bool IsPastGatewayExpiryDate(SubmissionStateData submissionState) { return PastExpiry; }
        }

        private class MailLog : IMailLogManager
        {
            public List<MailLogEntry> LogEntries { get; } = new List<MailLogEntry>();
            public bool AddMail(List<IMailActionResult> appliedMailResults) { return true; }
            public bool DeleteMail(List<MailLogEntry> mailItems) { return false; }
        }

        private readonly SubmissionLog _submissions = new SubmissionLog();
        private readonly MailLog _mail = new MailLog();
        private readonly SubmissionLogViewModel _viewModel;

        public SubmissionLogViewModelTests()
        {
            _submissions.LogEntries.Add(new SubmissionStateData { FormType = OutgoingFormType.FPS, Status = SubmissionResult.Success, Date = DateTime.Now });
            _submissions.LogEntries.Add(new SubmissionStateData { FormType = OutgoingFormType.EPS, FormSubType = (int)OutgoingFormSubType.EPSInYear, Status = SubmissionResult.Unknown, Date = DateTime.Now.AddDays(-40) });
            _viewModel = new SubmissionLogViewModel("Company", _submissions, _mail);
        }

        [Fact]
        public void SubmissionsAreFilteredAndCountedAgainstTheWholeLog()
        {
            var changed = new List<string>();
            _viewModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            Assert.Equal("Displaying 2 of 2 items", _viewModel.DisplayedSubmissionsSummary);

            _viewModel.SelectedSubmissionStatusFilter = SubmissionStatusFilter.Successful;

            Assert.Equal(new[] { "FilteredSubmissions", "DisplayedSubmissionsSummary" }, changed);
            Assert.Equal(OutgoingFormType.FPS, Assert.Single(_viewModel.FilteredSubmissions).FormType);
            Assert.Equal("Displaying 1 of 2 items", _viewModel.DisplayedSubmissionsSummary);
            Assert.Equal(2, _submissions.LogEntries.Count);
        }

        [Fact]
        public void MailIsFilteredAndASingleEntryLogCountsWithoutItsTotal()
        {
            _mail.LogEntries.Add(new MailLogEntry { Category = FormCategory.P9, AppliedDate = DateTime.Now });

            Assert.Equal("Displaying 1 item", _viewModel.DisplayedMailSummary);
            _viewModel.SelectedMailTypeFilter = MailTypeFilter.SL2;
            Assert.Empty(_viewModel.FilteredMail);
            Assert.Equal("Displaying 0 items", _viewModel.DisplayedMailSummary);
        }

        [Fact]
        public void OnlyOneUnknownSubmissionWithinTheGatewaysDaysIsReconnected()
        {
            var unknown = _submissions.LogEntries[1];
            var unableToReconnect = 0;
            _viewModel.UnableToReconnect += (sender, e) => unableToReconnect++;
            _viewModel.SelectedSubmission = _submissions.LogEntries[0];
            Assert.False(_viewModel.ReconnectSubmissionCommand.CanExecute(null));

            _viewModel.SelectedSubmission = unknown;
            _submissions.PastExpiry = true;
            _viewModel.ReconnectSubmissionCommand.Execute(null);
            Assert.Equal(1, unableToReconnect);
            Assert.Equal(0, _submissions.Reconnected);

            _submissions.PastExpiry = false;
            _viewModel.ReconnectSubmissionCommand.Execute(null);
            Assert.Equal(1, _submissions.Reconnected);
            Assert.Equal(SubmissionResult.Success, unknown.Status);
        }

        [Fact]
        public void AFailedMailDeletionIsReportedAndTheListKept()
        {
            _mail.LogEntries.Add(new MailLogEntry { Category = FormCategory.P6 });
            var failed = 0;
            _viewModel.DeleteItemsFailed += (sender, e) => failed++;
            _viewModel.SelectedMailItems.Add(_mail.LogEntries[0]);

            _viewModel.DoDeleteMail();

            Assert.Equal(1, failed);
            Assert.Single(_viewModel.FilteredMail);
        }

        [Fact]
        public void SubmissionDetailsTellAnUnknownResultFromAnExpiredOne()
        {
            var details = new SubmissionLogDetailsViewModel("Company", _submissions.LogEntries[1], _submissions);
            Assert.True(details.SubmissionResultUnknown);
            Assert.False(details.SubmissionResultExpired);

            _submissions.PastExpiry = true;
            Assert.False(details.SubmissionResultUnknown);
            Assert.True(details.SubmissionResultExpired);
            Assert.Equal("None", details.HMRCMessage);
        }
    }
}
