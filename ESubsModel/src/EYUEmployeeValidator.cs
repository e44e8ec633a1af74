/*
 * Checks one employee record and adds each problem it finds to the caller's results, tagged with a
 * description of the employee built from their name. Validate keeps the employee in a field and
 * then runs five steps in order: name, date of birth, address, partner details and employments.
 * The partner details and each employment are handed to injected validators. The address rules
 * change for new starters, so the address step also looks at the employments. A step adds nothing
 * when the part it needs is null.
 */
using System;
using System.Linq;
using EYU;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmployeeValidator : IEYUEmployeeValidator
    {
        /// <summary>
        /// Set by Validate so the private steps can read the current employee without taking
        /// parameters. Each call replaces it, so one call must finish before the next one starts on
        /// the same instance.
        /// </summary>
        private EarlierYearUpdateEmployee _employee;
        private readonly IEYUEmploymentValidator _employmentValidator;
        private readonly IEYUEmployeePartnerDetailsValidator _employeePartnerDetailsValidator;

        /// <summary>
        /// Either validator may be null. The step that uses it then does nothing and adds no error.
        /// </summary>
        internal EYUEmployeeValidator(IEYUEmploymentValidator employmentValidator, IEYUEmployeePartnerDetailsValidator employeePartnerDetailsValidator)
        {
            _employmentValidator = employmentValidator;
            _employeePartnerDetailsValidator = employeePartnerDetailsValidator;
        }

        public void Validate(EarlierYearUpdateEmployee employee, IValidationResults validationResults)
        {
            // A null employee adds no errors, and _employee keeps whatever the previous call
            // stored.
            if (employee == null) return;

            _employee = employee;
            // The steps run in this order, so their errors reach the results in this order too.
            ValidateName(validationResults);
            ValidateDateOfBirth(validationResults);
            ValidateAddress(validationResults);
            ValidatePartnerDetails(validationResults);
            ValidateEmployments(validationResults);
        }

        private void ValidateEmployments(IValidationResults validationResults)
        {
            if (_employmentValidator == null || _employee.EmployeeDetails == null || _employee.Employment == null) return;

            // The description is worked out once here and shared by every employment, because each
            // employment is checked against the same name.
            var employeeDescription = GetEmployeeDescription(_employee.EmployeeDetails);
            // Employment and EmployeeDetails are checked for null above, as in the
            // other steps.
            foreach (var employeeEmployment in _employee.Employment)
            {
                _employmentValidator.Validate(employeeEmployment, employeeDescription, _employee.EmployeeDetails.Gender, validationResults);
            }
        }

        private void ValidateAddress(IValidationResults validationResults)
        {
            // Both the details and the address must be present; if either is missing, no address
            // error is added.
            if (_employee.EmployeeDetails != null &&_employee.EmployeeDetails.Address != null)
            {
                // When any employment has a Starter block, fewer than two lines is an error on its
                // own. Otherwise the else branch adds the same error only when the NINO is missing
                // or the address is foreign. The else-if chain means at most one two-lines error
                // per call.
                if (IsNewStarter(_employee.Employment) && HasLessThanTwoAddressLines(_employee.EmployeeDetails.Address))
                {
                    validationResults.AddError("You must provide at least two address lines.",
                        GetEmployeeDescription(_employee.EmployeeDetails));
                }
                else
                {
                    // Example: a non-starter with an empty NINO and a single line gets the error
                    // here, so the foreign-country test below is not reached.
                    if (string.IsNullOrEmpty(_employee.EmployeeDetails.NINO) && HasLessThanTwoAddressLines(_employee.EmployeeDetails.Address))
                    {
                        validationResults.AddError("You must provide at least two address lines.", GetEmployeeDescription(_employee.EmployeeDetails));
                    }
                    else if (_employee.EmployeeDetails.Address.ItemElementName == ItemChoiceType.ForeignCountry
                             && HasLessThanTwoAddressLines(_employee.EmployeeDetails.Address))
                    {
                        validationResults.AddError("You must provide at least two address lines.", GetEmployeeDescription(_employee.EmployeeDetails));
                    }
                }

                // This postcode check runs whatever the line checks found. It fails when the
                // address choice is a UK postcode but no value was given for it.
                if (_employee.EmployeeDetails.Address.Item == null && _employee.EmployeeDetails.Address.ItemElementName == ItemChoiceType.UKPostcode)
                {
                    validationResults.AddError("You must provide a valid UK postcode.", GetEmployeeDescription(_employee.EmployeeDetails));
                }
            }
        }

        private void ValidateDateOfBirth(IValidationResults validationResults)
        {
            if (_employee.EmployeeDetails != null)
            {
                var employeeDescription = GetEmployeeDescription(_employee.EmployeeDetails);
                // The cutoff is taken from Now, so it keeps the time of day, unlike the
                // future-date test below, which uses Now.Date.
                var minumumBirthDate = DateCalculator.Now.AddYears(-130);

                // DateTime.MinValue is the default of an unset DateTime, so it is treated as
                // missing. Because the checks form an else-if chain, at most one birth-date error
                // is added.
                if (_employee.EmployeeDetails.BirthDate == DateTime.MinValue)
                {
                    validationResults.AddError("The Date of Birth is missing. Please correct it before you continue.", employeeDescription);
                }
                else if (_employee.EmployeeDetails.BirthDate > DateCalculator.Now.Date)
                {
                    validationResults.AddError("The Date of Birth is after the current date. Please correct it before you continue.", employeeDescription, "sgc1033");
                }
                else if (_employee.EmployeeDetails.BirthDate < minumumBirthDate)
                {
                    validationResults.AddError("The Date of Birth is more than 130 year ago. Please correct it before you continue.", employeeDescription);
                }
            }
        }

        private void ValidateName(IValidationResults validationResults)
        {
            if (_employee.EmployeeDetails != null)
            {
                var employeeDescription = GetEmployeeDescription(_employee.EmployeeDetails);

                // Name is checked for null here, as GetEmployeeDescription allows
                // it to be null.
                if (_employee.EmployeeDetails.Name != null && string.IsNullOrEmpty(_employee.EmployeeDetails.Name.Initials))
                {
                    // Example: Initials "" with Fore {"", null} fails because every forename is
                    // empty. Initials "J" skips the whole check.
                    if (_employee.EmployeeDetails.Name.Fore == null || _employee.EmployeeDetails.Name.Fore.Length == 0 || _employee.EmployeeDetails.Name.Fore.All(n => string.IsNullOrEmpty(n)))
                    {
                        validationResults.AddError("The forename of the employee is required if their initials are not provided. Please correct it before you continue.", employeeDescription);
                    }
                }
            }
        }

        private void ValidatePartnerDetails(IValidationResults validationResults)
        {
            if (_employeePartnerDetailsValidator != null)
            {
                // EmployeeDetails is not checked for null here; GetEmployeeDescription returns the
                // unknown-employee description in that case. The partner validator receives the
                // whole employee record.
                var employeeDescription = GetEmployeeDescription(_employee.EmployeeDetails);
                _employeePartnerDetailsValidator.Validate(_employee, employeeDescription, validationResults);
            }
        }

        private static bool HasLessThanTwoAddressLines(EarlierYearUpdateEmployeeEmployeeDetailsAddress address)
        {
            // A null Line array counts as zero lines. The contents of the entries are not checked,
            // so two empty strings pass.
            return address.Line == null || address.Line.Length < 2;
        }

        private static string GetEmployeeDescription(EarlierYearUpdateEmployeeEmployeeDetails employee)
        {
            // A missing name gives the generic unknown-employee description instead of a partial
            // one built from null parts.
            if (employee == null || employee.Name == null) return ValidationDescriptionBuilder.BuildUnknownEmployeeDescription();

            return ValidationDescriptionBuilder.BuildEmployeeDescription(employee.Name.Ttl, employee.Name.Fore, employee.Name.Sur);
        }

        private static bool IsNewStarter(EarlierYearUpdateEmployeeEmployment[] employments)
        {
            if (employments != null)
            {
                // Returns true at the first employment that has a Starter block. Null employments
                // are skipped, and a null array gives false.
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
