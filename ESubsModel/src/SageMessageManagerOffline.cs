/*
 * Implements the message manager interface without sending anything: every request resolves to
 * results built from default values. CheckForUpdates and SendRtiEnabledDate return a default
 * version-check result at once, while the three Send methods wrap a default result in event args
 * and start the background worker with them. SendMessage runs on the worker and passes its
 * argument through as the result, and MessagingCompleted raises the completion event that matches
 * that result's type.
 */
using System.ComponentModel;
using System.Threading;

namespace ESubs.Model
{
    using ESubs.Model.Interfaces;

    public class SageMessageManagerOffline : ISageMessageManager
    {
        private readonly IMessageBackgroundWorker _messagingWorker;

        public event System.EventHandler<MessageResultVersionCheckEventArgs> VersionCheckMessageComplete;

        public event System.EventHandler<MessageResultInitialEventArgs> InitialMessageComplete;

        public event System.EventHandler<MessageResultFinalEventArgs> FinalMessageComplete;

        public SageMessageManagerOffline()
            : this(new MessageBackgroundWorker())
        {
        }

        /// <summary>
        /// Both handlers are attached here, once per worker, so every RunWorkerAsync call made
        /// below flows through SendMessage and then MessagingCompleted.
        /// </summary>
        public SageMessageManagerOffline(IMessageBackgroundWorker messageBackGroundWorker)
        {
            _messagingWorker = messageBackGroundWorker;
            _messagingWorker.DoWork += SendMessage;
            _messagingWorker.RunWorkerCompleted += MessagingCompleted;
        }

        public void SetSubmissionData(ISubmissionData submissionData) { }

        public MessageResultVersionCheckEventArgs CheckForUpdates()
        {
            return new MessageResultVersionCheckEventArgs
            {
                MessageResultVersionCheck = new MessageResultVersionCheck()
            };
        }

        /// <summary>
        /// The date is not used; the result is the same default as CheckForUpdates.
        /// </summary>
        public MessageResultVersionCheckEventArgs SendRtiEnabledDate(System.DateTime date)
        {
            return new MessageResultVersionCheckEventArgs
            {
                MessageResultVersionCheck = new MessageResultVersionCheck()
            };
        }

        public void SendSageVersionCheckMessage()
        {
            var eventArgs = new MessageResultVersionCheckEventArgs
            {
                MessageResultVersionCheck = new MessageResultVersionCheck()
            };

            _messagingWorker.RunWorkerAsync(eventArgs);
        }

        public void SendSageInitialMessage()
        {
            var eventArgs = new MessageResultInitialEventArgs
            {
                MessageResultInitial = new MessageResultInitial()
            };

            _messagingWorker.RunWorkerAsync(eventArgs);
        }

        public void SendSageFinalMessage()
        {
            var eventArgs = new MessageResultFinalEventArgs
            {
                MessageResultFinal = new MessageResultFinal(null)
            };

            _messagingWorker.RunWorkerAsync(eventArgs);
        }

        /// <summary>
        /// Only the version check waits, 1000 milliseconds; each argument object becomes the result
        /// unchanged, so subscribers receive the exact args the Send method built.
        /// </summary>
        private void SendMessage(object sender, DoWorkEventArgs e)
        {
            if (e.Argument is MessageResultVersionCheckEventArgs)
            {
                Thread.Sleep(1000);
            }

            e.Result = e.Argument;
        }

        /// <summary>
        /// Events are invoked with no null check, so a handler must be attached to the matching
        /// event before its Send method is called.
        /// </summary>
        private void MessagingCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result is MessageResultVersionCheckEventArgs)
            {
                VersionCheckMessageComplete(this, e.Result as MessageResultVersionCheckEventArgs);
            }
            else if (e.Result is MessageResultInitialEventArgs)
            {
                InitialMessageComplete(this, e.Result as MessageResultInitialEventArgs);
            }
            else if (e.Result is MessageResultFinalEventArgs)
            {
                FinalMessageComplete(this, e.Result as MessageResultFinalEventArgs);
            }
        }
    }
}
