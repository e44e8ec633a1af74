/*
 * Wraps a BackgroundWorker that is built with cancellation and progress reporting switched on, and
 * re-raises its three events through this object's own events. Callers subscribe here and start
 * work with RunWorkerAsync. Their DoWork handler reports progress and polls CancellationPending,
 * and they then receive the completion event. The sender they see is the inner worker, not this
 * wrapper.
 */
using System.ComponentModel;

namespace ESubs.Model
{
    public class MessageBackgroundWorker : IMessageBackgroundWorker
    {
        public event DoWorkEventHandler DoWork;
        public event RunWorkerCompletedEventHandler RunWorkerCompleted;
        public event ProgressChangedEventHandler ProgressChanged;

        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker();

        public MessageBackgroundWorker()
        {
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.WorkerReportsProgress = true;

            _backgroundWorker.DoWork += _messagingWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _messagingWorker_RunWorkerCompleted;
            _backgroundWorker.ProgressChanged += _messagingWorker_ProgressChanged;
        }

        public void RunWorkerAsync(object o)
        {
            // A second start while work is still running is dropped without notice, where a bare
            // BackgroundWorker would throw InvalidOperationException.
            if (!_backgroundWorker.IsBusy)
            {
                _backgroundWorker.RunWorkerAsync(o);
            }
        }

        public void ReportProgress(int percentComplete)
        {
            _backgroundWorker.ReportProgress(percentComplete);
        }

        public void ReportProgress(int percentComplete,object userState)
        {
            _backgroundWorker.ReportProgress(percentComplete, userState);
        }

        public void CancelAsync()
        {
            // This only sets CancellationPending; the DoWork handler has to check it and stop on
            // its own.
            _backgroundWorker.CancelAsync();
        }

        public bool CancellationPending
        {
            get { return _backgroundWorker.CancellationPending; }
        }

        private void _messagingWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // With no subscriber the inner worker has nothing to do and raises completion at once.
            if (DoWork != null)
            {
                DoWork(sender, e);
            }
        }

        private void _messagingWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (ProgressChanged != null)
            {
                ProgressChanged(sender, e);
            }
        }

        private void _messagingWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (RunWorkerCompleted != null)
            {
                RunWorkerCompleted(sender, e);
            }
        }
    }
}
