/*
 * Drives a mail-download dialog. OnViewLoaded subscribes to the mailbox's progress and completion
 * events and starts the check. Progress events rewrite the two progress strings and announce them,
 * and completion unsubscribes and raises RequestClose so the view can close. Cancelling sets
 * Cancelled, asks the mailbox to stop and shows a cancelling message.
 */
using ESubs.Model.Interfaces.Mailbox;
using System;
using System.Windows;
using System.Windows.Input;

namespace ESubs.ViewModel
{
    public class CheckMailViewModel : ObservableObject
    {
        public event EventHandler RequestClose;

        public IMailbox Mailbox { get; set; }
        public bool DownloadUpdate { get; set; }
        public bool Cancelled { get; private set; }
        public string ProgressMessage { get; private set; }
        public string ProgressPercentage { get; private set; }

        public void OnViewLoaded()
        {
            CheckMail();
        }

        /// <summary>
        /// Each read builds a new RelayCommand; it can run only while Cancelled is false, so once
        /// cancelling starts the command reports that it cannot run.
        /// </summary>
        public ICommand CancelCheckMailCommand
        {
             get 
             {
                 return new RelayCommand(action => OnCancelCheckMail(),
                                 canExecute => CanExecuteCancelMail());
             }
        }

        private void CheckMail()
        {
            // Mailbox must be set before the view loads; the handlers are attached before
            // CheckIncomingMail so that events raised during the call are received.
            Mailbox.IncomingMailComplete += Mailbox_IncomingMailComplete;
            Mailbox.IncomingMailProgress += Mailbox_IncomingMailProgress;
            Mailbox.CheckIncomingMail();
        }

        private void OnCancelCheckMail()
        {
            Cancelled = true;
            Mailbox.CancelCheckIncomingMail();
            ProgressMessage = "Cancelling...";
            RaisePropertyChanged("ProgressMessage");
        }

        private bool CanExecuteCancelMail()
        {
            return Cancelled == false;
        }

        private void Mailbox_IncomingMailProgress(object sender, IncomingMailProgressEventArgs e)
        {
            // Example: MailType "P6" at 40 gives "Downloading P6/P6B mail..." and "40% complete.".
            ProgressMessage = "Downloading " + GetMailCategory(e) + "...";
            ProgressPercentage = e.ProgressPercentage.ToString() + "% complete.";

            RaisePropertyChanged("ProgressMessage");
            RaisePropertyChanged("ProgressPercentage");
        }

        private static string GetMailCategory(IncomingMailProgressEventArgs e) 
        {
            switch (e.MailType)
            {
             case "NOT":
                return "Notices";
             case "P6":
                return "P6/P6B mail";
             case "P9":
                return "P9 mail";
            case "AR":
                return "Reminders";
            case "RTI":
                return "RTI mail";
            case "SL1":
                return "SL1 mail";
            case "SL2":
                return "SL2 mail";
            case "PGL1":
                return "PGL1 mail";
            case "PGL2":
                return "PGL2 mail";
            // An unknown code yields an empty name, giving the message "Downloading ...".
            default:
                return "";
            }
        }

        private void Mailbox_IncomingMailComplete(object sender, EventArgs e)
        {
            // Detaches the completion handler before closing, so a later check on the same mailbox
            // does not close this dialog again.
            Mailbox.IncomingMailComplete -= Mailbox_IncomingMailComplete;
            Close();
        }

        private void Close()
        {
            if (RequestClose != null)
            {
                RequestClose(this, null);
            }
        }
    }
}
