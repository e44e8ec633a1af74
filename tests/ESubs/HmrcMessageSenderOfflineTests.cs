/*
 * Drives the offline sender through one bypass settings object and reads each reply with the
 * engine's default response parser. With one poll pending, the first send must parse as an
 * acknowledgement carrying the sender's correlation ID, and the next as an accepted response with
 * a message. Failure is then switched on and the reply must parse as a rejection listing its error
 * numbers.
 */
using System.Linq;
using ESubs.Model;
using ESubs.Model.Interfaces;
using Xunit;

namespace Tests.ESubs
{
    /// <summary>
    /// The offline sender answers from the stored GovTalk replies, and the engine's parser reads
    /// them as the submission would.
    /// </summary>
    public class HmrcMessageSenderOfflineTests
    {
        [Fact]
        public void AcknowledgesThenAcceptsOrRejectsFromTheStoredReplies()
        {
            // The same bypass instance is changed later without building a new sender, so the
            // sender is expected to read these settings on each send.
            var bypass = new BypassHmrcMessaging { Enabled = true, PollCount = 1 };
            var sender = new HmrcMessageSenderOffline(bypass);
            var parser = new HmrcDefaultResponseParser();

            var poll = parser.CreatePollResult(sender.Send(new GovTalkMessage()));
            Assert.Equal(PollStatus.Acknowledgement, poll.Status);
            Assert.Equal(sender.CorrelationID, poll.CorrelationID);

            var accepted = parser.ParseSubmissionResponse(sender.Send(new GovTalkMessage()));
            Assert.Equal(SubmissionResult.OK, accepted.Result);
            Assert.False(string.IsNullOrEmpty(accepted.Message));

            // With no polls left and failure on, the very next send must give the final rejection
            // rather than another acknowledgement.
            bypass.PollCount = 0;
            bypass.FailSubmission = true;
            // A fail count of 2 with code 7700 is expected to give two errors numbered upward from
            // the code, 7700 and 7701.
            bypass.FailCount = 2;
            bypass.FailCode = "7700";
            bypass.FailText = "Invalid value";
            var rejected = parser.ParseSubmissionResponse(sender.Send(new GovTalkMessage()));
            Assert.Equal(SubmissionResult.FailHmrc, rejected.Result);
            Assert.Equal(new[] { "7700", "7701" }, rejected.Errors.Select(e => e.Number));
        }
    }
}
