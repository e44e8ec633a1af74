/*
 * Contract reading GovTalkMessage responses into poll results, submission results, delete requests
 * and a URI; ParseSubmissionResponse takes no form type.
 */
namespace ESubs.Model
{
    public interface IHmrcResponseParser
    {
        ESubs.Model.Interfaces.PollResultArgs CreatePollResult(GovTalkMessage response);

        ESubs.Model.Interfaces.SubmissionResultArgs ParseSubmissionResponse(GovTalkMessage response);

        GovTalkMessage CreateDeleteRequest(GovTalkMessage response);

        string GetResponseURI(GovTalkMessage response);
    }
}
