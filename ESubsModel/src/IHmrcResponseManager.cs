/*
 * Contract over response GovTalkMessages: it creates poll results and delete requests, extracts
 * the response URI, parses the outcome for a given form type and acts on it, so its signatures
 * overlap those of the response parser and action-manager contracts.
 */
namespace ESubs.Model
{
    public interface IHmrcResponseManager
    {
        ESubs.Model.Interfaces.PollResultArgs CreatePollResult(GovTalkMessage response);
        
        GovTalkMessage CreateDeleteRequest(GovTalkMessage response);

        string GetResponseURI(GovTalkMessage response);

        ESubs.Model.Interfaces.SubmissionResultArgs Parse(GovTalkMessage responseMessage, OutgoingFormType formType);

        bool Action(ESubs.Model.Interfaces.ISubmissionData submissionData, GovTalkMessage response);
    }
}
