using System;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Runs a submission: version check, data gathering, form build, vendor messages and the
    /// submission itself, reporting each step by an event.
    /// </summary>
    public interface ISubmitter
    {
        event EventHandler<MessageResultVersionCheckEventArgs> VersionCheckMessageComplete;
        event EventHandler<MessageResultInitialEventArgs> InitialMessageComplete;
        event EventHandler<MessageResultFinalEventArgs> FinalMessageComplete;
        event EventHandler<GatherDataProgressArgs> GatherDataProgress;
        event EventHandler<GatherDataCompleteArgs> GatherDataComplete;
        event EventHandler<BuildFormCompleteArgs> BuildFormComplete;
        event EventHandler<PollResultArgs> SubmissionProgress;
        event EventHandler<SubmissionResultArgs> SubmissionComplete;
        event EventHandler<DisconnectArgs> DisconnectEnabled;
        void SendSageVersionCheckMessage();
        void SendSageInitialMessage();
        void GatherData();
        void BuildForm();
        void Submit();
        void DisconnectSubmission();
        void ReconnectSubmission();
        IFPSLateReasonManager FPSLateReasonManager { get; }
        SupportedFormResult MeetsRequirements();
    }

    /// <summary>
    /// A submitter that works through a batch of submissions.
    /// </summary>
    public interface IBatchSubmitter : ISubmitter
    {
        bool MoveFirstSubmission();
        bool MoveNextSubmission();
        bool PrepareRTIData();
    }
}
