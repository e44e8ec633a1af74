/*
 * Rejects partner details on an earlier year update employee unless at least one employment has a
 * payment with ShPP specified. One error is added, labelled with the employee description.
 */
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmployeePartnerDetailsValidator_2017 : IEYUEmployeePartnerDetailsValidator
    {
        public void Validate(EYU.EarlierYearUpdateEmployee employee, string employeeDescription, IValidationResults validationResults)
        {
            // Nothing is checked when partner details are absent or when there are no employments.
            if (employee.EmployeeDetails != null && employee.EmployeeDetails.PartnerDetails != null &&
                employee.Employment != null && employee.Employment.Length > 0)
            {
                bool shPPIncluded = false;

                foreach (EYU.EarlierYearUpdateEmployeeEmployment employment in employee.Employment)
                {
                    // The flag only ever moves from false to true, so a single ShPP payment in any
                    // employment is enough. The loop still visits every employment.
                    if (!shPPIncluded && employment.Payment != null && employment.Payment.ShPPSpecified)
                    {
                        shPPIncluded = true;
                    }
                }

                if (!shPPIncluded)
                {
                    validationResults.AddError("There is an entry in the employee's partner details. This is only relevant if ShPP is included in the submission. " +
                             "Please correct it before you continue.", employeeDescription);
                }
            }
        }
    }
}
