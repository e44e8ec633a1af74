/*
 * Checks one full payment submission employee. Validate stores the employee in a field, then runs
 * the date-of-birth, address and employment checks in that order. Each check adds errors to the
 * shared results under a description built from the employee's name. Employment checks go to the
 * injected employment validator once per employment, together with that description and the
 * employee's gender. Errors accumulate across checks; only the address check returns early, and a
 * null employee produces no errors at all.
 */
using ESubs.Model.Interfaces;
using System;

namespace ESubs.Model
{
    public class FPSEmployeeValidator : IFPSEmployeeValidator
    {
        private readonly IFPSEmploymentValidator _employmentValidator;
        /// <summary>
        /// Set by Validate before any private check runs. Every private check reads the employee
        /// from here, so none of them may run before Validate has stored it.
        /// </summary>
        private FPS.FullPaymentSubmissionEmployee _employee;

        public FPSEmployeeValidator(IFPSEmploymentValidator employmentValidator)
        {
            _employmentValidator = employmentValidator;
        }

        public void Validate(FPS.FullPaymentSubmissionEmployee employee, IValidationResults validationResults)
        {
            // A null employee is accepted silently: the results are untouched and the previous
            // employee stays in the field.
            if (employee != null)
            {
                _employee = employee;
                ValidateDateOfBirth(validationResults);
                ValidateAddress(validationResults);
                ValidateEmployments(validationResults);
            }
        }

        private void ValidateEmployments(IValidationResults validationResults)
        {
            // Employment and EmployeeDetails are checked for null, as in the other methods.
            if (_employmentValidator != null && _employee.EmployeeDetails != null && _employee.Employment != null)
            {
                // The description is built once and reused for every employment. Null entries in
                // the employment array are passed on for the employment validator to handle.
                var employeeDescription = GetEmployeeDescription(_employee.EmployeeDetails);

                foreach (var employment in _employee.Employment)
                {
                    _employmentValidator.Validate(employment,
                        validationResults,
                        employeeDescription,
                        _employee.EmployeeDetails.Gender);
                }
            }

        }

        private void ValidateAddress(IValidationResults validationResults)
        {
            if (_employee.EmployeeDetails != null)
            {
                var employee = _employee.EmployeeDetails;
                var address = employee.Address;
                if (address != null)
                {
                    // With no lines, the address is accepted only when Item is set and the choice
                    // is P. The early return means a failing address never also gets the two-line
                    // or postcode errors below.
                    if (HasNoAddressLines(address))
                    {
                        if (address.Item == null || address.ItemElementName != FPS.ItemChoiceType1.P)
                        {
                            validationResults.AddError("You must provide either an address line or postcode.", GetEmployeeDescription(employee));
                            return;
                        }
                    }

                    // The two-line rule applies when any employment has starter data, or when the
                    // NINO is null or empty. The else-if keeps it to one error even when both
                    // hold. Example: one address line, a starter block and no NINO give a single
                    // error.
                    if (IsNewStarter(_employee.Employment) && HasLessThanTwoAddressLines(address))
                    {
                        validationResults.AddError("You must provide at least two address lines.", GetEmployeeDescription(employee));
                    }
                    else if (string.IsNullOrEmpty(_employee.EmployeeDetails.NINO) && HasLessThanTwoAddressLines(address))
                    {
                        validationResults.AddError("You must provide at least two address lines.", GetEmployeeDescription(employee));
                    }

                    // Here Item is null but the choice says postcode. With no lines this case was
                    // already reported and returned above, so this fires only for addresses that
                    // have lines.
                    if (address.Item == null && address.ItemElementName == FPS.ItemChoiceType1.P)
                    {
                        validationResults.AddError("You must provide a valid UK postcode.", GetEmployeeDescription(employee));
                    }
                }
            }
        }

        private static bool HasLessThanTwoAddressLines(FPS.FullPaymentSubmissionEmployeeEmployeeDetailsAddress address)
        {
            // A null Line array counts as zero lines, so it fails this rule as well as the
            // no-lines rule.
            return address.Line == null || address.Line.Length < 2;
        }

        private static bool HasNoAddressLines(FPS.FullPaymentSubmissionEmployeeEmployeeDetailsAddress address)
        {
            return address.Line == null || address.Line.Length == 0;
        }

        private void ValidateDateOfBirth(IValidationResults validationResults)
        {
            if (_employee.EmployeeDetails != null)
            {
                if (_employee.EmployeeDetails.BirthDateSpecified)
                {
                    var employeeDescription = GetEmployeeDescription(_employee.EmployeeDetails);
                    // The lower bound keeps the current time of day, while the future-date test
                    // below uses only today's date.
                    var hundredAndThirtyYearsAgo = DateCalculator.Now.AddYears(-130);
                    // MinValue counts as an unset date even though BirthDateSpecified is true. The
                    // else-if chain reports at most one date-of-birth error.
                    if (_employee.EmployeeDetails.BirthDate == DateTime.MinValue)
                    {
                        validationResults.AddError("The Date of Birth is missing. Please correct it before you continue.", employeeDescription);
                    }
                    else if (_employee.EmployeeDetails.BirthDate > DateCalculator.Now.Date)
                    {
                        validationResults.AddError("The Date of Birth is after the current date. Please correct it before you continue.", employeeDescription, "sgc1033");
                    }
                    else if (_employee.EmployeeDetails.BirthDate < hundredAndThirtyYearsAgo)
                    {
                        validationResults.AddError("The Date of Birth is more than 130 year ago. Please correct it before you continue.", employeeDescription);
                    }
                }
            }
        }

        private static string GetEmployeeDescription(FPS.FullPaymentSubmissionEmployeeEmployeeDetails employee)
        {
            // Without a Name block, the error is labelled with the builder's unknown-employee
            // description instead of title, forename and surname.
            if (employee.Name != null)
            {
                return ValidationDescriptionBuilder.BuildEmployeeDescription(employee.Name.Ttl, employee.Name.Fore, employee.Name.Sur);
            }
            return ValidationDescriptionBuilder.BuildUnknownEmployeeDescription();
        }

        private static bool IsNewStarter(FPS.FullPaymentSubmissionEmployeeEmployment[] employments)
        {
            // Returns true at the first non-null employment that carries a Starter block. A null
            // array, only null entries, or no starter data give false.
            if (employments != null)
            {
                foreach (var employment in employments)
                {
                    if (employment != null)
                    {
                        if (employment.Starter != null)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
