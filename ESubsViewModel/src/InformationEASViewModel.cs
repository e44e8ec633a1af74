/*
 * Fills the EAS information page from build-form results. The base class passes the typed
 * arguments to SetDerivedData. That method turns each employee into a log row with works number,
 * names, NI number and start and leave dates from the employee's first employment, and records the
 * employee count.
 */
using ESubs.Model.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ESubs.ViewModel
{
    public class InformationEASViewModel : InformationViewModel<EASBuildFormCompleteArgs>
    {
        #region Properties

        public ObservableCollection<EASEmployeeLogDetails> EmployeeData { get; private set; }
        public int EmployeeCount { get; private set; }

        #endregion

        #region Implementation

        protected override void SetDerivedData(EASBuildFormCompleteArgs args)
        {
            EmployeeData = BuildEmployeeData(args.Employees);
            EmployeeCount = args.Employees.Count;
        }

        /// <summary>
        /// Rows keep the input order. The list is sized to the employee count up front and then
        /// wrapped in an observable collection for binding.
        /// </summary>
        private ObservableCollection<EASEmployeeLogDetails> BuildEmployeeData(ReadOnlyCollection<EASEmployeeData> employees)
        {
            var rawEmployees = new List<EASEmployeeLogDetails>(employees.Count);
            foreach (var employee in employees)
            {
                var firstEmployment = GetFirstEmployment(employee);
                rawEmployees.Add(new EASEmployeeLogDetails
                {
                    WorksNumber = employee.WorksNumber,
                    Forenames = employee.Forenames,
                    Surname = employee.Surname,
                    NINumber = employee.NINumber,
                    StartDate = BuildStartDate(firstEmployment),
                    LeaveDate = BuildLeaveDate(firstEmployment),
                });
            }
            return new ObservableCollection<EASEmployeeLogDetails>(rawEmployees);
        }

        /// <summary>
        /// An employee with no employment gets null dates. Only the first employment is used, even
        /// when there are several.
        /// </summary>
        private string BuildLeaveDate(EASEmploymentData employment)
        {
            if (employment != null)
            {
                return GetDate(employment.LeaveDate);
            }
            return null;
        }

        private string BuildStartDate(EASEmploymentData employment)
        {
            if (employment != null)
            {
                return GetDate(employment.StartDate);
            }
            return null;
        }

        /// <summary>
        /// Returns null when the employment list is null or empty, and the date builders turn that
        /// into null dates.
        /// </summary>
        private EASEmploymentData GetFirstEmployment(EASEmployeeData employee)
        {
            if (employee.Employments != null && employee.Employments.Count > 0)
            {
                return employee.Employments[0];
            }
            return null;
        }

        /// <summary>
        /// DateTime.MinValue marks an unset date and shows as null. Other dates are formatted
        /// day/month/year: for example, the 5th day of the 4th month gives "05/04/" plus the year.
        /// The slashes follow the current culture's date separator.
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

        #endregion
    }
}
