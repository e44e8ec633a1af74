/*
 * Contract that registers IHmrcFormBuilder instances against an OutgoingFormType and offers
 * gather, build-and-validate, reconnection-build and timestamp queries taking submission data or a
 * form type.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IHmrcMessageFactory
    {
        void RegisterFormBuilder(IHmrcFormBuilder formBuilder, OutgoingFormType formType);
        void GatherData(ISubmissionData submissionData);
        HmrcForm BuildAndValidateForm(ISubmissionData submissionData);
        HmrcForm BuildReconnectionForm(ISubmissionData submissionData);
        bool IsXmlTimeStamped(OutgoingFormType formType);
    }
}
