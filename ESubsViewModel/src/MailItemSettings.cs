/*
 * Turns one optional mail item, plus a count of how many items it stands for, into the strings,
 * flags and column widths a mailbox view binds to. Category drives most of it: each column has a
 * visibility flag tested against the category and a width property that is 0 when hidden and a
 * fixed width otherwise, so hidden columns take no space. With no mail item the category is
 * Unspecified, text is empty and every width is 0. With a count above 1, the date and subject show
 * a multiple-notifications text instead of the item's own values.
 */
using System;
using ESubs.Model.Interfaces.Mailbox;
using ESubs.ViewModel.Resources;

namespace ESubs.ViewModel
{
    public class MailItemSettings
    {
        #region Constants
        /// <summary>
        /// This shared width is used by the date column and by the previous pay and tax,
        /// effective-from, loan start, loan stop and plan type columns.
        /// </summary>
        public const int DateWidth = 90;
        #endregion

        #region Fields
        private readonly int _mailCount;
        private readonly MailItem _mailItem;
        #endregion

        #region ctor
        /// <summary>
        /// Both arguments are optional, so a parameterless instance gives the empty Unspecified
        /// state.
        /// </summary>
        public MailItemSettings(MailItem mailItem = null, int mailCount = 0)
        {
            _mailItem = mailItem;
            _mailCount = mailCount;

        }
        #endregion

        #region Properties
        public FormCategory Category
        {
            get
            {
                return _mailItem == null ? FormCategory.Unspecified : _mailItem.Category;
            }
        }

        public string Description
        {
            get { return GetDescription(Category); }
        }

        /// <summary>
        /// The description of a category of mail, also the title of its applied-mail details;
        /// empty for a category with none.
        /// </summary>
        public static string GetDescription(FormCategory category)
        {
            // Each listed category maps to its resource string. Description passes the instance's
            // Category through this, so an Unspecified, reminder or notification item shows an
            // empty description.
            var descr = string.Empty;
            switch (category)
            {
                case (FormCategory.Incoming_P6):
                    descr = ViewModelResources.IncomingFormP6;
                    break;
                case (FormCategory.Incoming_P9):
                    descr = ViewModelResources.IncomingFormP9;
                    break;
                case (FormCategory.Incoming_SL1):
                    descr = ViewModelResources.IncomingFormSL1;
                    break;
                case (FormCategory.Incoming_SL2):
                    descr = ViewModelResources.IncomingFormSL2;
                    break;
                case (FormCategory.Incoming_RTI):
                    descr = ViewModelResources.IncomingFormRTI;
                    break;
                case (FormCategory.Incoming_PGL1):
                    descr = ViewModelResources.IncomingFormPGL1;
                    break;
                case (FormCategory.Incoming_PGL2):
                    descr = ViewModelResources.IncomingFormPGL2;
                    break;
            }
            return descr;
        }

        public string Date
        {
            get
            {
                string dateAsText = string.Empty;
                if (_mailItem != null)
                {
                    // A mail count of 2 or more replaces the item's date with the
                    // multiple-notifications text. Otherwise ToShortDateString formats the date,
                    // so its form follows the current culture.
                    dateAsText = _mailCount > 1 ? ViewModelResources.MultipleNotificationsDisplayed : _mailItem.Date.ToShortDateString();
                }
                return dateAsText;
            }
        }

        public string Subject
        {
            get
            {
                string subject = string.Empty;
                if (_mailItem != null)
                {
                    // Same rule as Date: the item's summary is shown only for a count of 0 or 1.
                    subject = _mailCount > 1 ? ViewModelResources.MultipleNotificationsDisplayed : _mailItem.DisplaySummary;
                }
                return subject;
            }
        }

        public int EffectiveDateWidth
        {
            get
            {
                var dateWidth = 0;
                if (_mailItem != null)
                {
                    // RTINotifMailItem entries get no date column, and any other item gets
                    // DateWidth.
                    dateWidth = _mailItem is RTINotifMailItem ? 0 : DateWidth;
                }
                return dateWidth;
            }
        }

        /// <summary>
        /// This property is used by the View via a converter to determine whether <see cref="Visibility"/> for P6 related data
        /// should be visible or collapsed.
        /// </summary>
        public bool P6Visible { get { return Category == FormCategory.Incoming_P6; } }

        /// <summary>
        /// The previous pay and tax column shows only for P6 items.
        /// </summary>
        public int PrevPayAndTaxWidth
        {
            get
            {
                if (!P6Visible)
                {
                    return 0;
                }
                return DateWidth;
            }
        }

        /// <summary>
        /// This property is used by the View via a converter to determine whether <see cref="Visibility"/> for P6/P9 Tax Code related data
        /// should be visible or collapsed.
        /// </summary>
        public bool TaxCodeVisible { get { return Category == FormCategory.Incoming_P9 || Category == FormCategory.Incoming_P6; } }

        public int TaxCodeWidth
        {
            get
            {
                if (!TaxCodeVisible)
                {
                    return 0;
                }
                // The tax code and Week 1/Month 1 columns share a width of 60, while the tax
                // regime column uses 85.
                return 60;
            }
        }

        public int EffectiveFromWidth
        {
            get
            {
                if (!TaxCodeVisible)
                {
                    return 0;
                }
                return DateWidth;
            }
        }

        /// <summary>
        /// This property is used by the View via a converter to determine whether <see cref="Visibility"/> for P6/P9 Week 1/Month 1 (Non Cumulative) related data
        /// should be visible or collapsed.
        /// </summary>
        public bool Week1Month1Visible { get { return Category == FormCategory.Incoming_P6 || Category == FormCategory.Incoming_P9; } }

        public int Week1Month1Width
        {
            get
            {
                if (!Week1Month1Visible)
                {
                    return 0;
                }
                return 60;
            }
        }

        /// <summary>
        /// This property is used by the View via a converter to determine whether <see cref="Visibility"/> for P6/P9 Tax Regime (Scottish) Applies related data
        /// should be visible or collapsed.
        /// </summary>
        public bool TaxRegimeVisible { get { return Category == FormCategory.Incoming_P6 || Category == FormCategory.Incoming_P9; } }

        public int TaxRegimeWidth
        {
            get
            {
                if (!TaxRegimeVisible)
                {
                    return 0;
                }
                return 85;
            }
        }
        
        /// <summary>
        /// Reminder and notification panels are chosen by category alone. ReminderDueDate,
        /// Liability and IncentiveAmount instead test the item's runtime type.
        /// </summary>
        public bool ShowReminder { get { return Category == FormCategory.Incoming_Reminder; } }

        public DateTime ReminderDueDate
        {
            get
            {
                // Items that are not ReminderMailItem report DateTime.MinValue rather than a
                // missing date.
                var dueDate = DateTime.MinValue;
                if (_mailItem is ReminderMailItem)
                {
                    dueDate = (_mailItem as ReminderMailItem).DueDate;
                }
                return dueDate;

            }
        }

        public string Liability
        {
            get
            {
                var liability = string.Empty;
                if (_mailItem is ReminderMailItem)
                {
                    // Each liability entry is followed by one space, so entries A and B give
                    // "Liability Type - A B " with a trailing space. A reminder with no entries
                    // gives just the prefix.
                    var sb = new System.Text.StringBuilder();
                    sb.Append("Liability Type - ");
                    foreach (var item in (_mailItem as ReminderMailItem).Liability)
                    {
                        sb.Append(item + " ");
                    }
                    liability = sb.ToString();
                }
                return liability;
            }
        }

        public bool ShowNotification { get { return Category == FormCategory.Incoming_Notification; } }

        public bool IsP11
        {
            get {
                // These prefix checks read Subject, so they are false with no mail item. When the
                // count is above 1 they test the multiple-notifications text instead of the real
                // summary. StartsWith with a single string argument compares using the current
                // culture.
                return Subject.StartsWith("P11");
            }
        }

        public bool IsP35
        {
            get
            {
                return Subject.StartsWith("P35");
            }
        }

        public bool IsOnlineFiling
        {
            get
            {
                return Subject.StartsWith("Online Filing");
            }
        }

        public string IncentiveAmount
        {
            get
            {
                string amount = string.Empty;
                if (_mailItem is NotificationMailItem)
                {
                    // Only NotificationMailItem carries an incentive amount, and other items give
                    // the empty string.
                    amount = (_mailItem as NotificationMailItem).IncentiveAmount;
                }
                return amount;
            }
        }

        /// <summary>
        /// Loan start date shows for SL1 and PGL1, stop date for SL2 and PGL2, and plan type only
        /// for SL1, all at DateWidth.
        /// </summary>
        public bool LoanStartDateVisible { get { return Category == FormCategory.Incoming_SL1 || Category == FormCategory.Incoming_PGL1; } }

        public int StartDateWidth
        {
            get
            {
                if (!LoanStartDateVisible)
                {
                    return 0;
                }
                return DateWidth;
            }
        }

        public bool PlanTypeVisible { get { return Category == FormCategory.Incoming_SL1; } }

        public int PlanTypeWidth
        {
            get
            {
                if (!PlanTypeVisible)
                {
                    return 0;
                }
                return DateWidth;
            }
        }

        public bool LoanStopDateVisible { get { return Category == FormCategory.Incoming_SL2 || Category == FormCategory.Incoming_PGL2; } }

        public int StopDateWidth
        {
            get
            {
                if (!LoanStopDateVisible)
                {
                    return 0;
                }
                return DateWidth;
            }
        }

        public bool ShowRTI { get { return Category == FormCategory.Incoming_RTI; } }

        /// <summary>
        /// This is true only for an RTI-category item that also implements IActionableMailItem and
        /// reports CanAction. ShowRTINotice is its complement within the RTI category, so exactly
        /// one of the two is true for an RTI item.
        /// </summary>
        public bool ShowRTIAction
        {
            get
            {
                if (ShowRTI)
                {
                    var actionableMail = _mailItem as IActionableMailItem;
                    if (actionableMail != null)
                    {
                        return actionableMail.CanAction;
                    }
                }
                return false;
            }
        }
        
        public string RTIActionNote { get { return ViewModelResources.IncomingFormRTINote; } }

        public bool ShowRTINotice
        {
            get
            {
                return ShowRTI && !ShowRTIAction;
            }
        }

        public string RTINoticeText
        {
            get
            {
                // Reads the message from any RTIMailItem whatever its category, so it can be
                // non-empty while ShowRTINotice is false.
                var rtiMail = _mailItem as RTIMailItem;
                if (rtiMail != null)
                {
                    return rtiMail.MessageText;
                }
                return string.Empty;
            }
        }

        public int PayrollIDWidth
        {
            get
            {
                if (!ShowRTI)
                {
                    return 0;
                }
                // The payroll ID column, 220 wide, appears only for RTI items.
                return 220;
            }
        }

        #endregion
    }
}
