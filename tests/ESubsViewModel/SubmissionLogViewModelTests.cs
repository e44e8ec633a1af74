/*
 * Builds a log folder through the host with two submissions: a recent FPS marked Success and a
 * forty-day-old EPS marked Unknown. A SubmissionLogViewModel is driven over that submission log
 * and over a mail log kept in the same folder. The tests check the filtered lists, their summary
 * strings and the order of property changes on a filter change. They also check that deletions are
 * written back to the folder, that failure events are raised for reconnection and mail deletion,
 * and that a disconnected send is reconnected through the host against the slow gateway fixture.
 * Each test gets a new HostFolder, which is disposed after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ESubs.Model;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;
using ESubs.Model.Mailbox;
using ESubs.ViewModel;
using ESubsHost;
using Tests.ESubs;
using Xunit;

namespace Tests.ESubsViewModel
{
    /// <summary>
    /// The submission log window's lists, filtered and counted over the engine's log managers as the host builds
    /// them over its folder, and the reconnection of a submission that the log holds without its answer.
    /// </summary>
    public class SubmissionLogViewModelTests : IClassFixture<SubmissionLogViewModelTests.SlowGateway>, IDisposable
    {
        /// <summary>A gateway that has the sender wait long enough to disconnect before its first poll.</summary>
        public class SlowGateway : GatewayFixture
        {
            public SlowGateway() : base(10)
            {
            }
        }

        private readonly HostFolder _host;
        private readonly SubmissionLogManager _submissions;
        private readonly MailLogManager _mail;
        private readonly SubmissionLogViewModel _viewModel;

        public SubmissionLogViewModelTests(SlowGateway gateway)
        {
            _host = new HostFolder(gateway.Url);
            // The manager reads and writes the log in the host's folder, and it carries the
            // Reconnector that the reconnection test depends on.
            _submissions = _host.Log(new Reconnector(_host));
            _submissions.UpdateSubmission(new SubmissionStateData { SubmissionGUID = "1", FormType = OutgoingFormType.FPS, Status = SubmissionResult.Success, Date = DateTime.Now });
            // This entry is dated forty days back, so later tests expect this Unknown entry to
            // count as expired and not to be reconnected.
            _submissions.UpdateSubmission(new SubmissionStateData { SubmissionGUID = "2", FormType = OutgoingFormType.EPS, FormSubType = (int)OutgoingFormSubType.EPSInYear, Status = SubmissionResult.Unknown, Date = DateTime.Now.AddDays(-40) });
            // The mail log lives in the same folder and starts empty, as the mail tests read it.
            _mail = new MailLogManager(_host.Path, new XmlFileHandlerPlainText());
            _viewModel = new SubmissionLogViewModel("Company", _submissions, _mail);
        }

        public void Dispose()
        {
            _host.Dispose();
        }

        /// <summary>
        /// The host's reconnection. The host example's (HostModule) shows the reconnection wizard, which needs WPF;
        /// here the wizard's submission page runs as the host example runs it.
        /// </summary>
        private class Reconnector : ISubmissionReconnector
        {
            private readonly HostFolder _host;

            public Reconnector(HostFolder host)
            {
                _host = host;
            }

            public SubmissionResult ReconnectSubmission(SubmissionStateData submissionStateData, IOutgoingFormData clientData)
            {
                // Runs the host's reconnection with the host's settings and hands back only the
                // result; the reconnection test later finds that result saved in the log file.
                return HostSubmission.Reconnect(_host.Settings, clientData, submissionStateData).SubmissionResult;
            }
        }

        [Fact]
        public void SubmissionsAreFilteredAndCountedAgainstTheWholeLog()
        {
            var changed = new List<string>();
            // Records property names in the order they are raised, so the assertion below checks
            // both which properties changed and their sequence.
            _viewModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            Assert.Equal("Displaying 2 of 2 items", _viewModel.DisplayedSubmissionsSummary);

            _viewModel.SelectedSubmissionStatusFilter = SubmissionStatusFilter.Successful;

            // One filter change raises exactly these two notifications, the list first and then
            // the summary.
            Assert.Equal(new[] { "FilteredSubmissions", "DisplayedSubmissionsSummary" }, changed);
            Assert.Equal(OutgoingFormType.FPS, Assert.Single(_viewModel.FilteredSubmissions).FormType);
            Assert.Equal("Displaying 1 of 2 items", _viewModel.DisplayedSubmissionsSummary);
            // Filtering leaves the manager's entries untouched, and the summary's total of 2 comes
            // from them.
            Assert.Equal(2, _submissions.LogEntries.Count);
        }

        [Fact]
        public void MailIsFilteredAndASingleEntryLogCountsWithoutItsTotal()
        {
            // The entry is added straight to the manager's list, which the view model reads for
            // its mail summary.
            _mail.LogEntries.Add(new MailLogEntry { Category = FormCategory.P9, AppliedDate = DateTime.Now });

            // With one entry the summary gives no "of N" total and uses the singular noun; with
            // zero entries, below, the noun is plural.
            Assert.Equal("Displaying 1 item", _viewModel.DisplayedMailSummary);
            // A P9 entry does not match the SL2 filter, so the list is left empty.
            _viewModel.SelectedMailTypeFilter = MailTypeFilter.SL2;
            Assert.Empty(_viewModel.FilteredMail);
            Assert.Equal("Displaying 0 items", _viewModel.DisplayedMailSummary);
        }

        [Fact]
        public void ADisconnectedSubmissionIsReconnectedFromTheLogToItsFinalResult()
        {
            // Against the slow gateway the sender stops before any answer arrives. The send
            // therefore comes back Unknown, with a correlation ID that the log can match.
            var sent = _host.SubmitBehindTheVendorsCheck(OutgoingFormType.FPS, new DateTime(2021, 1, 29), true);
            Assert.Equal(SubmissionResult.Unknown, sent.SubmissionResult);
            // A new manager over the same folder, so the entry comes from the file that the send
            // wrote.
            var log = _host.Log(new Reconnector(_host));
            var viewModel = new SubmissionLogViewModel("Company", log, _mail);
            viewModel.SelectedSubmission = log.LogEntries.Single(e => e.CorrelationID == sent.CorrelationID);

            viewModel.ReconnectSubmissionCommand.Execute(null);

            Assert.Equal(SubmissionResult.OK, viewModel.SelectedSubmission.Status);
            // Log(null) rereads the folder, which shows that the OK status was saved to the file
            // and not only set on the selected entry.
            Assert.Equal(SubmissionResult.OK, _host.Log(null).LogEntries.Single(e => e.CorrelationID == sent.CorrelationID).Status);
        }

        [Fact]
        public void OnlyAnUnknownSubmissionWithinTheGatewaysDaysIsReconnected()
        {
            var unableToReconnect = 0;
            _viewModel.UnableToReconnect += (sender, e) => unableToReconnect++;
            _viewModel.SelectedSubmission = _submissions.LogEntries[0];
            // Entry 0 has already succeeded, so the command is disabled for it.
            Assert.False(_viewModel.ReconnectSubmissionCommand.CanExecute(null));

            _viewModel.SelectedSubmission = _submissions.LogEntries[1];
            // Entry 1 is Unknown but forty days old, so Execute raises UnableToReconnect once and
            // the status stays Unknown.
            _viewModel.ReconnectSubmissionCommand.Execute(null);

            Assert.Equal(1, unableToReconnect);
            Assert.Equal(SubmissionResult.Unknown, _submissions.LogEntries[1].Status);
        }

        [Fact]
        public void DeletedSubmissionsLeaveTheLogFile()
        {
            _viewModel.SelectedSubmissions.Add(_submissions.LogEntries[0]);

            // Removes the selected entries from the log; rereading the folder below shows the file
            // rewritten with only entry 2.
            _viewModel.DoDeleteSubmission();

            Assert.Equal("2", Assert.Single(_host.Log(null).LogEntries).SubmissionGUID);
        }

        [Fact]
        public void AFailedMailDeletionIsReported()
        {
            _mail.LogEntries.Add(new MailLogEntry { Category = FormCategory.P6 });
            // A directory placed at the mail log file's path makes writing the log fail, so the
            // deletion cannot be saved.
            Directory.CreateDirectory(Path.Combine(_host.Path, MailLogManager.LogFileName));
            var failed = 0;
            _viewModel.DeleteItemsFailed += (sender, e) => failed++;
            _viewModel.SelectedMailItems.Add(_mail.LogEntries[0]);

            // The failure is reported through DeleteItemsFailed, raised once, rather than thrown
            // out of DoDeleteMail.
            _viewModel.DoDeleteMail();

            Assert.Equal(1, failed);
        }

        [Fact]
        public void SubmissionDetailsTellAnUnknownResultFromAnExpiredOne()
        {
            // Five days old and Unknown, so still within the gateway's reconnection window; this
            // entry is never added to the log.
            var recent = new SubmissionStateData { SubmissionGUID = "3", FormType = OutgoingFormType.FPS, Status = SubmissionResult.Unknown, Date = DateTime.Now.AddDays(-5) };
            var unknown = new SubmissionLogDetailsViewModel("Company", recent, _submissions);
            var expired = new SubmissionLogDetailsViewModel("Company", _submissions.LogEntries[1], _submissions);

            // For these two entries the flags come out opposite, split by the entries' age alone.
            Assert.True(unknown.SubmissionResultUnknown);
            Assert.False(unknown.SubmissionResultExpired);
            Assert.False(expired.SubmissionResultUnknown);
            Assert.True(expired.SubmissionResultExpired);
            // An expired entry with no message from the gateway shows "None" as its HMRCMessage.
            Assert.Equal("None", expired.HMRCMessage);
        }
    }
}
