/*
 * Contract for Sage-side messaging around a submission: submission data is set, then update
 * checks, an RTI enabled date, and version-check, initial and final messages are sent.
 * CheckForUpdates and SendRtiEnabledDate return their MessageResultVersionCheckEventArgs directly,
 * whereas the three Send*Message methods return void and report only through the matching
 * completion events.
 */
using ESubs.Model.Interfaces;
using System;

namespace ESubs.Model
{
    public interface ISageMessageManager
    {
        // Methods
        void SetSubmissionData(ISubmissionData submissionData);
        MessageResultVersionCheckEventArgs CheckForUpdates();
        MessageResultVersionCheckEventArgs SendRtiEnabledDate(DateTime date);
        void SendSageVersionCheckMessage();
        void SendSageInitialMessage();
        void SendSageFinalMessage();

        // Events
        event EventHandler<MessageResultVersionCheckEventArgs> VersionCheckMessageComplete;
        event EventHandler<MessageResultInitialEventArgs> InitialMessageComplete;
        event EventHandler<MessageResultFinalEventArgs> FinalMessageComplete;
    }
}
