/*
 * Contract acting on a response GovTalkMessage for given submission data, returning a bool.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IHmrcResponseActionManager
    {
        bool Action(ISubmissionData submissionData, GovTalkMessage responseMessage);
    }
}
