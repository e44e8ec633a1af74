/*
 * Contract for driving a whole HMRC submission: submission data is set, data gathered, a form
 * built and submitted, with disconnect and reconnect operations. Every method returns void, so
 * build completion, progress, disconnect availability and the final result reach callers only
 * through the four events. It also exposes an IFPSLateReasonManager.
 */
using System;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IHmrcMessageManager
    {
        // Properties
        IFPSLateReasonManager FPSLateReasonManager { get; }

        // Methods
        void SetSubmissionData(ISubmissionData submissionData);       
        void GatherData();
        void BuildForm();
        void SubmitForm();
        void DisconnectSubmission();
        void ReconnectSubmission();

        // Events
        event EventHandler<BuildFormCompleteArgs> BuildFormComplete;
        event EventHandler<PollResultArgs> SubmissionProgress;
        event EventHandler<DisconnectArgs> DisconnectEnabled;
        event EventHandler<SubmissionResultArgs> SubmissionComplete;
    }
}
