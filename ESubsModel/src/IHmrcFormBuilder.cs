/*
 * Contract for a form builder that is given ISubmissionData, gathers data, builds normal or
 * reconnection HmrcForm instances, and validates a GovTalkMessage passed by ref.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IHmrcFormBuilder 
    {
        bool IsXmlFileNameTimeStamped { get; }

        void SetSubmissionData(ISubmissionData submissionData);

        void GatherData();

        HmrcForm BuildForm();

        HmrcForm BuildReconnectionForm();

        IValidationResults Validate(ref GovTalkMessage message);

        HmrcForm BuildAndValidateForm();
    }
}
