/*
 * Drives the Sage message exchange for one submission. It asks the factory for a message built
 * from the stored ISubmissionData, saves the request under the stage's file name in the
 * application data path, sends it to the configured Sage URL and saves the response.
 * CheckForUpdates and SendRtiEnabledDate send on the calling thread and return the result. The
 * three Send...Message methods hand the message to the background worker, whose DoWork runs
 * SendMessage and whose completion runs MessagingCompleted. SetSubmissionData must be called
 * before any send, and _currentMessageType, set first by each entry point, picks the file names
 * and the completion event.
 */
using System;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class SageMessageManager : ISageMessageManager
    {
        private ISubmissionData _submissionData;
        private readonly ISageMessageFactory _sageMessageFactory;
        private readonly IMessageSender<SageTalkMessage> _messageSender;
        private readonly IMessageBackgroundWorker _messagingWorker;
        private readonly IXmlFileHandler _xmlFileHandler;
        /// <summary>
        /// Read again on completion, so it must not change while a background send is in flight, or
        /// the response is saved and reported under the newer stage.
        /// </summary>
        private SageMessageType _currentMessageType;

        public event EventHandler<MessageResultVersionCheckEventArgs> VersionCheckMessageComplete;
        public event EventHandler<MessageResultInitialEventArgs> InitialMessageComplete;
        public event EventHandler<MessageResultFinalEventArgs> FinalMessageComplete;

        public SageMessageManager(
            ISageMessageFactory sageMessageFactory, 
            IMessageSender<SageTalkMessage> messageSender,
            IMessageBackgroundWorker messagingWorker,
            IXmlFileHandler xmlFileHandler)
        {
            _sageMessageFactory = sageMessageFactory;
            _messageSender = messageSender;
            _messagingWorker = messagingWorker;
            _xmlFileHandler = xmlFileHandler;
            // Subscribed once here, so every RunWorkerAsync call goes through SendMessage and then
            // MessagingCompleted.
            _messagingWorker.DoWork += SendMessage;
            _messagingWorker.RunWorkerCompleted += MessagingCompleted;
        }

        public SageMessageType CurrentMessageType
        {
            get { return _currentMessageType; }
        }

        public void SetSubmissionData(ISubmissionData submissionData)
        {
            _submissionData = submissionData;
        }

        /// <summary>
        /// Unlike the Send...Message methods, this blocks until the response arrives.
        /// </summary>
        public MessageResultVersionCheckEventArgs CheckForUpdates()
        {
            _currentMessageType = SageMessageType.VersionCheck;
            // The request file is written before sending; the response is written as received,
            // then wrapped in the result.
            var message = CreateUpdateCheckMessage(true);

            SageTalkMessage response = _messageSender.Send(message, _submissionData.ConfigurationData.SageMessageUrl);
            WriteMessageToFile(response, SageMessageFileName.GetResponseFileName(_currentMessageType));

            return new MessageResultVersionCheckEventArgs
            {
                MessageResultVersionCheck = new MessageResultVersionCheck(response)
            };
        }

        public MessageResultVersionCheckEventArgs SendRtiEnabledDate(DateTime date)
        {
            _currentMessageType = SageMessageType.VersionCheck;

            // Created without writing, so that the request file written below includes the
            // RTIEnableDate entry.
            var message = CreateUpdateCheckMessage(false);
            // Dates after DateCalculator.LastRTIJoinDate are sent as an empty value; others are
            // sent as a four-digit year, month and day joined by hyphens.
            var messageDate = date > DateCalculator.LastRTIJoinDate ? string.Empty : date.ToString("yyyy-MM-dd");
            message.Response.Messages.Add(new SageTalkMessage.Message { Name = "RTIEnableDate", Value = messageDate });
            WriteMessageToFile(message, SageMessageFileName.GetRequestFileName(_currentMessageType));

            SageTalkMessage response = _messageSender.Send(message, _submissionData.ConfigurationData.SageMessageUrl);
            WriteMessageToFile(response, SageMessageFileName.GetResponseFileName(_currentMessageType));

            return new MessageResultVersionCheckEventArgs
            {
                MessageResultVersionCheck = new MessageResultVersionCheck(response)
            };
        }

        public void SendSageVersionCheckMessage()
        {
            _currentMessageType = SageMessageType.VersionCheck;
            // The message is built and saved synchronously; only the send runs on the worker.
            _messagingWorker.RunWorkerAsync(CreateVersionCheckMessage());
        }

        public void SendSageInitialMessage()
        {
            _currentMessageType = SageMessageType.Initial;
            _messagingWorker.RunWorkerAsync(CreateInitialMessage());
        }

        public void SendSageFinalMessage()
        {
            _currentMessageType = SageMessageType.Final;
            _messagingWorker.RunWorkerAsync(CreateFinalMessage());
        }

        private void SendMessage(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker. The response becomes e.Result for MessagingCompleted, and an
            // exception thrown here reaches it as e.Error.
            e.Result = _messageSender.Send(e.Argument as SageTalkMessage, _submissionData.ConfigurationData.SageMessageUrl);
        }

        private SageTalkMessage CreateUpdateCheckMessage(bool writeToFile = true)
        {
            var message = _sageMessageFactory.CreateUpdateCheckMessage(_submissionData);
            if (writeToFile) WriteMessageToFile(message, SageMessageFileName.GetRequestFileName(_currentMessageType));
            return message;
        }

        private SageTalkMessage CreateVersionCheckMessage()
        {
            var message = _sageMessageFactory.CreateVersionCheckMessage(_submissionData);
            WriteMessageToFile(message, SageMessageFileName.GetRequestFileName(_currentMessageType));
            return message;
        }

        private SageTalkMessage CreateInitialMessage()
        {
            var message = _sageMessageFactory.CreateInitialMessage(_submissionData);
            WriteMessageToFile(message, SageMessageFileName.GetRequestFileName(_currentMessageType));
            return message;
        }

        private SageTalkMessage CreateFinalMessage()
        {
            var message = _sageMessageFactory.CreateFinalMessage(_submissionData);
            WriteMessageToFile(message, SageMessageFileName.GetRequestFileName(_currentMessageType));
            return message;
        }

        private void WriteMessageToFile(SageTalkMessage message, string fileName)
        {
            // ClientData.ApplicationData must be non-null, since its DataPath is the target
            // folder.
            _xmlFileHandler.Write(message, _submissionData.ClientData.ApplicationData.DataPath, fileName);
        }

        private void MessagingCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On error the response stays null, but it is still written to the response file and
            // passed to the result constructor, so subscribers get a result built from null.
            SageTalkMessage response = null;

            if (e.Error == null)
            {
                response = e.Result as SageTalkMessage;
            }
            else
            {
                Logger.Log(e.Error, string.Format("Error sending Sage message {0}. Using default message values.", _currentMessageType.ToString()));
            }

            WriteMessageToFile(response, SageMessageFileName.GetResponseFileName(_currentMessageType));

            // Only the event for the stage recorded in _currentMessageType fires, and a stage with
            // no subscriber is skipped.
            switch (_currentMessageType)
            {
                case SageMessageType.VersionCheck:

                    if (VersionCheckMessageComplete != null)
                    {
                        VersionCheckMessageComplete(this,
                            new MessageResultVersionCheckEventArgs { MessageResultVersionCheck = new MessageResultVersionCheck(response) });
                    }
                    break;

                case SageMessageType.Initial:

                    if (InitialMessageComplete != null)
                    {
                        InitialMessageComplete(this, new MessageResultInitialEventArgs { MessageResultInitial = new MessageResultInitial(response) });
                    }
                    break;

                case SageMessageType.Final:

                    if (FinalMessageComplete != null)
                    {
                        FinalMessageComplete(this, new MessageResultFinalEventArgs { MessageResultFinal = new MessageResultFinal(response) });
                    }
                    break;
            }
        }
    }
}
