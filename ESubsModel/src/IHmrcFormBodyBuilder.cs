/*
 * Contract for one form type's body: MessageClass and FormFileName identify it, BuildBody builds
 * from submission data and returns an int, and AddBodyToMessage attaches the body.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IHmrcFormBodyBuilder
    {
        string MessageClass { get; }
        string FormFileName { get; }
        void BuildFormSpecificGovTalkData(GovTalkMessage wrapper, ISubmissionData submissionData);
        int BuildBody(ISubmissionData submissionData, IValidationResults validationResults);
        void AddBodyToMessage(GovTalkMessage message);
    }
}
