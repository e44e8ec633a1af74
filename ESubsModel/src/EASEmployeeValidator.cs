/*
 * Checks a built EAS employee element and records each problem in the supplied IValidationResults
 * rather than throwing. Validate stores the employee in a field that the private checks read, then
 * runs the date-of-birth, address and employment checks in that order. A null employee produces no
 * results. Employments go one by one to a single EASEmploymentValidator that carries the
 * employee's description for its messages.
 */
using System;
using System.Collections.Generic;
using EAS;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EASEmployeeValidator : IEASEmployeeValidator
    {
        /// <summary>
        /// Set by Validate and read by every check, so one instance must not validate two employees
        /// at the same time.
        /// </summary>
        private EmployerAlignmentSubmissionEmployee _employee;

        public void Validate(EmployerAlignmentSubmissionEmployee employee, IValidationResults validationResults)
        {
            if(employee != null)
            {
                _employee = employee;

                ValidateDateOfBirth(validationResults);
                ValidateAddress(validationResults);
                ValidateEmployments(validationResults);
            }
        }

        private void ValidateEmployments(IValidationResults validationResults)
        {
            if(_employee.Employment == null)
            {
                return;
            }

            var employmentValidator = new EASEmploymentValidator(GetEmployeeDescription(_employee.EmployeeDetails));
            foreach(var employment in _employee.Employment)
            {
                employmentValidator.Validate(employment, validationResults);
            }
        }

        private void ValidateAddress(IValidationResults validationResults)
        {
            if(_employee.EmployeeDetails == null)
            {
                return;
            }

            var details = _employee.EmployeeDetails;
            var address = details.Address;

            if(address != null)
            {
                // The else-if allows at most one line-count error. A new starter, or an employee
                // without a NINO, who has one line gets only the two-line message; any other
                // employee with no lines gets the one-line message.
                if (RequiresAtLeastTwoAddressLines() && HasLessThanTwoAddressLines(address))
                {
                    validationResults.AddError("You must provide at least two address lines.", GetEmployeeDescription(details));
                }
                else if(HasLessThanOneAddressLine(address))
                {
                    validationResults.AddError("You must provide at least one address line.", GetEmployeeDescription(details));
                }

                // Only a postcode choice with a null item is flagged; a country choice is not
                // checked here.
                if(address.Item == null && address.ItemElementName == ItemChoiceType.PostCode)
                {
                    validationResults.AddError("You must provide a valid UK postcode.", GetEmployeeDescription(details));
                }
            }
        }

        private bool RequiresAtLeastTwoAddressLines()
        {
            // Mirrors the builder's rule for sending an address. Here, though, a new starter is
            // any employment that has a Starter section, and the NINO is read from the already
            // built details.
            if (IsNewStarter(_employee.Employment))
            {
                return true;
            }
            if (string.IsNullOrEmpty(_employee.EmployeeDetails.NINO))
            {
                return true;
            }
            return false;
        }

        private static bool HasLessThanOneAddressLine(EmployerAlignmentSubmissionEmployeeEmployeeDetailsAddress address)
        {
            return address.Line == null || address.Line.Length < 1;
        }

        private static bool HasLessThanTwoAddressLines(EmployerAlignmentSubmissionEmployeeEmployeeDetailsAddress address)
        {
            return address.Line == null || address.Line.Length < 2;
        }

        private void ValidateDateOfBirth(IValidationResults validationResults)
        {
            // Runs only when the date is marked as specified. Each failure returns, so at most one
            // date-of-birth error is added: missing (DateTime.MinValue), after today's date, or
            // earlier than now minus 130 years.
            if(_employee.EmployeeDetails != null && _employee.EmployeeDetails.BirthDateSpecified)
            {
                var description = GetEmployeeDescription(_employee.EmployeeDetails);
                var oldestDateOfBirth = DateCalculator.Now.AddYears(-130);

                if (_employee.EmployeeDetails.BirthDate == DateTime.MinValue)
                {
                    validationResults.AddError("The Date of Birth is missing. Please correct it before you continue.", description);
                    return;
                }
                
                // The future check compares against today's date with no time part, so a birth
                // date of today passes.
                if(_employee.EmployeeDetails.BirthDate > DateCalculator.Now.Date)
                {
                    validationResults.AddError("The Date of Birth is after the current date. Please correct it before you continue.", description, "sgc1033");
                    return;
                }
                
                if(_employee.EmployeeDetails.BirthDate < oldestDateOfBirth)
                {
                    validationResults.AddError("The Date of Birth is more than 130 year ago. Please correct it before you continue.", description);
                }
            }
        }

        /// <summary>
        /// Falls back to the unknown-employee description when the details or the name are null, so
        /// every message still has a description.
        /// </summary>
        private static string GetEmployeeDescription(EmployerAlignmentSubmissionEmployeeEmployeeDetails employee)
        {
            return employee != null && employee.Name != null
                       ? ValidationDescriptionBuilder.BuildEmployeeDescription(employee.Name.Ttl, employee.Name.Fore, employee.Name.Sur)
                       : ValidationDescriptionBuilder.BuildUnknownEmployeeDescription();
        }

        private static bool IsNewStarter(IEnumerable<EmployerAlignmentSubmissionEmployeeEmployment> employments)
        {
            if (employments != null)
            {
                foreach (var employment in employments)
                {
                    if (employment != null && employment.Starter != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
