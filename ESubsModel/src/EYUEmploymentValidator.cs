/*
 * Checks one employment for the employee described by the caller. Validate stores the employment,
 * description and gender in fields and then runs four steps: starter, leaving date, payments and
 * NI categories. The starter, payment and NI blocks go to injected validators. The leaving date is
 * checked here against limits taken from DateCalculator.
 */
using EYU;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmploymentValidator : IEYUEmploymentValidator
    {
        private readonly IEYUEmploymentPaymentsValidator _paymentsValidator;
        private readonly IEYUEmploymentNILettersAndValuesValidator _niLettersAndValuesValidator;
        private readonly IEYUEmploymentStarterValidator _starterValidator;
        /// <summary>
        /// These fields are set on each non-null call and read by the private steps. A later call
        /// replaces them.
        /// </summary>
        private string _employeeDescription;
        private EarlierYearUpdateEmployeeEmployeeDetailsGender _gender;
        private EarlierYearUpdateEmployeeEmployment _employment;

        public EYUEmploymentValidator(IEYUEmploymentPaymentsValidator paymentsValidator, IEYUEmploymentNILettersAndValuesValidator niLettersAndValuesValidator, IEYUEmploymentStarterValidator starterValidator)
        {
            _paymentsValidator = paymentsValidator;
            _niLettersAndValuesValidator = niLettersAndValuesValidator;
            _starterValidator = starterValidator;
        }

        public void Validate(EarlierYearUpdateEmployeeEmployment employment, string employeeDescription, EarlierYearUpdateEmployeeEmployeeDetailsGender gender, IValidationResults validationResults)
        {
            // A null employment adds no errors and leaves the fields from the previous call
            // unchanged.
            if (employment == null) return;

            _employeeDescription = employeeDescription;
            _gender = gender;
            _employment = employment;

            ValidateStarter(validationResults);
            ValidateLeavingDate(validationResults);
            ValidatePayments(validationResults);
            ValidateNICLettersAndValues(validationResults);
        }

        private void ValidateStarter(IValidationResults validationResults)
        {
            // This is true whenever a pension block is present, whatever its amount.
            bool occPenSpecified = _employment.Starter != null &&
                                                 _employment.Starter.OccPension != null;
            // Unlike the other two dependencies, the starter validator is called without a null
            // check. A null Starter is passed on to it.
            _starterValidator.Validate(_employment.Starter, validationResults, _employeeDescription, occPenSpecified);

        }

        private void ValidateLeavingDate(IValidationResults validationResults)
        {
            if (!_employment.LeavingDateSpecified) return;

            // The early return means at most one leave-date error is added: a date too far in the
            // future is not also checked against the lower limit.
            if (_employment.LeavingDate > DateCalculator.Today.AddDays(30))
            {
                validationResults.AddError("The employee leave date must be no later than 30 days from the current date.", _employeeDescription);
                return;
            }

            // Only the date parts are compared. A leave date on or before the cutoff is rejected,
            // where the cutoff is YearEndDateForDate(today) moved back seven years.
            if (_employment.LeavingDate.Date <= DateCalculator.YearEndDateForDate(DateCalculator.Today).AddYears(-7).Date)
                validationResults.AddError("The employee leave date must be no earlier than the 6th April from 6 years prior to the current tax year.", _employeeDescription);
        }

        private void ValidatePayments(IValidationResults validationResults)
        {
            // When no payments validator was supplied, payments are not checked.
            if (_paymentsValidator != null)
            {
                _paymentsValidator.Validate(_employment.Payment, validationResults, _employeeDescription, _gender);
            }
        }

        private void ValidateNICLettersAndValues(IValidationResults validationResults)
        {
            // When no NI validator was supplied, the NI categories are not checked.
            if (_niLettersAndValuesValidator != null)
            {
                _niLettersAndValuesValidator.Validate(_employment.NIlettersAndValues, validationResults, _employeeDescription, _gender);
            }
        }
    }
}
