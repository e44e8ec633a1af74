/*
 * Links the mailbox tree to the mailbox and its local data. Submissions are handed to
 * MailboxSubmission subscribers, and deletions go either to the outgoing client data or to the
 * mailbox. Outgoing changes that succeed, and each MailChanged event, rebuild the tree through
 * TreeViewModel.Initialise. Mailbox errors are re-raised to this object's own subscribers.
 */
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace ESubs.ViewModel
{
    public class MailboxViewModel : ObservableObject
    {
        public event EventHandler<MailboxSubmissionEventArgs> MailboxSubmission;
        public event EventHandler<MailErrorEventArgs> ErrorRaised;

        /// <summary>
        /// Connected comes from a DNS lookup of a fixed host, made once at construction; this
        /// overload leaves Data and Mailbox unset, and Submit, Delete and ShowSubmissions need
        /// both.
        /// </summary>
        public MailboxViewModel(ITreeViewModel treeViewModel)
        {
            Connected = GetConnectionStatus("www.payroll-vendor.example");
            TreeViewModel = treeViewModel;
        }

        public MailboxViewModel(IMailbox mailbox, IMailboxData mailboxData, ITreeViewModel treeViewModel)
            : this(treeViewModel)
        {
            Data = mailboxData;
            Mailbox = mailbox;

            Mailbox.MailChanged += Mailbox_MailChanged;
            Mailbox.ErrorRaised += mailbox_ErrorRaised;
        }

        public bool Connected { get; set; }
        public IMailboxData Data { get; set; }
        public IMailbox Mailbox { get; set; } 
        public ITreeViewModel TreeViewModel { get; private set; }

        public void Submit(NodeViewModel node, IList employees)
        {
            var args = new MailboxSubmissionEventArgs
            {
                FormType = node.Category.FormType,
                OutgoingData = Data.OutgoingData,
                ProcessingDate = node.Category.TaxYearEnd,
                Employees = new List<EmployeeData>(employees.Cast<EmployeeData>())
            };

            // With no subscriber nothing is submitted. A handler reports back through
            // args.SubmissionResult, and only OK marks the employees as submitted and rebuilds the
            // tree.
            if (MailboxSubmission != null)
            {
                MailboxSubmission(this, args);

                if (args.SubmissionResult == SubmissionResult.OK)
                {
                    Data.MarkSubmittedItems(node.Category, args.Employees);
                    TreeViewModel.Initialise(Data, Mailbox.RTIEnabled);
                }
            }
        }

        public void Delete(NodeViewModel node, IList entries)
        {
            // Outgoing entries must be EmployeeData. Their DataReference values are deleted from
            // the client data first, and the local data and tree change only if that call returns
            // true.
            if (node.Outgoing)
            {
                var deleteList = new List<int>();
                var employees = new List<EmployeeData>();
                foreach (var e in entries)
                {
                    var employee = e as EmployeeData;
                    employees.Add(employee);
                    deleteList.Add(employee.DataReference);
                }

                if (node.Category.SubmissionData.ClientData.DeleteEmployeeItems(deleteList.ToArray()))
                {
                    Data.DeleteItems(node.Category, employees);
                    TreeViewModel.Initialise(Data, Mailbox.RTIEnabled);
                }
            }
            else
            {
                // Incoming entries must be MailItem objects, since Cast throws on any other type;
                // the tree is not rebuilt here.
                var incomingMail = new List<MailItem>(entries.Cast<MailItem>());
                Mailbox.DeleteMail(incomingMail);
            }
        }

        public bool ShowSubmissions { get { return Mailbox.RTIEnabled == false; } }

        private void Mailbox_MailChanged(object sender, MailChangedEventArgs e)
        {
            Data.IncomingData = e.Data;
            TreeViewModel.Initialise(Data, Mailbox.RTIEnabled);
        }

        public void mailbox_ErrorRaised(object sender, MailErrorEventArgs e)
        {
            if (ErrorRaised != null)
            {
                // Forwards the mailbox's original sender rather than this view model.
                ErrorRaised(sender, e);
            }
        }

        private bool GetConnectionStatus(string url)
        {
            // Any exception, such as a failed lookup, counts as not connected; only name
            // resolution is tested, not a connection to the host.
            try
            {
                Dns.GetHostEntry(url);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
