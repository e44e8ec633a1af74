/*
 * Contract filling the header of an existing GovTalkMessage from ISubmissionData; returns nothing.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IGovTalkHeaderBuilder
    {
        void Build(GovTalkMessage message, ISubmissionData submissionData);
    }
}
