/*
 * Shows one or more incoming mail items and lets the user apply or delete them. SetItems must come
 * first: it copies the items, builds MailItemSettings from the first item and the count, and asks
 * the mailbox to load the mail bodies. When the mailbox next raises MailChanged, the settings are
 * rebuilt and every binding is refreshed. Apply and Delete act on the whole loaded list and report
 * through the Applied and Deleted events, and CreateMailPrintData turns a single item into a flat
 * print row.
 */
using ESubs.Model.Interfaces;
using FormCategory1 = ESubs.Model.Interfaces.Mailbox.FormCategory;
using ESubs.Model.Interfaces.Mailbox;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;

namespace ESubs.ViewModel
{
    public class NoticeViewModel : ObservableObject
    {
        /// <summary>
        /// An empty settings object lets the pass-through getters work before SetItems runs.
        /// </summary>
        private MailItemSettings _mailItemSettings = new MailItemSettings(null, 0);
        private RelayCommand _applyCommand;
        private RelayCommand _deleteCommand;

        public List<MailItem> IncomingData { get; private set; }
        public FormCategory1 Category { get { return _mailItemSettings.Category; } }
        public IMailbox Mailbox { get; private set; }
        public DateTime ProcessingDate { get; set; }
        public string Date { get { return _mailItemSettings.Date; } }
        public string CompanyName
        {
            get
            {
                if (Mailbox != null)
                {
                    return Mailbox.CompanyName;
                }
                return string.Empty;
            }
        }
        public string Subject { get { return _mailItemSettings.Subject; } }
        /// <summary>
        /// The table shows only when the first item is actionable and its CanAction is true.
        /// </summary>
        public bool ShowTable { get { return CanAction; } }
        public string Description { get { return _mailItemSettings.Description; } }
        public int PrevPayAndTaxWidth { get { return _mailItemSettings.PrevPayAndTaxWidth; } }
        public int TaxCodeWidth { get { return _mailItemSettings.TaxCodeWidth; } }
        public int EffectiveFromWidth { get { return _mailItemSettings.EffectiveFromWidth; } }
        public int Week1Month1Width { get { return _mailItemSettings.Week1Month1Width; } }
        public int TaxRegimeWidth { get { return _mailItemSettings.TaxRegimeWidth; } }
        public bool ShowReminder { get { return _mailItemSettings.ShowReminder; } }
        public DateTime ReminderDueDate { get { return _mailItemSettings.ReminderDueDate; } }
        public string Liability { get { return _mailItemSettings.Liability; } }
        public bool ShowNotification { get { return _mailItemSettings.ShowNotification; } }
        public bool IsP11 { get { return _mailItemSettings.IsP11; } }
        public bool IsP35 { get { return _mailItemSettings.IsP35; } }
        public bool IsOnlineFiling { get { return _mailItemSettings.IsOnlineFiling; } }
        public string IncentiveAmount { get { return _mailItemSettings.IncentiveAmount; } }
        public int StartDateWidth { get { return _mailItemSettings.StartDateWidth; } }
        public int PlanTypeWidth { get { return _mailItemSettings.PlanTypeWidth; } }
        public int StopDateWidth { get { return _mailItemSettings.StopDateWidth; } }
        public bool ShowRTIAction { get { return _mailItemSettings.ShowRTIAction; } }
        public string RTIActionNote { get { return _mailItemSettings.RTIActionNote; } }
        public bool ShowRTINotice { get { return _mailItemSettings.ShowRTINotice; } }
        public string RTINoticeText { get { return _mailItemSettings.RTINoticeText; } }
        public int PayrollIDWidth { get { return _mailItemSettings.PayrollIDWidth; } }
        public bool CanAction
        {
            get
            {
                // Only the first item decides; with no items, or a first item that is not an
                // IActionableMailItem, the result is false.
                var firstMailItem = this.FirstMailItem as IActionableMailItem;
                return firstMailItem != null && firstMailItem.CanAction;
            }
        }

        /// <summary>
        /// Each command is created on first read and then reused, so bindings see the same
        /// instance.
        /// </summary>
        public ICommand ApplyCommand { get { return _applyCommand ?? (_applyCommand = new RelayCommand(action => Apply())); } }
        public ICommand DeleteCommand { get { return _deleteCommand ?? (_deleteCommand = new RelayCommand(action => Delete())); } }

        public void SetItems(IList items, IMailbox mailbox)
        {
            // items must contain at least one MailItem: Cast throws on any other type, and
            // IncomingData[0] throws on an empty list.
            IncomingData = new List<MailItem>(items.Cast<MailItem>());
            // These settings are built before LoadMailBody is called, and they are built again
            // once the mailbox raises MailChanged.
            _mailItemSettings = new MailItemSettings(IncomingData[0], IncomingData.Count);

            Mailbox = mailbox;

            // With a null mailbox no bodies are requested, and the settings are never rebuilt.
            if (Mailbox != null)
            {
                Mailbox.MailChanged += Mailbox_MailChanged;
                Mailbox.LoadMailBody(IncomingData);
            }
        }

        /// <summary>
        /// Type tests run in order and the first match returns; a type not listed returns null.
        /// Each branch fills only the fields its form carries, so the rest stay null: a P9 row has
        /// no PrevPay or PrevTax, and only SL1 sets PlanType. Name joins the title, first forename
        /// and surname with single spaces.
        /// </summary>
        public MailPrintData CreateMailPrintData(MailItem mailItem)
        {
            var p6MailItem = mailItem as P6MailItem;

            if (p6MailItem != null)
            {
                // W1M1 is rendered as Yes or No from the boolean flag.
                return new MailPrintData
                {
                    Name = string.Format("{0} {1} {2}", p6MailItem.Title, p6MailItem.Forename1, p6MailItem.Surname),
                    NINumber = p6MailItem.NINumber,
                    NewTaxCode = p6MailItem.NewTaxCode,
                    PrevPay = p6MailItem.PreviousPayString,
                    PrevTax = p6MailItem.PreviousTaxString,
                    EffFrom = string.Format(p6MailItem.EffectiveDate.ToShortDateString(), "dd/MM/yyyy"),
                    W1M1 = p6MailItem.NewTaxCodeW1M1 ? "Yes" : "No",
                    TaxRegime = p6MailItem.NewTaxRegimeString
                };
            }

            var p9MailItem = mailItem as P9MailItem;
            if (p9MailItem != null)
            {
                return new MailPrintData
                {
                    Name = string.Format("{0} {1} {2}", p9MailItem.Title, p9MailItem.Forename1, p9MailItem.Surname),
                    NINumber = p9MailItem.NINumber,
                    NewTaxCode = p9MailItem.NewTaxCode,
                    EffFrom = string.Format(p9MailItem.EffectiveDate.ToShortDateString(), "dd/MM/yyyy"),
                    W1M1 = p9MailItem.NewTaxCodeW1M1 ? "Yes" : "No",
                    TaxRegime = p9MailItem.NewTaxRegimeString
                };
            }

            var sl1MailItem = mailItem as SL1MailItem;
            if (sl1MailItem != null)
            {
              return new MailPrintData
              {
                  Name = string.Format("{0} {1} {2}", sl1MailItem.Title, sl1MailItem.Forename1, sl1MailItem.Surname),
                  NINumber = sl1MailItem.NINumber,
                  StartDate = string.Format(sl1MailItem.LoanStartDate.ToShortDateString(), "dd/MM/yyyy"),
                  PlanType = sl1MailItem.PlanTypeString
              };
            }

            var sl2MailItem = mailItem as SL2MailItem;
            if (sl2MailItem != null)
            {
              return new MailPrintData
              {
                  Name = string.Format("{0} {1} {2}", sl2MailItem.Title, sl2MailItem.Forename1, sl2MailItem.Surname),
                  NINumber = sl2MailItem.NINumber,
                  StopDate = string.Format(sl2MailItem.LoanStopDate.ToShortDateString(), "dd/MM/yyyy")
              };
            }

            var rtiNotifMailItem = mailItem as RTINotifMailItem;
            if (rtiNotifMailItem != null)
            {
              // An RTI notification adds PayrollID but no date.
              return new MailPrintData
              {
                  Name = string.Format("{0} {1} {2}", rtiNotifMailItem.Title, rtiNotifMailItem.Forename1, rtiNotifMailItem.Surname),
                  NINumber = rtiNotifMailItem.NINumber,
                  PayrollID = rtiNotifMailItem.PayrollID,
              };
            }

            var pgl1MailItem = mailItem as PGL1MailItem;
            if (pgl1MailItem != null)
            {
              return new MailPrintData
              {
                  Name = string.Format("{0} {1} {2}", pgl1MailItem.Title, pgl1MailItem.Forename1, pgl1MailItem.Surname),
                  NINumber = pgl1MailItem.NINumber,
                  StartDate = string.Format(pgl1MailItem.LoanStartDate.ToShortDateString(), "dd/MM/yyyy"),
              };
            }

            var pgl2MailItem = mailItem as PGL2MailItem;
            if (pgl2MailItem != null)
            {
              return new MailPrintData
              {
                  Name = string.Format("{0} {1} {2}", pgl2MailItem.Title, pgl2MailItem.Forename1, pgl2MailItem.Surname),
                  NINumber = pgl2MailItem.NINumber,
                  StopDate = string.Format(pgl2MailItem.LoanStopDate.ToShortDateString(), "dd/MM/yyyy")
              };
            }

            return null;
        }

        private MailItem FirstMailItem
        {
            get
            {
                // Null before SetItems has run.
                if (IncomingData != null && IncomingData.Count > 0)
                {
                    return IncomingData[0];
                }
                return null;
            }
        }

        private void Apply()
        {
            // An item counts as a future update only when it is actionable and its EffectiveDate
            // is strictly later than ProcessingDate. One effective a day after ProcessingDate
            // counts; one effective at exactly ProcessingDate does not.
            var futureUpdatesToProcess = IncomingData.FindAll(item => item is IActionableMailItem && (item as IActionableMailItem).EffectiveDate > ProcessingDate);
            // A copy is trimmed, so IncomingData keeps every item.
            var itemsToProcess = new List<MailItem>(IncomingData);

            // The question is asked only when future updates exist, because && stops before
            // showing the box otherwise. Yes keeps all items, and No drops the future ones.
            if ((futureUpdatesToProcess.Count > 0) && (MessageBoxEx.Show("Some of the HMRC changes have an Effective From Date that is in the future.\n\nAre you sure you want to apply these updates now?", "", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No))
            {
                itemsToProcess.RemoveAll(futureUpdatesToProcess.Contains);
            }

            // If every item was dropped, nothing is applied and Applied is not raised; for
            // example, three future items declined with No leave an empty list.
            if (itemsToProcess.Count > 0)
            {
                var results = Mailbox.ApplyMail(itemsToProcess);
                OnApplied(results);
            }
        }

        private void Delete()
        {
            // Deletes every loaded item, not only the actionable ones, then raises Deleted with
            // null event arguments.
            Mailbox.DeleteMail(IncomingData);
            OnDeleted();
        }

        private void Mailbox_MailChanged(object sender, MailChangedEventArgs e)
        {
            // The handler detaches itself, so it runs once per SetItems call.
            Mailbox.MailChanged -= Mailbox_MailChanged;
            _mailItemSettings = new MailItemSettings(IncomingData[0], IncomingData.Count);
            // An empty property name is the INotifyPropertyChanged signal that all properties
            // changed, which refreshes every pass-through getter at once.
            RaisePropertyChanged(String.Empty);
            // Restores the default WinForms cursor.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        public event EventHandler<MailboxAppliedEventArgs> Applied;
        private void OnApplied(List<IMailActionResult> results)
        {
            if (Applied != null)
            {
                // Passes the ApplyMail results unchanged to subscribers; with no subscriber they
                // are dropped.
                Applied(this, new MailboxAppliedEventArgs { Results = results });
            }
        }

        public event EventHandler Deleted;
        private void OnDeleted()
        {
            if (Deleted != null)
            {
                Deleted(this, null);
            }
        }
    }

    /// <summary>
    /// A flat row of display strings for printing one mail item; CreateMailPrintData sets only the
    /// fields that apply to the item's form.
    /// </summary>
    public class MailPrintData
    {
        public string Name { get; set; }
        public string NINumber { get; set; }
        public string NewTaxCode { get; set; }
        public string PrevPay { get; set; }
        public string PrevTax { get; set; }
        public string EffFrom { get; set; }
        public string StartDate { get; set; }
        public string StopDate { get; set; }
        public string W1M1 { get; set; }
        public string PayrollID { get; set; }
        public string TaxRegime { get; set; }
        public string PlanType { get; set; }        
    }
}
