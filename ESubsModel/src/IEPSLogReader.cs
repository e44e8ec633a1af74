/*
 * Contract returning the latest successful EPS summary for a tax month from a submission log, plus
 * a settable files path.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public interface IEPSLogReader
    {
        IEPSSummary GetLatestSuccessfulEPSData(int taxMonth, ESubs.Model.Interfaces.SubmissionLog log);
        string SubmissionFilesPath { get; set; }
    }
}
