/*
 * Runs two background jobs against the mailbox connection. One checks each category for new mail
 * from its watermark; the other fetches full bodies for items that lack them. Both work methods
 * catch every exception and store either the item list or the exception as the worker result. The
 * completion handlers turn an exception into a user-facing message before raising the matching
 * complete event. Worker progress is forwarded as IncomingMailProgressEventArgs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.Model.Mailbox
{
    public class ServerMailManager : IServerMailManager
    {
        private readonly IMessageBackgroundWorker _newMailDownloadWorker;
        private readonly IMessageBackgroundWorker _mailBodyDownloadWorker = new MessageBackgroundWorker();
        private readonly IDPSConnection _dpsConnection;
        private readonly IServerMailLoader _mailLoader;

        /// <summary>
        /// Attaches the DoWork, ProgressChanged and RunWorkerCompleted handlers that link each
        /// supplied worker to this class's events.
        /// </summary>
        public ServerMailManager(DPSCredentials credentials, IServerMailLoader mailLoader, IDPSConnection dpsConnection, IMessageBackgroundWorker newMailDownloadWorker, IMessageBackgroundWorker mailBodyDownloadWorker)
        {
            Credentials = credentials;
            _mailLoader = mailLoader;
            _newMailDownloadWorker = newMailDownloadWorker;
            _mailBodyDownloadWorker = mailBodyDownloadWorker;
            _dpsConnection = dpsConnection;

            _newMailDownloadWorker.DoWork += DoCheckMail;
            _newMailDownloadWorker.ProgressChanged += HandleIncomingMailProgress;
            _newMailDownloadWorker.RunWorkerCompleted += HandleIncomingMailComplete;

            _mailBodyDownloadWorker.DoWork += DownloadMailBody;
            _mailBodyDownloadWorker.ProgressChanged += HandleDownloadMailBodyProgress;
            _mailBodyDownloadWorker.RunWorkerCompleted += HandleDownloadMailBodyComplete;
        }

        #region IServerMailManager Members

        public DPSCredentials Credentials { get; private set; }

        public event EventHandler<IncomingMailProgressEventArgs> IncomingMailProgress;
        public event EventHandler<IncomingMailCompleteEventArgs> IncomingMailComplete;

        public event EventHandler<IncomingMailProgressEventArgs> DownloadMailBodyProgress;
        public event EventHandler<IncomingMailCompleteEventArgs> DownloadMailBodyComplete;

        /// <summary>
        /// Wraps each category's integer watermark in a Watermark with SingleItem false and starts
        /// the check-mail worker; e.g. {"P6": 10} loads P6 with watermark 10 and singleItem false.
        /// </summary>
        public void DownloadAllMail(Dictionary<string, int> clientWaterMarks)
        {
            var checkMailWatermarks = new Dictionary<string, Watermark>();
            foreach (var watermark in clientWaterMarks)
            {
                checkMailWatermarks[watermark.Key] = new Watermark() { Value = watermark.Value };

            }
            _newMailDownloadWorker.RunWorkerAsync(checkMailWatermarks);
        }

        /// <summary>
        /// Only requests cancellation; DoCheckMail stops before the next category and still
        /// completes with the mail gathered so far.
        /// </summary>
        public void CancelDownloadAllMail()
        {
            _newMailDownloadWorker.CancelAsync();
        }

        /// <summary>
        /// The list is changed on the worker thread, where entries without bodies are replaced by
        /// the downloaded items.
        /// </summary>
        public void DownloadMail(List<ESubs.Model.Interfaces.Mailbox.MailItem> items)
        {
            _mailBodyDownloadWorker.RunWorkerAsync(items);
        }
        #endregion

        /// <summary>
        /// Subclass hook that runs on the worker thread after all categories load, before the
        /// result is stored; the base does nothing.
        /// </summary>
        protected virtual void PostCheckMailActions(List<ESubs.Model.Interfaces.Mailbox.MailItem> data){}


        /// <summary>
        /// Reports progress before each category, with the category as user state; e.g. 3
        /// categories give a chunk of 100/3 = 33 and reports 0, 33, 66. Math.Max avoids dividing by
        /// zero for an empty dictionary. Cancellation breaks the loop, but e.Cancel is never set,
        /// so the completion handler can still read e.Result. An argument of another type yields an
        /// empty list.
        /// </summary>
        private void DoCheckMail(object sender, DoWorkEventArgs e)
        {
            try
            {
                var mails = new List<ESubs.Model.Interfaces.Mailbox.MailItem>();
                var checkMailWatermarks = e.Argument as Dictionary<string, Watermark>;
                if (checkMailWatermarks != null)
                {
                    int index = 0;
                    int progressChunk = 100/Math.Max(checkMailWatermarks.Count, 1);
                    foreach (var watermark in checkMailWatermarks)
                    {
                        if (_newMailDownloadWorker.CancellationPending) break;

                        _newMailDownloadWorker.ReportProgress(index, watermark.Key);
                        mails.AddRange(_mailLoader.LoadData(watermark.Key, watermark.Value.SingleItem, watermark.Value.Value, _dpsConnection));
                        index += progressChunk;
                    }
                }

                PostCheckMailActions(mails);

                e.Result = mails;
            }
            catch (Exception exception)
            {
                // Stored instead of rethrown so HandleIncomingMailComplete can report it as a
                // message.
                e.Result = exception;
            }
        }

        /// <summary>
        /// For each entry with no body, fetches one item using its FormType as category and
        /// singleItem true. The watermark is ID - 1, or 0 when ID is 0 or less; e.g. ID 42 requests
        /// 41. The first result replaces the entry and joins the returned list. An empty result
        /// throws HMRCRetrieveException, which ends the loop and becomes the result. Only fetched
        /// items report progress, using a chunk from the whole list; e.g. 4 items with 2 bodies
        /// missing report 0 and 25.
        /// </summary>
        private void DownloadMailBody(object sender, DoWorkEventArgs e)
        {
            try
            {
                var items = new List<ESubs.Model.Interfaces.Mailbox.MailItem>();
                if (e.Argument is List<ESubs.Model.Interfaces.Mailbox.MailItem>)
                {
                    var checkMailItems = e.Argument as List<ESubs.Model.Interfaces.Mailbox.MailItem>;
                    int index = 0;
                    int progressChunk = 100 / Math.Max(checkMailItems.Count, 1);
                    for (var checkMailItemIndex = 0; checkMailItemIndex < checkMailItems.Count; checkMailItemIndex++)
                    {
                        ESubs.Model.Interfaces.Mailbox.MailItem mailItem = checkMailItems[checkMailItemIndex];
                        if (!mailItem.BodyPresent)
                        {
                            var result = _mailLoader.LoadData(mailItem.FormType, true, mailItem.ID > 0 ? mailItem.ID - 1 : 0, _dpsConnection);
                            if (result.Count < 1)
                            {
                                throw new HMRCRetrieveException(mailItem.DisplaySummary + " : The requested data item is not available at the Data Provisioning Service.");
                            }
                            checkMailItems[checkMailItemIndex] = result[0];
                            items.Add(result[0]);
                            _mailBodyDownloadWorker.ReportProgress(index);
                            index += progressChunk;
                        }
                    }
                }

                e.Result = items;
            }
            catch (Exception exception)
            {
                e.Result = exception;
            }
        }

        /// <summary>
        /// MailType is the category name DoCheckMail passes as user state.
        /// </summary>
        void HandleIncomingMailProgress(object sender, ProgressChangedEventArgs e)
        {
            var incomingMailProgress = IncomingMailProgress;
            if (incomingMailProgress != null)
                incomingMailProgress(sender,
                                     new IncomingMailProgressEventArgs()
                                         {ProgressPercentage = e.ProgressPercentage, MailType = (string) e.UserState});
        }

        /// <summary>
        /// Data is null when the worker stored an exception, and ErrorMessage is null on success,
        /// so subscribers get one or the other.
        /// </summary>
        private void HandleIncomingMailComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            var mails = e.Result as List<ESubs.Model.Interfaces.Mailbox.MailItem>;
            string error = null;

            if (e.Result is Exception)
            {
                error = HandleMailException(e.Result as Exception);
            }

            var incomingMailComplete = IncomingMailComplete;
            if (incomingMailComplete != null)
                incomingMailComplete(sender, new IncomingMailCompleteEventArgs() {ErrorMessage = error, Data = mails});
        }

        /// <summary>
        /// No MailType, because the body download reports no user state.
        /// </summary>
        private void HandleDownloadMailBodyProgress(object sender, ProgressChangedEventArgs e)
        {
            var downloadMailBodyProgress = this.DownloadMailBodyProgress;
            if (downloadMailBodyProgress != null)
                downloadMailBodyProgress(sender, new IncomingMailProgressEventArgs { ProgressPercentage = e.ProgressPercentage });
        }

        /// <summary>
        /// Same shape as HandleIncomingMailComplete: either Data with the fetched items or an
        /// ErrorMessage.
        /// </summary>
        private void HandleDownloadMailBodyComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            var mails = e.Result as List<ESubs.Model.Interfaces.Mailbox.MailItem>;
            string error = null;

            if (e.Result is Exception)
            {
                error = HandleMailException(e.Result as Exception);
            }

            var downloadMailBodyComplete = this.DownloadMailBodyComplete;
            if (downloadMailBodyComplete != null)
                downloadMailBodyComplete(sender, new IncomingMailCompleteEventArgs() { ErrorMessage = error, Data = mails });
        }

        /// <summary>
        /// HMRC connection and retrieve exceptions get their own wording plus a server-error
        /// heading and the exception message. An internet connection failure gets fixed advice
        /// without the exception text. Anything else gets the retrieve wording plus its message.
        /// </summary>
        private string HandleMailException(Exception exception)
        {
            var errorMessage = "It has not been possible to ";
            if (exception is HMRCConnectionException)
            {
                errorMessage += "establish a connection to your HMRC Mailbox.\n\n";
                errorMessage += GetHMRCError(exception.Message);
            }
            else if (exception is HMRCRetrieveException)
            {
                errorMessage += "retrieve data from your HMRC Mailbox.\n\n";
                errorMessage += GetHMRCError(exception.Message);
            }
            else if (exception is InternetConnectionException)
            {
                errorMessage += "establish a connection to your HMRC Mailbox. You are not currently online. Please check your Internet connection.";
            }
            else
            {
                errorMessage += "retrieve data from your HMRC Mailbox.\n\n";
                errorMessage += exception.Message;
            }
            return errorMessage;
        }

        private static string GetHMRCError(string error)
        {
            return "An error of the following type occurred: HMRC Server Generated.\n\n" + error;
        }

        /// <summary>
        /// Per-category request settings; DownloadAllMail, the only place one is created, leaves
        /// SingleItem false.
        /// </summary>
        private class Watermark
        {
            public bool SingleItem { get; set; }
            public int Value { get; set; }
        }
    }
}
