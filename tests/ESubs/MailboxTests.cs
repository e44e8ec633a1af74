using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using ESubs.Model;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;
using ESubs.Model.Mailbox;
using Xunit;

namespace Tests.ESubs
{
    /// <summary>
    /// The mailbox as its windows use it, built by the factory over the host example's mail and data, reading the
    /// sample mail files through the engine's own local connection (the settings' folder, here a copy of them).
    /// </summary>
    public class MailboxTests : IDisposable
    {
        private readonly HostFolder _host = new HostFolder(null);
        private readonly string _mailFolder;
        private readonly ManualResetEvent _changed = new ManualResetEvent(false);
        private readonly ManualResetEvent _failed = new ManualResetEvent(false);
        private List<MailItem> _mail = new List<MailItem>();
        private string _error;

        public MailboxTests()
        {
            _mailFolder = Path.Combine(_host.Path, "Mail");
            Directory.CreateDirectory(_mailFolder);
            foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mail")))
            {
                File.Copy(file, Path.Combine(_mailFolder, Path.GetFileName(file)));
            }
            _host.Settings.Configuration.Credentials[0].LocalMailboxLocation = _mailFolder;
        }

        public void Dispose()
        {
            _host.Dispose();
        }

        [Fact]
        public void MailIsListedAppliedToTheHostsEmployeesLoggedAndDeleted()
        {
            var mailbox = Open();
            Await(_changed, mailbox.CheckIncomingMail);
            Assert.Equal(new[] { "AR", "NOT", "P6", "P9", "PGL1", "PGL2", "RTI", "RTI", "SL1", "SL2" }, _mail.Select(m => m.FormType).OrderBy(t => t));

            // Opened again, the mailbox lists the host's mail, and reads the bodies of the notices chosen.
            mailbox = Open();
            mailbox.LoadMail();
            Assert.Equal(10, _mail.Count(m => !m.BodyPresent));
            Await(_changed, () => mailbox.LoadMailBody(new List<MailItem>(_mail)));
            var results = mailbox.ApplyMail(_mail);

            Assert.Equal(new[] { "P6", "P9", "PGL1", "PGL2", "RTI", "SL1", "SL2" }, results.Select(r => r.Mail.FormType).OrderBy(t => t));
            Assert.All(results, r => Assert.True(r.Success, r.Mail.Subject + ": " + r.ErrorDescription));
            Assert.Equal(new[] { "1100L", "S1257L" }, new[] { "1", "2" }.Select(reference => FPSTaxCode(reference)));
            Assert.Equal("JK987654C", (string)_host.Host.Element("IP38ADataProvider1").Descendants("NINO").Single());
            Assert.Equal(new[] { "AR", "NOT", "RTI" }, _mail.Select(m => m.FormType).OrderBy(t => t));

            mailbox.DeleteMail(_mail.FindAll(m => m.FormType == "AR"));
            Assert.Equal(new[] { "NOT", "RTI" }, _mail.Select(m => m.FormType).OrderBy(t => t));
            var category = FormCategory.AR;
            _host.Data.Mail.InitialiseCurrentData(ref category);
            Assert.False(_host.Data.Mail.Iterator.MoveFirst());

            // The mail log records each notice applied, with its values; an entry deleted is gone from the file.
            var log = new MailLogManager(_host.Path, new XmlFileHandlerPlainText());
            Assert.Equal(7, log.LogEntries.Count);
            var p6 = log.LogEntries.Single(e => e.Category == FormCategory.P6);
            Assert.Equal(new object[] { "1100L", 1L, "Smith" }, new object[] { p6.TaxCode, p6.EmployeeReference, p6.Surname });
            Assert.True(log.DeleteMail(new List<MailLogEntry> { p6 }));
            Assert.DoesNotContain(new MailLogManager(_host.Path, new XmlFileHandlerPlainText()).LogEntries, e => e.Category == FormCategory.P6);
        }

        /// <summary>
        /// The mailbox window's start (StartupViewModel): the vendor's version check, answered from the host example's
        /// stored reply, names the source that the window loads mail from, and the mail is loaded. The view model's own
        /// handler names WPF's message box types, which Mono lacks, so its steps are taken here.
        /// </summary>
        [Fact]
        public void TheVersionCheckNamesTheSourceTheMailboxWindowLoadsMailFrom()
        {
            var mailbox = Open();
            var checkedVersion = new ManualResetEvent(false);
            var source = MailboxDataSource.NoMailbox;
            mailbox.VersionCheckMessageComplete += (sender, e) =>
            {
                source = e.MessageResultVersionCheck.MailboxDataSource;
                checkedVersion.Set();
            };

            Await(checkedVersion, mailbox.SendSageVersionCheckMessage);
            Assert.Equal(MailboxDataSource.Cache, source);
            Await(_changed, mailbox.LoadMail);
        }

        [Fact]
        public void AMailFileThatDoesNotParseFailsTheCheck()
        {
            File.WriteAllText(Path.Combine(_mailFolder, "P6_2.xml"), "<CodingNoticesP6P6B xmlns=\"P6\" SequenceNumber=\"2\"><IssueDate>soon</IssueDate></CodingNoticesP6P6B>");

            Await(_failed, Open().CheckIncomingMail);

            Assert.EndsWith("There was an error reading the P6 mail items.", _error);
        }

        [Fact]
        public void ANoticeForAnEmployeeTheHostDoesNotKnowStaysUnapplied()
        {
            File.WriteAllText(Path.Combine(_mailFolder, "P9_2.xml"), File.ReadAllText(Path.Combine(_mailFolder, "P9_1.xml"))
                .Replace("SequenceNumber=\"1\"", "SequenceNumber=\"2\"").Replace("CE654321A", "ZZ999999Z"));
            var mailbox = Open();
            Await(_changed, mailbox.CheckIncomingMail);

            var result = mailbox.ApplyMail(_mail.FindAll(m => m.ID == 2 && m.FormType == "P9")).Single();

            Assert.False(result.Success);
            Assert.Equal("Employee not found", result.ErrorDescription);
            Assert.Contains(_mail, m => m.ID == 2 && m.FormType == "P9");
            Assert.Empty(new MailLogManager(_host.Path, new XmlFileHandlerPlainText()).LogEntries);
        }

        /// <summary>The mailbox the host builds for the mailbox window.</summary>
        private Mailbox Open()
        {
            var mail = _host.Data.Mail;
            var mailbox = ComponentFactory.BuildMailbox(new SubmissionData(_host.Data, _host.Settings.Configuration, true), mail, mail, mail);
            mailbox.MailChanged += (sender, e) =>
            {
                _mail = e.Data;
                _changed.Set();
            };
            mailbox.ErrorRaised += (sender, e) =>
            {
                _error = e.Message;
                _failed.Set();
            };
            return mailbox;
        }

        private static void Await(ManualResetEvent done, Action start)
        {
            done.Reset();
            start();
            Assert.True(done.WaitOne(TimeSpan.FromMinutes(1)));
        }

        /// <summary>The tax code of the employee's FPS payment.</summary>
        private string FPSTaxCode(string reference)
        {
            return (string)_host.Host.Element("IFPSDataProvider10").Descendants("EmployeeData")
                .Single(e => (string)e.Element("Reference") == reference).Parent.Descendants("TaxCode").Single();
        }
    }
}
