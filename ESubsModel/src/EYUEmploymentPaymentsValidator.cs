/*
 * Checks one employment payment against the employee's gender: Statutory Maternity Pay may be
 * present only when the gender is Female. The description and gender from the caller are kept in
 * fields for the private check.
 */
using EYU;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmploymentPaymentsValidator : IEYUEmploymentPaymentsValidator
    {
        private string _employeeDescription;
        private EarlierYearUpdateEmployeeEmployeeDetailsGender _gender;

        public void Validate(EarlierYearUpdateEmployeeEmploymentPayment payment, IValidationResults validationResults, string employeeDescription, EarlierYearUpdateEmployeeEmployeeDetailsGender gender)
        {
            // The fields are updated before the null check, so they change even when the payment
            // is null and nothing is checked.
            _employeeDescription = employeeDescription;
            _gender = gender;

            if (payment == null) return;

            ValidateSMP(payment, validationResults);
        }

        private void ValidateSMP(EarlierYearUpdateEmployeeEmploymentPayment payment, IValidationResults validationResults)
        {
            // Any gender value other than Female fails when SMP is specified, including values
            // that are neither male nor female.
            if (payment.SMPSpecified && _gender != EarlierYearUpdateEmployeeEmployeeDetailsGender.Female)
            {
                validationResults.AddError("There is an entry in Statutory Maternity Pay. This can only be present if an employee is female.", _employeeDescription);
            }
        }
    }
}
