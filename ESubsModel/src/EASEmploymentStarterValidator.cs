/*
 * Checks the optional starter section of one employment. When the start date is more than 30 days
 * after today, it adds an error tagged with the employee description.
 */
using EAS;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EASEmploymentStarterValidator
    {
        private readonly string _employeeDescription;

        public EASEmploymentStarterValidator(string employeeDescription)
        {
            _employeeDescription = employeeDescription;
        }

        public void Validate(EmployerAlignmentSubmissionEmployeeEmploymentStarter starter, IValidationResults validationResults)
        {
            // The starter section is optional in the schema
            if(starter != null)
            {
                // Example: with today as 1 March, a start date of 31 March passes and 1 April
                // fails.
                if(starter.StartDate > DateCalculator.Today.AddDays(30))
                {
                    validationResults.AddError("The employee start date must be no later than 30 days from the current date.", _employeeDescription);
                }
            }
        }
    }
}
