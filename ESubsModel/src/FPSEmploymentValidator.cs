/*
 * Checks one employment and hands its parts to three injected validators. Validate stores the
 * description, gender and employment in fields, then runs the starter, leaving date, payment, NI
 * letter, director NIC, employer NIC and employee NIC checks in order. All of them write to the
 * same results. A null injected validator skips its part. A null employment adds no errors but
 * still updates the description and gender fields, so the fields reflect only the latest call.
 */
using ESubs.Model.Interfaces;
using System;
using System.Linq;

 namespace ESubs.Model
{
    public class FPSEmploymentValidator : IFPSEmploymentValidator
    {
        private readonly IFPSEmploymentPaymentsValidator _employmentPaymentsValidator;
        private readonly IFPSEmploymentStarterValidator _employmentStarterValidator;
        private readonly IFPSEmploymentNILettersAndValuesValidator _employmentNILettersAndValuesValidator;
        /// <summary>
        /// These fields carry the current call's data to the private checks, which take only the
        /// results object.
        /// </summary>
        private string _employeeDescription;
        private FPS.FullPaymentSubmissionEmployeeEmployeeDetailsGender _gender;
        private FPS.FullPaymentSubmissionEmployeeEmployment _employment;

        public FPSEmploymentValidator(IFPSEmploymentPaymentsValidator employmentPaymentsValidator, IFPSEmploymentStarterValidator employmentStarterValidator, IFPSEmploymentNILettersAndValuesValidator employmentNILettersAndValuesValidator)
        {
            _employmentPaymentsValidator = employmentPaymentsValidator;
            _employmentStarterValidator = employmentStarterValidator;
            _employmentNILettersAndValuesValidator = employmentNILettersAndValuesValidator;
        }

        public void Validate(FPS.FullPaymentSubmissionEmployeeEmployment employment, IValidationResults validationResults, string employeeDescription, FPS.FullPaymentSubmissionEmployeeEmployeeDetailsGender gender)
        {
            _employeeDescription = employeeDescription;
            _gender = gender;
            if (employment != null)
            {
                _employment = employment;
                ValidateStarter(validationResults);
                ValidateLeavingDate(validationResults);
                ValidatePayments(validationResults);
                ValidateNICLettersAndValues(validationResults);
                ValidateDirectorNIC(validationResults);
                ValidateEmployerNIContributions(validationResults);
                ValidateEmployeeNIContributions(validationResults);
            }
        }

        private void ValidatePayments(IValidationResults validationResults)
        {
            if (_employmentPaymentsValidator != null)
            {
                // The payment may be null; the payments validator is called anyway and handles
                // that case itself.
                _employmentPaymentsValidator.Validate(_employment.Payment, validationResults, _employeeDescription, _gender);
            }
        }

        private void ValidateStarter(IValidationResults validationResults)
        {
            if (_employmentStarterValidator != null)
            {
                // The starter validator receives OccPenIndSpecified as its indicator, so only
                // whether the indicator is present matters, not its value.
                _employmentStarterValidator.Validate(_employment.Starter, validationResults, _employeeDescription, _employment.OccPenIndSpecified);
            }
        }

        private void ValidateNICLettersAndValues(IValidationResults validationResults)
        {
            if (_employmentNILettersAndValuesValidator != null)
            {
                _employmentNILettersAndValuesValidator.Validate(_employment.NIlettersAndValues, validationResults, _employeeDescription, _gender);
            }
        }

        private void ValidateLeavingDate(IValidationResults validationResults)
        {
            if (_employment.LeavingDateSpecified)
            {
                // A leave date more than 30 days after today fails. Otherwise it is compared with
                // the cutoff below, and the else-if keeps this to one error.
                if (_employment.LeavingDate > DateCalculator.Today.AddDays(30))
                {
                    validationResults.AddError("The employee leave date must be no later than 30 days from the current date.", _employeeDescription);
                }
                else if (_employment.LeavingDate.Date <= (DateCalculator.YearEndDateForDate(DateCalculator.Today).AddYears(-7)).Date)
                {
                    validationResults.AddError("The employee leave date must be no earlier than the 6th April from 6 years prior to the current tax year.", _employeeDescription);
                }
            }
        }

        private void ValidateEmployerNIContributions(IValidationResults validationResults)
        {
            if (_employment.NIlettersAndValues != null)
            {
                foreach (var nILetter in _employment.NIlettersAndValues)
                {
                    // Only letter X blocks are checked here. In-period and year-to-date totals are
                    // tested separately, so one block can add two errors, and each X block is
                    // reported on its own.
                    if (nILetter.NIletter == FPS.FullPaymentSubmissionEmployeeEmploymentNIlettersAndValuesNIletter.X)
                    {
                        decimal totalEmployerContributionsDue = new decimal();
                        totalEmployerContributionsDue = nILetter.TotalEmpNICInPd;
                        decimal totalEmployerContributionsYearToDateDue = nILetter.TotalEmpNICYTD;

                        if (totalEmployerContributionsDue > 0.0M)
                            validationResults.AddError("Total employer's contributions payable must be zero if the NI Category is 'X'.", _employeeDescription);

                        if (totalEmployerContributionsYearToDateDue > 0.0M)
                            validationResults.AddError("Total employer's year to date contributions must be zero if the NI Category is 'X'.", _employeeDescription);
                    }
                }
            }
        }

        private void ValidateDirectorNIC(IValidationResults validationResults)
        {
            // An appointment week with no NIC method gives the error; a method without an
            // appointment week passes.
            if (!_employment.DirectorsNICSpecified && _employment.TaxWkOfApptOfDirector != null)
            {
                validationResults.AddError("The director's NIC method must be specified if a tax week / month of appointment is provided.", _employeeDescription);
            }
        }

        private void ValidateEmployeeNIContributions(IValidationResults validationResults)
        {
            if (_employment.NIlettersAndValues != null)
            {
                foreach (var nILetter in _employment.NIlettersAndValues)
                {
                    // Letters X, C and W require zero employee contributions. Amounts of zero or
                    // less pass, and each block can add both errors.
                    if (nILetter.NIletter == FPS.FullPaymentSubmissionEmployeeEmploymentNIlettersAndValuesNIletter.X || nILetter.NIletter == FPS.FullPaymentSubmissionEmployeeEmploymentNIlettersAndValuesNIletter.C || nILetter.NIletter == FPS.FullPaymentSubmissionEmployeeEmploymentNIlettersAndValuesNIletter.W)
                    {
                        if (nILetter.EmpeeContribnsInPd > 0.00M)
                        {
                            AddEmployeeContributionsGreaterThanZeroError(validationResults);
                        }

                        if (nILetter.EmpeeContribnsYTD > 0.00M)
                        {
                            AddEmployeeYTDContributionsGreaterThanZeroError(validationResults);
                        }
                    }
                }
            }
        }

        private void AddEmployeeYTDContributionsGreaterThanZeroError(IValidationResults validationResults)
        {
            validationResults.AddError("The employee's year to date NI contributions must be zero if the NI Category is 'X', 'W' or 'C'.", _employeeDescription);
        }

        private void AddEmployeeContributionsGreaterThanZeroError(IValidationResults validationResults)
        {
            // Only the in-period error carries the extra code argument; the year-to-date error
            // above has none.
            validationResults.AddError("The employee's NI contributions payable must be zero if the NI Category is 'X', 'W' or 'C'.", _employeeDescription, "sgc1030");
        }

        private static DateTime SixthAprilLastTaxYear()
        {
            return DateCalculator.YearEndDateForDate(DateCalculator.Now).AddYears(-2).AddDays(1);
        }
    }
}
