/*
 * Contract repeating the member names and delegate types of
 * System.ComponentModel.BackgroundWorker's DoWork, RunWorkerCompleted, ProgressChanged,
 * RunWorkerAsync, ReportProgress, CancelAsync and CancellationPending, so any class offering them
 * can stand in.
 */
using System.ComponentModel;

namespace ESubs.Model
{
    public interface IMessageBackgroundWorker
    {
        event DoWorkEventHandler DoWork;
        event RunWorkerCompletedEventHandler RunWorkerCompleted;
        event ProgressChangedEventHandler ProgressChanged;
        void RunWorkerAsync(object o);
        void ReportProgress(int percentComplete);
        void ReportProgress(int percentComplete, object userState);
        void CancelAsync();
        bool CancellationPending { get; }
    }
}
