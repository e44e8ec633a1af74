/*
 * Builds the FPS information page from build-form results. SetDerivedData stores the year-end flag
 * and the three liability totals. It also turns each employee into a log row holding names, NI
 * number, irregular flag, start and leave dates, tax period and a combined liability. Every part
 * of the row except the liability comes from the first employment. The SFPS page reuses all of
 * this through its subclass.
 */
using ESubs.Model.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ESubs.ViewModel
{
    public class InformationFPSViewModel : InformationViewModel<FPSBuildFormCompleteArgs>
    {
        #region Properties

        public bool FinalSubmissionForYear { get; private set; }
        public ObservableCollection<FPSEmployeeLogDetails> EmployeeData { get; private set; }
        public int EmployeeCount { get; private set; }
        public double TotalTaxLiability { get; private set; }
        public double TotalNICLiability { get; private set; }
        public double TotalClass1ANICLiability { get; private set; }

        #endregion

        #region Bindable Properties

        /// <summary>
        /// Adds the PAYE, NIC and Class 1A NIC totals: for example, 1000, 250 and 50.5 show as
        /// "1300.50". F2 gives two decimals with the culture's decimal separator.
        /// </summary>
        public string TotalLiability
        {
            get { return (TotalTaxLiability + TotalNICLiability + TotalClass1ANICLiability).ToString("F2"); }
        }

        #endregion

        #region Implementation

        protected override void SetDerivedData(FPSBuildFormCompleteArgs args)
        {
            EmployeeData = BuildEmployeeData(args.Employees);
            EmployeeCount = args.Employees.Count;
            FinalSubmissionForYear = args.FinalSubmissionForYear;
            TotalTaxLiability = args.TotalPAYELiability;
            TotalNICLiability = args.TotalNICLiability;
            TotalClass1ANICLiability = args.TotalClass1ANICLiability;
        }

        private ObservableCollection<FPSEmployeeLogDetails> BuildEmployeeData(ReadOnlyCollection<FPSEmployeeData> employees)
        {
            var rawEmployees = new List<FPSEmployeeLogDetails>(employees.Count);
            foreach (var employee in employees)
            {                
                var firstEmployment = GetFirstEmployment(employee);
                // The liability combines the employee's PAYE and NIC with the Class 1A NIC from
                // NonSubmittedData. The other fields come from the first employment and give
                // defaults when there is none.
                rawEmployees.Add(new FPSEmployeeLogDetails
                {
                    Forenames = employee.Forenames,
                    Surname = employee.Surname,
                    NINumber = employee.NINumber,
                    Irregular = BuildIrregular(firstEmployment),
                    StartDate = BuildStartDate(firstEmployment),
                    LeaveDate = BuildLeaveDate(firstEmployment),
                    TaxPeriod = BuildTaxPeriod(firstEmployment),
                    TotalLiability = BuildEmployeeLiability(employee.PAYELiability, employee.NICLiability, employee.NonSubmittedData.Class1ANICLiability),
                });
            }

            return new ObservableCollection<FPSEmployeeLogDetails>(rawEmployees);
        }

        /// <summary>
        /// A leave date is shown only when an employment exists and its leave date isn't
        /// DateTime.MinValue.
        /// </summary>
        private string BuildLeaveDate(FPSEmploymentData employment)
        {
            if (employment != null && employment.LeaveDate != DateTime.MinValue)
            {
                return GetDate(employment.LeaveDate);
            }
            return null;
        }

        /// <summary>
        /// The start date is read from the starter details, so an employment without a starter
        /// shows none.
        /// </summary>
        private string BuildStartDate(FPSEmploymentData employment)
        {
            if (employment != null && employment.Starter != null)
            {
                return GetDate(employment.Starter.StartDate);
            }
            return null;
        }

        /// <summary>
        /// An employee with no employment is treated as not irregular.
        /// </summary>
        private bool BuildIrregular(FPSEmploymentData employment)
        {
            return employment != null && employment.IrregularEmployment;
        }

        private FPSEmploymentData GetFirstEmployment(FPSEmployeeData employee)
        {
            if (employee.Employments != null && employee.Employments.Count > 0)
            {
                return employee.Employments[0];
            }
            return null;
        }

        /// <summary>
        /// Unset dates (MinValue) become null. Other dates are formatted day/month/year with the
        /// culture's date separator.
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
        /// Example: a monthly employment in period 7 gives "Month 7", and a weekly one in period 23
        /// gives "Week 23". Any other unit gives just the number, such as "7". With no employment
        /// the result is an empty string rather than null, unlike the dates.
        /// </summary>
        private string BuildTaxPeriod(FPSEmploymentData employment)
        {
            var taxPeriod = string.Empty;
            if (employment != null)
            {
                if (employment.TaxPeriodUnit == TaxPeriodUnit.Month)
                {
                    taxPeriod = "Month ";
                }
                else if (employment.TaxPeriodUnit == TaxPeriodUnit.Week)
                {
                    taxPeriod = "Week ";
                }
                return taxPeriod + employment.TaxPeriodNumber.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Per-employee sum: for example, 100 tax, 20 NIC and 5 Class 1A give "125.00".
        /// </summary>
        private string BuildEmployeeLiability(double dfTaxPaid, double dfNICPaid, double class1ANIC)
        {
            return (dfTaxPaid + dfNICPaid + class1ANIC).ToString("F2");
        }

        #endregion
    }
}
