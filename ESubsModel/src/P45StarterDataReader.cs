/*
 * Reads starter (P45 part 3) data from whichever of three provider generations it was built with.
 * Each constructor stores one provider and leaves the other two null, so every lookup tests the
 * fields for null and uses the one that is set. ReadDerivedData copies a field set that grows with
 * the generation: 13 values from the first, 17 from the second and 18 from the third, which also
 * marks the previous-employment week 1/month 1 flag as provided. P45StarterFormBuilder reads that
 * mark to decide which week 1/month 1 flag governs the cumulative figures and the tax code at
 * leaving.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class P45StarterDataReader : EmployeeDataReader<P45StarterData>
    {
        private readonly IP45StarterDataProvider1 _provider1;
        private readonly IP45StarterDataProvider2 _provider2;
        private readonly IP45StarterDataProvider3 _provider3;

        /// <summary>
        /// Only one of the three constructors runs, so exactly one provider field is set. If null
        /// is passed, every override below returns null or copies nothing.
        /// </summary>
        public P45StarterDataReader(IP45StarterDataProvider1 provider1)
        {
            _provider1 = provider1;
        }

        public P45StarterDataReader(IP45StarterDataProvider2 provider2)
        {
            _provider2 = provider2;
        }

        public P45StarterDataReader(IP45StarterDataProvider3 provider3)
        {
            _provider3 = provider3;
        }

        /// <summary>
        /// This checks the providers first to third, while GetIterator and GetEmployeeData check
        /// third to first. Because only one field is ever set, the order does not change which
        /// provider answers.
        /// </summary>
        public override IEmployeeConfigurableDataProvider1 ReadConfigurableData()
        {
            if (_provider1 != null)
            {
                return _provider1.ConfigurableData;
            }
            if (_provider2 != null)
            {
                return _provider2.ConfigurableData;
            }
            if (_provider3 != null)
            {
                return _provider3.ConfigurableData;
            }
            // Reached only when the constructor was given null.
            return null;
        }

        protected override IIterator1 GetIterator()
        {
            if (_provider3 != null)
            {                
                return _provider3.Iterator;
            }
            if (_provider2 != null)
            {
                return _provider2.Iterator;
            }
            if (_provider1 != null)
            {
                return _provider1.Iterator;
            }
            return null;
        }

        protected override IEmployeeDataProvider1 GetEmployeeData()
        {
            if (_provider3 != null)
            {
                return _provider3.EmployeeData;
            }
            if (_provider2 != null)
            {
                return _provider2.EmployeeData;
            }
            if (_provider1 != null)
            {
                return _provider1.EmployeeData;
            }
            return null;
        }

        protected override void ReadDerivedData(P45StarterData p45StarterData)
        {
            // Each branch returns after copying, so at most one provider's values are written.
            // Fields a branch does not set keep whatever the P45StarterData already held.
            if (_provider1 != null)
            {
                p45StarterData.TaxCode = _provider1.TaxCode;
                p45StarterData.TaxCodeW1M1 = _provider1.TaxCodeW1M1;
                p45StarterData.PayFrequency = _provider1.PayFrequency;
                p45StarterData.P45PayPrevEmployer = _provider1.P45PayPrevEmployer;
                p45StarterData.P45TaxPrevEmployer = _provider1.P45TaxPrevEmployer;
                p45StarterData.PreviousTaxOfficeNumber = _provider1.PreviousTaxOfficeNumber;
                p45StarterData.PreviousTaxOfficeReference = _provider1.PreviousTaxOfficeReference;
                // The job title goes through the base helper SetEmptyToNull, the only value here
                // that is passed through a helper rather than copied directly.
                p45StarterData.JobTitle = SetEmptyToNull(_provider1.JobTitle);
                p45StarterData.StartDate = _provider1.StartDate;
                p45StarterData.IsEmployeeDirector = _provider1.IsEmployeeDirector;
                p45StarterData.ContinueStudentLoanDeductions = _provider1.ContinueStudentLoanDeductions;
                p45StarterData.PreviousEmployerLeaveDate = _provider1.PreviousEmployerLeaveDate;
                p45StarterData.PreviousSubmissionCount = _provider1.PreviousSubmissionCount;
                return;
            }
            if (_provider2 != null)
            {
                p45StarterData.TaxCode = _provider2.TaxCode;
                p45StarterData.TaxCodeW1M1 = _provider2.TaxCodeW1M1;
                p45StarterData.PayFrequency = _provider2.PayFrequency;
                p45StarterData.P45PayPrevEmployer = _provider2.P45PayPrevEmployer;
                p45StarterData.P45TaxPrevEmployer = _provider2.P45TaxPrevEmployer;
                p45StarterData.PreviousTaxOfficeNumber = _provider2.PreviousTaxOfficeNumber;
                p45StarterData.PreviousTaxOfficeReference = _provider2.PreviousTaxOfficeReference;
                p45StarterData.JobTitle = SetEmptyToNull(_provider2.JobTitle);
                p45StarterData.StartDate = _provider2.StartDate;
                p45StarterData.IsEmployeeDirector = _provider2.IsEmployeeDirector;
                p45StarterData.ContinueStudentLoanDeductions = _provider2.ContinueStudentLoanDeductions;
                p45StarterData.PreviousEmployerLeaveDate = _provider2.PreviousEmployerLeaveDate;
                p45StarterData.PreviousSubmissionCount = _provider2.PreviousSubmissionCount;
                // The second generation adds four fields: the tax code from the previous
                // employment, the P11 figure and its supplied flag, and the no-pay-until-April
                // flag.
                p45StarterData.TaxCodePreviousEmployment = _provider2.TaxCodePreviousEmployment;
                p45StarterData.P11FigureSupplied = _provider2.P11FigureSupplied;
                p45StarterData.P11Figure = _provider2.P11Figure;
                p45StarterData.NoPayUntilApril = _provider2.NoPayUntilApril;
                return;
            }
            if (_provider3 != null)
            {
                p45StarterData.TaxCode = _provider3.TaxCode;
                p45StarterData.TaxCodeW1M1 = _provider3.TaxCodeW1M1;
                p45StarterData.PayFrequency = _provider3.PayFrequency;
                p45StarterData.P45PayPrevEmployer = _provider3.P45PayPrevEmployer;
                p45StarterData.P45TaxPrevEmployer = _provider3.P45TaxPrevEmployer;
                p45StarterData.PreviousTaxOfficeNumber = _provider3.PreviousTaxOfficeNumber;
                p45StarterData.PreviousTaxOfficeReference = _provider3.PreviousTaxOfficeReference;
                p45StarterData.JobTitle = SetEmptyToNull(_provider3.JobTitle);
                p45StarterData.StartDate = _provider3.StartDate;
                p45StarterData.IsEmployeeDirector = _provider3.IsEmployeeDirector;
                p45StarterData.ContinueStudentLoanDeductions = _provider3.ContinueStudentLoanDeductions;
                p45StarterData.PreviousEmployerLeaveDate = _provider3.PreviousEmployerLeaveDate;
                p45StarterData.PreviousSubmissionCount = _provider3.PreviousSubmissionCount;
                p45StarterData.TaxCodePreviousEmployment = _provider3.TaxCodePreviousEmployment;
                p45StarterData.P11FigureSupplied = _provider3.P11FigureSupplied;
                p45StarterData.P11Figure = _provider3.P11Figure;
                p45StarterData.NoPayUntilApril = _provider3.NoPayUntilApril;
                p45StarterData.TaxCodeW1M1PreviousEmployment = _provider3.TaxCodeW1M1PreviousEmployment;
                // Only this path sets the flag. For example, a third-generation starter whose
                // previous-employment W1M1 is false gets cumulative details in the form builder
                // even if TaxCodeW1M1 is true, while first- and second-generation starters fall
                // back on TaxCodeW1M1.
                p45StarterData.TaxCodeW1M1PreviousEmploymentProvided = true;
            }
        }
    }
}
