/*
 * Contract acting on a response GovTalkMessage for given submission data, returning nothing.
 */
using ESubs.Model.Interfaces;
namespace ESubs.Model
{
    public interface IHmrcResponseActioner
    {
        void Action(ISubmissionData submissionData, GovTalkMessage responseMessage);
    }
}
