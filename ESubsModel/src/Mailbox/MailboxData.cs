/*
 * Holds a mailbox's incoming items and splits outgoing employee forms into unsent and sent
 * categories, moving employees between them as they are submitted. AddOutgoingCategories fills
 * both lists from a submission: one P46 Car pair, or per-tax-year P45 and P46 categories when RTI
 * is off. Each employee's PreviousSubmissionCount decides which list it goes to.
 * MarkSubmittedItems bumps that count, moves the employees into a matching sent category and drops
 * them from the unsent one. Categories built from one submission share its submission data, whose
 * client providers ReleaseClientDataProviders frees.
 */
using System;
using System.Collections.Generic;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Mailbox;

namespace ESubs.Model.Mailbox
{
    public class MailboxData : IMailboxData
    {
        /// <summary>
        /// Starts all three lists empty so the add and mark methods can append without null checks;
        /// OutgoingData stays null and ProcessingDate keeps its default.
        /// </summary>
        public MailboxData()
        {
            IncomingData = new List<ESubs.Model.Interfaces.Mailbox.MailItem>();
            OutgoingCategoriesUnsent = new List<IMailboxCategory>();
            OutgoingCategoriesSent = new List<IMailboxCategory>();
        }

        /// <summary>
        /// Chains to the default constructor for the empty lists; ProcessingDate is later used as
        /// the date of the P46 Car categories.
        /// </summary>
        public MailboxData(IOutgoingFormData outgoingData, DateTime processingDate)
            : this()
        {
            OutgoingData = outgoingData;
            ProcessingDate = processingDate;
        }

        #region IMailboxData Members

        public List<ESubs.Model.Interfaces.Mailbox.MailItem> IncomingData { get; set; }
        public IOutgoingFormData OutgoingData { get; set; }
        public DateTime ProcessingDate { get; set; }
        public IList<IMailboxCategory> OutgoingCategoriesUnsent { get; set; }
        public IList<IMailboxCategory> OutgoingCategoriesSent { get; set; }

        /// <summary>
        /// Moves the given employees out of formCategory, which DeleteItems expects to be in
        /// OutgoingCategoriesUnsent. Counts are bumped first, so each moved employee now reads as
        /// previously submitted. The employees are appended to the first sent category with the
        /// same DisplayName. If none matches, a new sent category is added with formCategory's
        /// name, form type, tax year end and submission data.
        /// </summary>
        public void MarkSubmittedItems(IMailboxCategory formCategory, IList<EmployeeData> employees)
        {
            IMailboxCategory category = null;

            IncrementPreviousSubmissionCount(employees);
            foreach (var outgoingCategory in OutgoingCategoriesSent)
            {
                // Culture-sensitive, case-sensitive name comparison; the first match wins and the
                // loop stops.
                if (string.Compare(outgoingCategory.DisplayName, formCategory.DisplayName) != 0) continue;
                category = outgoingCategory;
                foreach (var employee in employees)
                    category.Employees.Add(employee);
                break;
            }

            if (category == null)
            {
                category = new MailboxCategory(formCategory.DisplayName, formCategory.FormType, formCategory.TaxYearEnd)
                               {Employees = employees, SubmissionData = formCategory.SubmissionData};
                OutgoingCategoriesSent.Add(category);
            }

            DeleteItems(formCategory, employees);
        }

        /// <summary>
        /// Removes each given employee from the category, then drops the category from
        /// OutgoingCategoriesUnsent once it holds none; e.g. 3 employees with 3 passed removes the
        /// category, while 2 passed leaves it with 1. OutgoingCategoriesSent is never touched.
        /// </summary>
        public void DeleteItems(IMailboxCategory category, IList<EmployeeData> employees)
        {
            foreach (var employeeData in employees)
                category.Employees.Remove(employeeData);

            if (category.Employees.Count == 0)
                OutgoingCategoriesUnsent.Remove(category);
        }

        /// <summary>
        /// Asks the client data to configure every employee item before splitting. P46 Car
        /// submissions get at most one unsent and one sent category. Other form types are split by
        /// tax year only when RTI is disabled; with RTI enabled no categories are added.
        /// </summary>
        public void AddOutgoingCategories(ISubmissionData submissionData)
        {
            submissionData.ClientData.ConfigureAllEmployeeItems();
            // special P46 Car logic
            if (submissionData.FormType == OutgoingFormType.P46CarForm)
            {
                if (submissionData.ClientData.EmployeeData == null)return;
                IList<EmployeeData> previouslySubmittedEmployees = new List<EmployeeData>();
                IList<EmployeeData> notYetSubmittedEmployees = new List<EmployeeData>();

                foreach (EmployeeData emp in submissionData.ClientData.EmployeeData)
                {
                    // Year 0 is fine here only because the P46 Car case never builds a date, and
                    // DateTime rejects year 0. A count of 0 sends the employee to unsent, and a
                    // count above 0 to sent.
                    if (MeetsCriteria(submissionData.FormType, 0, emp, false))
                        notYetSubmittedEmployees.Add(emp);
                    else if (MeetsCriteria(submissionData.FormType, 0, emp, true))
                        previouslySubmittedEmployees.Add(emp);
                }

                if (previouslySubmittedEmployees.Count > 0)
                {
                    // Each list gets a category only when it has employees; both are named "P46
                    // Car" and dated with ProcessingDate.
                    var formCategory = new MailboxCategory(GetCategoryName(submissionData.FormType, 0),
                                                           submissionData.FormType, ProcessingDate)
                                           {
                                               Employees = previouslySubmittedEmployees,
                                               SubmissionData = submissionData
                                           };
                    OutgoingCategoriesSent.Add(formCategory);
                }

                if (notYetSubmittedEmployees.Count > 0)
                {
                    var formCategory = new MailboxCategory(GetCategoryName(submissionData.FormType, 0),
                                                           submissionData.FormType, ProcessingDate)
                                           {
                                               Employees = notYetSubmittedEmployees,
                                               SubmissionData = submissionData
                                           };
                    OutgoingCategoriesUnsent.Add(formCategory);
                }
            }
            else if (!submissionData.ClientData.Options.RTIEnabled)
            {
                // now split up the employees into unsubmitted and submitted forms for each year (assuming not!! RTI)
                for (int year = 2005; year < 2015; year++)
                {
                    // Covers years 2005 to 2014, adding each year's unsent category before its
                    // sent one, so both lists stay in ascending year order.
                    AddUnsubmittedCategories(submissionData, year);
                    AddSubmittedCategories(submissionData, year);
                }
            }
        }

        /// <summary>
        /// Releases the client data of every category that has submission data, in both lists.
        /// Categories from one AddOutgoingCategories call share a submission, so the same client
        /// data can be released several times.
        /// </summary>
        public void ReleaseClientDataProviders()
        {
            foreach (IMailboxCategory category in OutgoingCategoriesSent)
                if (category.SubmissionData != null)
                    category.SubmissionData.ClientData.ReleaseClientDataProviders();

            foreach (IMailboxCategory category in OutgoingCategoriesUnsent)
                if (category.SubmissionData != null)
                    category.SubmissionData.ClientData.ReleaseClientDataProviders();
        }
        #endregion

        /// <summary>
        /// MeetsCriteria reads this count to tell unsent employees (0) from sent ones (above 0).
        /// </summary>
        private static void IncrementPreviousSubmissionCount(IList<EmployeeData> employees)
        {
            foreach (var employeeData in employees)
                employeeData.PreviousSubmissionCount++;
        }

        /// <summary>
        /// E.g. P45LeaverForm with year 2010 gives "P45 Leaver (2010/2011)". P46 Car ignores the
        /// year, and any other type gives "Unknown". MarkSubmittedItems matches categories by these
        /// names.
        /// </summary>
        private string GetCategoryName(OutgoingFormType formType, int year)
        {
            string category = "Unknown";
            bool multiYear = false;

            switch (formType)
            {
                case OutgoingFormType.P45StarterForm:
                    category = "P45 Starter ({0}/{1})";
                    multiYear = true;
                    break;
                case OutgoingFormType.P45LeaverForm:
                    category = "P45 Leaver ({0}/{1})";
                    multiYear = true;
                    break;
                case OutgoingFormType.P46Form:
                    category = "P46 ({0}/{1})";
                    multiYear = true;
                    break;
                case OutgoingFormType.P46CarForm:
                    category = "P46 Car";
                    break;
            }

            if (multiYear)
                category = string.Format(category, year, year + 1);

            return category;
        }

        /// <summary>
        /// previouslySubmitted picks the sent (true) or unsent (false) test. P45 starters and P46
        /// use the start date, leavers the leave date; that date must fall in the tax year and the
        /// count must match. P46 Car checks only the count. The employee is cast to the form's data
        /// type, so it must be of that type. Any other form type matches every employee for both
        /// flags.
        /// </summary>
        private bool MeetsCriteria(OutgoingFormType formType, int year, EmployeeData emp, bool previouslySubmitted)
        {
            bool meetsCriteria = true;
            switch (formType)
            {
                case OutgoingFormType.P45StarterForm:
                    P45StarterData starter = emp as P45StarterData;
                    meetsCriteria = DateInTaxYear(year, starter.StartDate) &&
                                    (previouslySubmitted
                                         ? starter.PreviousSubmissionCount > 0
                                         : starter.PreviousSubmissionCount == 0);
                    break;

                case OutgoingFormType.P45LeaverForm:
                    P45LeaverData leaver = emp as P45LeaverData;
                    meetsCriteria = DateInTaxYear(year, leaver.LeaveDate) &&
                                    (previouslySubmitted
                                         ? leaver.PreviousSubmissionCount > 0
                                         : leaver.PreviousSubmissionCount == 0);
                    break;

                case OutgoingFormType.P46Form:
                    P46Data p46 = emp as P46Data;
                    meetsCriteria = DateInTaxYear(year, p46.StartDate) &&
                        (previouslySubmitted ? p46.PreviousSubmissionCount > 0 : p46.PreviousSubmissionCount == 0);
                    break;

                case OutgoingFormType.P46CarForm:
                    P46CarData p46CarData = emp as P46CarData;
                    meetsCriteria = previouslySubmitted ? p46CarData.PreviousSubmissionCount > 0 : p46CarData.PreviousSubmissionCount == 0;
                    break;
                    
                default:
                    meetsCriteria = true;
                    break;
            }

            return meetsCriteria;
        }

        /// <summary>
        /// Inclusive range from the tax year start in year to the tax year end in year + 1, both at
        /// midnight. A date carrying a time of day on the end day therefore falls outside; e.g.
        /// year 2010 spans the start day in 2010 to the end day in 2011.
        /// </summary>
        private static bool DateInTaxYear(int year, DateTime date)
        {
            var start = new DateTime(year, DateCalculator.TaxYearStartMonth, DateCalculator.TaxYearStartDay);
            var end = new DateTime(year + 1, DateCalculator.TaxYearEndMonth, DateCalculator.TaxYearEndday);
            if (date >= start && date <= end)
                return true;
            return false;
        }

        /// <summary>
        /// Adds a sent category for the year only if some previously submitted employee falls in
        /// that tax year; its date comes from DateCalculator.YearEndDateForYear(year + 1).
        /// </summary>
        private void AddSubmittedCategories(ISubmissionData submissionData, int year)
        {
            var employees = new List<EmployeeData>();

            foreach (var emp in submissionData.ClientData.EmployeeData)
            {
                if (MeetsCriteria(submissionData.FormType, year, emp, true))
                    employees.Add(emp);
            }

            if (employees.Count > 0)
            {
                var formCategory = new MailboxCategory(GetCategoryName(submissionData.FormType, year),
                                                       submissionData.FormType,
                                                       DateCalculator.YearEndDateForYear(year + 1))
                                       {Employees = employees, SubmissionData = submissionData};
                OutgoingCategoriesSent.Add(formCategory);
            }
        }

        /// <summary>
        /// Mirror of AddSubmittedCategories for never-submitted employees, adding to
        /// OutgoingCategoriesUnsent.
        /// </summary>
        private void AddUnsubmittedCategories(ISubmissionData submissionData, int year)
        {
            var employees = new List<EmployeeData>();

            foreach (var emp in submissionData.ClientData.EmployeeData)
            {
                if (MeetsCriteria(submissionData.FormType, year, emp, false))
                    employees.Add(emp);
            }

            if (employees.Count > 0)
            {
                var formCategory = new MailboxCategory(GetCategoryName(submissionData.FormType, year),
                                                       submissionData.FormType,
                                                       DateCalculator.YearEndDateForYear(year + 1))
                                       {Employees = employees, SubmissionData = submissionData};
                OutgoingCategoriesUnsent.Add(formCategory);
            }
        }
    }
}
