/*
 * Prepares the EYU information page from build-form results. SetDerivedData stores the totals and
 * builds one log row per employee, with names, NI number, dates from the first employment and a
 * combined tax-plus-NIC figure. Amounts stay as doubles and become two-decimal strings only for
 * display.
 */
using ESubs.Model.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ESubs.ViewModel
{
    public class InformationEYUViewModel : InformationViewModel<EYUBuildFormCompleteArgs>
    {
        #region Properties

        public ObservableCollection<EYUEmployeeLogDetails> EmployeeData { get; private set; }
        public int EmployeeCount { get; private set; }
        public bool PaymentForPeriod { get; private set; }
        public double TotalTaxLiability { get; private set; }
        public double TotalNICLiability { get; private set; }

        #endregion

        #region Bindable Properties

        /// <summary>
        /// Example: 1200.5 tax and 300.25 NIC show as "1500.75". F2 rounds to two decimals and uses
        /// the current culture's decimal separator.
        /// </summary>
        public string TotalLiability
        {
            get { return (TotalTaxLiability + TotalNICLiability).ToString("F2"); }
        }

        #endregion

        #region Implementation

        protected override void SetDerivedData(EYUBuildFormCompleteArgs args)
        {
            EmployeeData = BuildEmployeeData(args.Employees);
            EmployeeCount = args.Employees.Count;
            TotalTaxLiability = args.TotalPAYELiability;
            TotalNICLiability = args.TotalNICLiability;
        }

        private ObservableCollection<EYUEmployeeLogDetails> BuildEmployeeData(ReadOnlyCollection<EYUEmployeeData> employees)
        {
            var rawEmployees = new List<EYUEmployeeLogDetails>(employees.Count);
            foreach (var employee in employees)
            {
                var firstEmployment = GetFirstEmployment(employee);
                rawEmployees.Add(new EYUEmployeeLogDetails
                {
                    Forenames = employee.Forenames,
                    Surname = employee.Surname,
                    NINumber = employee.NINumber,
                    StartDate = BuildStartDate(firstEmployment),
                    LeaveDate = BuildLeaveDate(firstEmployment),
                    TotalLiability = BuildEmployeeLiability(employee.PAYELiability, employee.NICLiability)
                });
            }
            return new ObservableCollection<EYUEmployeeLogDetails>(rawEmployees);
        }

        /// <summary>
        /// A leave date is shown only when an employment exists and its leave date isn't
        /// DateTime.MinValue. GetDate repeats the MinValue check.
        /// </summary>
        private string BuildLeaveDate(EYUEmploymentData employment)
        {
            if (employment != null && employment.LeaveDate != DateTime.MinValue)
            {
                return GetDate(employment.LeaveDate);
            }
            return null;
        }

        /// <summary>
        /// The start date comes from the employment's starter details, so an employment without a
        /// starter shows no start date.
        /// </summary>
        private string BuildStartDate(EYUEmploymentData employment)
        {
            if (employment != null && employment.Starter != null)
            {
                return GetDate(employment.Starter.StartDate);
            }
            return null;
        }

        /// <summary>
        /// Only the first employment is used. A null or empty list gives null, which the builders
        /// turn into null dates.
        /// </summary>
        private EYUEmploymentData GetFirstEmployment(EYUEmployeeData employee)
        {
            if (employee.Employments != null && employee.Employments.Count > 0)
            {
                return employee.Employments[0];
            }
            return null;
        }

        /// <summary>
        /// Unset dates (MinValue) become null. Other dates use two-digit day and month and a
        /// four-digit year, with the culture's date separator.
        /// </summary>
        private string GetDate(DateTime date)
        {
            if (date == DateTime.MinValue)
            {
                return null;
            }
            else
            {
                return date.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// Sums one employee's tax and NIC: for example, 100 and 25.5 give "125.50".
        /// </summary>
        private string BuildEmployeeLiability(double dfTaxPaid, double dfNICPaid)
        {
            return (dfTaxPaid + dfNICPaid).ToString("F2");
        }

        #endregion
    }
}
