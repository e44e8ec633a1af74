using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using System.Xml.XPath;
using ESubs.Model;
using ESubs.Model.Interfaces;
using ESubsHost;
using GovTalkGateway;
using Microsoft.Win32;
using Xunit;

namespace Tests.ESubs
{
    /// <summary>
    /// The gateway stand-in on a free loopback port, taking the sample data's sender. Mono's registry lacks the
    /// machine keys that the vendor messages describe (the .NET versions, the processors), which Windows always
    /// has: they are seeded with this machine's values, as the README's start command does.
    /// </summary>
    public class GatewayFixture : IDisposable
    {
        private readonly GatewayServer _server;

        public GatewayFixture() : this(1)
        {
        }

        /// <param name="pollInterval">The seconds the gateway tells a sender to wait before polling.</param>
        protected GatewayFixture(int pollInterval)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/submission/";
            probe.Stop();
            _server = new GatewayServer(Url, new Dictionary<string, string> { { "ESUBSUSER1", "testing1" } }, pollInterval);
            _server.Start();

            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v" + Environment.Version.ToString(3)).Dispose();
            using (var processor = Registry.LocalMachine.CreateSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0"))
            {
                var mhz = File.ReadLines("/proc/cpuinfo").FirstOrDefault(l => l.StartsWith("cpu MHz"));
                processor.SetValue("~MHz", mhz == null ? 1000 : (int)double.Parse(mhz.Split(':')[1], System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public string Url { get; private set; }

        public void Dispose()
        {
            _server.Dispose();
        }
    }

    /// <summary>
    /// Each form family the message factory registers, built from the host example's sample data and submitted
    /// to the gateway stand-in as the wizard submits it, beginning behind the vendor's licence check (its answer to
    /// the initial message); the submission log then holds its result.
    /// </summary>
    public class SubmissionTests : IClassFixture<GatewayFixture>
    {
        private readonly GatewayFixture _gateway;

        public SubmissionTests(GatewayFixture gateway)
        {
            _gateway = gateway;
        }

        [Theory]
        [InlineData(OutgoingFormType.FPS, "2021-01-29", null)]
        [InlineData(OutgoingFormType.EPS, "2021-01-29", null)]
        [InlineData(OutgoingFormType.EYU, "2020-03-31", null)]
        [InlineData(OutgoingFormType.EAS, "2021-01-29", null)]
        [InlineData(OutgoingFormType.NVR, "2021-01-29", null)]
        [InlineData(OutgoingFormType.P46Car, "2021-01-29", null)]
        [InlineData(OutgoingFormType.P45Starter, "2021-01-29", null)]
        [InlineData(OutgoingFormType.P45Leaver, "2021-01-29", null)]
        [InlineData(OutgoingFormType.P46, "2021-01-29", null)]
        [InlineData(OutgoingFormType.P38A, "2013-03-31", null)]
        [InlineData(OutgoingFormType.P35, "2013-03-31", null)]
        [InlineData(OutgoingFormType.P35Part, "2013-03-31", null)]
        [InlineData(OutgoingFormType.P14Part, "2013-03-31", null)]
        [InlineData(OutgoingFormType.CISRequest, "2021-01-29", "ICISRequestDataProvider1/ResponseHandler/Item[2]/VerificationNumber")]
        [InlineData(OutgoingFormType.CISReturn, "2021-01-05", null)]
        [InlineData(OutgoingFormType.VATReturn, "2020-12-31", "IVATReturnDataProvider1/ResponseHandler/HMRCReference")]
        [InlineData(OutgoingFormType.ECSL, "2020-12-31", "IECSalesListDataProvider2/ResponseHandler/Item/SubmissionLineResult")]
        public void FormIsAcceptedWithTheIRmarkItWasSentWith(OutgoingFormType formType, string pertainsTo, string actioned)
        {
            Submit(formType, pertainsTo, "testing1", (data, host, folder) =>
            {
                Assert.Empty(data.ValidationResults.Errors);
                Assert.Equal(SubmissionResult.OK, data.SubmissionResult);
                var irMark = XDocument.Load(Path.Combine(folder, data.FileName)).Descendants().FirstOrDefault(e => e.Name.LocalName == "IRmark");
                Assert.Equal(irMark == null ? "" : irMark.Value, data.IRMark);
                if (actioned != null)
                {
                    Assert.NotEmpty(host.XPathSelectElement(actioned).Value);
                }
            });
        }

        [Fact]
        public void GatewayRejectsAnUnknownPassword()
        {
            Submit(OutgoingFormType.FPS, "2021-01-29", "wrong", (data, host, folder) =>
            {
                Assert.Equal(SubmissionResult.FailHmrc, data.SubmissionResult);
                Assert.Equal("1046", Assert.Single(data.SubmissionErrors).Number);
            });
        }

        /// <summary>
        /// A gateway that acknowledges the form and then stops answering: both tries of the poll fail, and the
        /// submission ends in an error, not in success.
        /// </summary>
        [Fact]
        public void AGatewayThatStopsAnsweringGivesNoSuccess()
        {
            var gateway = new GatewayFixture();
            using (var host = new HostFolder(gateway.Url))
            {
                var submission = new HostSubmission(host.Settings, host.Data, OutgoingFormType.FPS, new DateTime(2021, 1, 29));
                submission.Start();
                submission.BuildForm();
                submission.Submitter.SubmissionProgress += (sender, e) => gateway.Dispose();

                submission.Submit();

                Assert.NotEqual(SubmissionResult.OK, submission.Data.SubmissionResult);
                Assert.NotEmpty(submission.Data.SubmissionErrors);
            }
        }

        /// <summary>
        /// With the host's option to detect a late FPS set, the host's data gathered for an FPS whose payments are
        /// dated before today brings the late-reason check (which the submission wizard asks before its pages).
        /// </summary>
        [Fact]
        public void AnFPSPaidLateGetsTheLateReasonCheckTheHostAsksFor()
        {
            using (var host = new HostFolder(_gateway.Url))
            {
                host.Host.Add(new XElement("ISubmissionOptionsDataProvider3", new XElement("AutoDetectLateFPS", true)));
                var submission = new HostSubmission(host.Settings, host.Data, OutgoingFormType.FPS, new DateTime(2021, 1, 29));

                submission.Start();

                Assert.Equal(2, submission.Submitter.FPSLateReasonManager.FPSLatePaymentEmployeeCount);
            }
        }

        /// <summary>
        /// The gateway works the IRmark out again from the body it receives: the module's FPS, sent and polled by the
        /// module's own sender, is accepted as it was built and refused with the department's error once its pay is
        /// changed after its IRmark was made.
        /// </summary>
        [Fact]
        public void ABodyChangedAfterItsIRmarkWasMadeIsRefused()
        {
            using (var host = new HostFolder(_gateway.Url))
            {
                var submission = new HostSubmission(host.Settings, host.Data, OutgoingFormType.FPS, new DateTime(2021, 1, 29));
                submission.Start();
                submission.BuildForm();
                var form = XDocument.Load(Path.Combine(host.Path, submission.Data.FileName), LoadOptions.PreserveWhitespace);
                Func<SubmissionResultArgs> send = () =>
                {
                    var sender = new HmrcMessageSender(_gateway.Url);
                    var message = XmlUtilities.FromStream<GovTalkMessage>(new MemoryStream(Encoding.UTF8.GetBytes(form.ToString(SaveOptions.DisableFormatting))));
                    var acknowledgement = sender.Send(message, _gateway.Url);
                    acknowledgement.Header.MessageDetails.Function = GovTalkMessageHeaderMessageDetailsFunction.poll;
                    return new HmrcDefaultResponseParser().ParseSubmissionResponse(sender.Send(acknowledgement, _gateway.Url));
                };
                Assert.Equal(SubmissionResult.OK, send().Result);

                form.Descendants().First(e => e.Name.LocalName == "TaxablePay").Value = "99999.00";
                var refused = send();

                Assert.Equal(SubmissionResult.FailHmrc, refused.Result);
                Assert.Equal("2021", Assert.Single(refused.Errors).Number);
            }
        }

        /// <summary>
        /// The example's run asks the vendor's server (its stored replies) as the wizard does, and stops at its refusal
        /// of the initial message: nothing reaches the gateway.
        /// </summary>
        [Fact]
        public void TheVendorsRefusalStopsTheSubmission()
        {
            var gateway = new TcpListener(IPAddress.Loopback, 0);
            gateway.Start();
            try
            {
                using (var host = new HostFolder("http://127.0.0.1:" + ((IPEndPoint)gateway.LocalEndpoint).Port + "/submission/"))
                {
                    var submission = new HostSubmission(host.Settings, host.Data, OutgoingFormType.FPS, new DateTime(2021, 1, 29));

                    var answer = submission.Run();

                    Assert.False(answer.MaySubmit);
                    Assert.StartsWith("Your licence could not be confirmed", answer.Information);
                    Assert.False(gateway.Pending());
                    Assert.Null(submission.Data.CorrelationID);
                }
            }
            finally
            {
                gateway.Stop();
            }
        }

        /// <summary>The batch asks the vendor's server (its stored replies) for updates, and reads no answer of the initial message.</summary>
        [Fact]
        public void ABatchSubmitsEachCompanyInTurn()
        {
            using (var host = new HostFolder(_gateway.Url))
            {
                var results = HostSubmission.RunBatch(host.Settings, host.Data, OutgoingFormType.FPS, new DateTime(2021, 1, 29));

                Assert.Equal(new[] { "Example Trading Ltd", "Example Services Ltd" }, results.Select(r => r.CompanyName));
                Assert.All(results, r => Assert.Equal(SubmissionResult.OK, r.SubmissionResult));
                Assert.Equal(2, host.Log(null).LogEntries.Count(e => e.Status == SubmissionResult.OK));
            }
        }

        /// <summary>
        /// A batch of earlier year updates, the second company with employees of its own: once the batch has moved on
        /// to it, its own employees are read, not the first company's, and the first company's again once it moves back.
        /// </summary>
        [Fact]
        public void ABatchOfEarlierYearUpdatesReadsEachCompanysOwnEmployees()
        {
            using (var host = new HostFolder(_gateway.Url))
            {
                var own = new XElement(host.Host.Element("IEYUDataProvider7"));
                own.Descendants("Surname").Single().Value = "Brown";
                host.Host.Element("IBatchSubmissionDataProvider").Elements("Item").Last().Add(own);
                var client = new SubmissionClientData(host.Data) { FormType = OutgoingFormType.EYU, PertainsToDate = new DateTime(2020, 3, 31) };
                var batch = (IBatchSubmissionClientData)client;

                batch.MoveFirstSubmission();
                Assert.Equal("Smith", client.EmployeeData.Single().Surname);
                batch.MoveNextSubmission();
                Assert.Equal("Brown", client.EYUData.Employees.Single().Surname);
                batch.MoveFirstSubmission();
                Assert.Equal("Smith", client.EmployeeData.Single().Surname);
            }
        }

        /// <summary>
        /// Runs one submission of the host example with its settings, the gateway stand-in and a folder of its own,
        /// checks it through the given assertions, and checks that the submission log records its result and, as the
        /// log window shows them, the details of the form sent: the forms whose saved files the log reads (FPS, EPS,
        /// EAS, EYU); for the other kinds the log has no details.
        /// </summary>
        private void Submit(OutgoingFormType formType, string pertainsTo, string password, Action<SubmissionData, XElement, string> check)
        {
            using (var host = new HostFolder(_gateway.Url, password))
            {
                var data = host.SubmitBehindTheVendorsCheck(formType, DateTime.Parse(pertainsTo));

                check(data, host.Host, host.Path);
                var log = host.Log(null);
                var entry = log.LogEntries.Single(e => e.CorrelationID == data.CorrelationID);
                Assert.Equal(data.SubmissionResult, entry.Status);
                var details = log.ReadLogDetails(entry);
                Assert.Equal(new[] { OutgoingFormType.FPS, OutgoingFormType.EPS, OutgoingFormType.EAS, OutgoingFormType.EYU }.Contains(formType), details != null);
            }
        }
    }

    /// <summary>
    /// The host example's settings and sample data in a folder of their own (its submissions, logs and mail), with
    /// the gateway's URL and the sender's password given; the folder is removed when disposed.
    /// </summary>
    public sealed class HostFolder : IDisposable
    {
        public HostFolder(string gatewayUrl, string password = "testing1")
        {
            var program = AppDomain.CurrentDomain.BaseDirectory;
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "esubs-" + Guid.NewGuid().ToString("N"));
            Settings = HostSettings.Load(System.IO.Path.Combine(program, "settings.xml"));
            Settings.GatewayUrl = gatewayUrl;
            Settings.DataFolder = Path;
            Settings.Configuration.Credentials[0].Password = password;
            Host = Settings.LoadData(System.IO.Path.Combine(program, "HostData.xml"));
            Host.Element("ISubmissionCredentialsDataProvider1").SetElementValue("Password", password);
            Data = new HostData(Host);
        }

        public string Path { get; private set; }
        public HostSettings Settings { get; private set; }
        public XElement Host { get; private set; }
        public HostData Data { get; private set; }

        /// <summary>
        /// A submission of the host example begun behind the vendor's licence check: the wizard's pages but the initial
        /// message (the data gathered, the form built, then submitted and polled).
        /// </summary>
        public SubmissionData SubmitBehindTheVendorsCheck(OutgoingFormType formType, DateTime pertainsTo, bool disconnect = false)
        {
            var submission = new HostSubmission(Settings, Data, formType, pertainsTo);
            submission.Start();
            submission.BuildForm();
            submission.Submit(disconnect);
            return submission.Data;
        }

        /// <summary>The folder's submission log, as the host builds it for the log window.</summary>
        public SubmissionLogManager Log(ISubmissionReconnector reconnector)
        {
            var log = ComponentFactory.BuildSubmissionLogManager(new XmlFileHandlerPlainText(), Data, reconnector);
            log.LogFilePath = System.IO.Path.Combine(Path, "SubmissionLog.xml");
            return log;
        }

        public void Dispose()
        {
            Directory.Delete(Path, true);
        }
    }

    public class P35BuilderTests
    {
        [Fact]
        public void ChecklistAnswersYesOnlyWhereTheHostDoes()
        {
            var p35 = new P35Builder(new P35CombinedAmountsBuilder()).Build(
                new P35Data { ServicePayments = true, ServicePaymentsIsIncluded = true }, new EmployerData { CompanyName = "Example Trading Ltd" }, 2013);

            Assert.Equal(P35P14.YesNoType.N, p35.CheckList.EmployeesOutOfUK.Value);
            Assert.Equal(P35P14.YesNoType.N, p35.CheckList.EmployeesPayToThirdParty.Value);
            Assert.Equal(P35P14.YesNoType.Y, p35.CheckList.ServicePayments.Value);
        }
    }
}
