/*
 * Presents the outcome of applying a batch of mail actions. Assigning Results rebuilds a
 * MailItemSettings from the first result's mail and the result count, and most display properties
 * (date, subject, column widths, RTI note) are read straight from that settings object. Footer,
 * PrintSummary and ErrorDescriptionWidth instead scan every result for a failure, and
 * EffectiveDateText picks a column caption from the first mail's concrete type. Category is copied
 * from the first mail when it has one.
 */
using ESubs.Model.Interfaces.Mailbox;
using FormCategory1 = ESubs.Model.Interfaces.Mailbox.FormCategory;
using ESubs.ViewModel.Resources;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ESubs.ViewModel
{
    public class ApplyResultsViewModel : ObservableObject
    {
        /// <summary>
        /// Starts with settings built from no mail and a count of zero, so the pass-through getters
        /// have an object to read before Results is assigned.
        /// </summary>
        private MailItemSettings _mailItemSettings = new MailItemSettings(null, 0);
        private List<IMailActionResult> _results;

        public FormCategory1 Category { get; private set; }
        public IMailbox Mailbox { get; set; }

        public List<IMailActionResult> Results
        {
            get { return _results; }
            set
            {
                _results = value;
                // An empty list leaves the previous settings and Category in place; only a
                // non-empty list replaces them, and Category changes only when the first result
                // carries a mail.
                if (_results.Count > 0)
                {
                    _mailItemSettings = new MailItemSettings(_results[0].Mail, _results.Count);
                    if (_results[0].Mail != null)
                    {
                        Category = _results[0].Mail.Category;
                    }
                }

                // Raises change notices for the list itself and for Footer and EffectiveDateText,
                // which are computed from it.
                RaisePropertyChanged("Results");
                RaisePropertyChanged("Footer");
                RaisePropertyChanged("EffectiveDateText");
            }
        }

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

        public string Footer
        {
            get
            {
                // Plural wording is used only for more than one result, and the success text only
                // when no result has Success false; a null list falls through to the singular
                // failure text. Example: three results with one failure give EmployeesNotUpdated,
                // and one successful result gives EmployeeSuccessfullyUpdated.
                bool showPlural = false;
                if (Results != null)
                {
                    showPlural = Results.Count > 1;
                    if (Results.Find(item => item.Success == false) == null)
                    {
                        if (!showPlural)
                        {
                            return ViewModelResources.EmployeeSuccessfullyUpdated;
                        }
                        return ViewModelResources.EmployeesSuccessfullyUpdated;
                    }
                }

                if (!showPlural)
                {
                    return ViewModelResources.EmployeeNotUpdated;
                }

                return ViewModelResources.EmployeesNotUpdated;
            }
        }

        public string PrintSummary
        {
            get
            {
               // Makes the same choice as Footer, but uses print-summary variants of the two
               // failure texts.
               bool showPlural = Results.Count > 1;
               if (Results.Find(item => item.Success == false) == null)
               {
                   if (!showPlural)
                   {
                       return ViewModelResources.EmployeeSuccessfullyUpdated;
                   }
                   return ViewModelResources.EmployeesSuccessfullyUpdated;
               }

               if (!showPlural)
               {
                   return ViewModelResources.EmployeeNotUpdatedPrintSummary;
               }

               return ViewModelResources.EmployeesNotUpdatedPrintSummary;
            }
        }

        /// <summary>
        /// Narrows the settings width by 20, clamped at zero: a width of 25 becomes 5, and 15
        /// becomes 0.
        /// </summary>
        public int PrevPayAndTaxWidth { get { return Math.Max(_mailItemSettings.PrevPayAndTaxWidth - 20, 0); } }
        public int TaxCodeWidth { get { return _mailItemSettings.TaxCodeWidth; } }
        public int EffectiveDateWidth { get { return _mailItemSettings.EffectiveDateWidth; } }
        public int Week1Month1Width { get { return _mailItemSettings.Week1Month1Width; } }
        public int TaxRegimeWidth { get { return _mailItemSettings.TaxRegimeWidth; } }
        public int PlanTypeWidth { get { return _mailItemSettings.PlanTypeWidth; } }
        public string EffectiveDateText
        {
          get 
          {
              // Only the first result's mail type is examined, and each check runs in sequence, so
              // a later match would overwrite an earlier one; any other type, or no results,
              // yields an empty caption.
              string effectiveDateText = "";
              if (Results != null && Results.Count > 0)
              {
                  if (Results[0].Mail is P6MailItem || Results[0].Mail is P9MailItem)
                  {
                      effectiveDateText = "Effective From";
                  }

                  if (Results[0].Mail is SL1MailItem)
                  {
                      effectiveDateText = "Start Date";
                  }

                  if (Results[0].Mail is SL2MailItem)
                  {
                      effectiveDateText = "Stop Date";
                  }

                  if (Results[0].Mail is PGL1MailItem)
                  {
                      effectiveDateText = "Start Date";
                  }

                  if (Results[0].Mail is PGL2MailItem)
                  {
                      effectiveDateText = "Stop Date";
                  }
              }

              return effectiveDateText;     
          }
        }
        public bool ShowRTIAction { get { return _mailItemSettings.ShowRTIAction; } }
        public string RTIActionNote { get { return _mailItemSettings.RTIActionNote; } }
        public int PayrollIDWidth { get { return _mailItemSettings.PayrollIDWidth; } }

        /// <summary>
        /// Returns 170 when at least one result failed, and 0 when every result succeeded or
        /// Results is null.
        /// </summary>
        public int ErrorDescriptionWidth
        {
           get
           {
              if (Results != null)
              {
                 if (Results.Find(item => item.Success == false) != null)
                 {
                    return 170;
                 }
              }

              return 0;
           }
        }
    }                                                                         
}
