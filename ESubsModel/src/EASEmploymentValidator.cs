/*
 * Validates one employment element: Validate stores it in a field, hands the starter section to a
 * new EASEmploymentStarterValidator, then checks the leaving date itself. Errors carry the
 * employee description given at construction, so one instance can be reused across all of an
 * employee's employments.
 */
using EAS;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EASEmploymentValidator
    {
        private readonly string _employeeDescription;
        private EmployerAlignmentSubmissionEmployeeEmployment _employment;

        public EASEmploymentValidator(string employeeDescription)
        {
            _employeeDescription = employeeDescription;
        }

        public void Validate(EmployerAlignmentSubmissionEmployeeEmployment employment, IValidationResults validationResults)
        {
            if (employment != null)
            {
                _employment = employment;
                ValidateStarter(validationResults);
                ValidateLeavingDate(validationResults);
            }
        }

        private void ValidateStarter(IValidationResults validationResults)
        {
            var starterValidator = new EASEmploymentStarterValidator(_employeeDescription);
            starterValidator.Validate(_employment.Starter, validationResults);
        }

        private void ValidateLeavingDate(IValidationResults validationResults)
        {
            // Both checks run only when a leaving date is specified. The lower bound is the
            // year-end date for today moved back seven years, and a date equal to that bound is
            // rejected because the comparison is <=.
            if(_employment.LeavingDateSpecified)
            {
                if (_employment.LeavingDate > DateCalculator.Today.AddDays(30))
                {
                    validationResults.AddError("The employee leave date must be no later than 30 days from the current date.", _employeeDescription);
                }
                if (_employment.LeavingDate <= DateCalculator.YearEndDateForDate(DateCalculator.Today).AddYears(-7))
                {
                    validationResults.AddError("The employee leave date must be no earlier than the 6th April from 6 years prior to the current tax year.", _employeeDescription);
                }
            }
        }
    }
}
