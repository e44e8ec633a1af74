/*
 * Checks each starter (P45Part3) in a movements message. The address is cleansed in place, then
 * the birth date is tested. Every problem is added to the shared validation results rather than
 * stopping the loop.
 */
using System;
using ESubs.Model.Interfaces;
using MOV;

namespace ESubs.Model
{
    public class P45StarterFormValidator : MOVFormValidator
    {
        public P45StarterFormValidator(int inYearSchema, IGovTalkHeaderValidator govTalkHeaderValidator)
            : base(inYearSchema, govTalkHeaderValidator)
        {
        }

        protected override string EmployeeRootNodeName
        {
            get { return "P45Part3"; }
        }

        protected override void ValidateAgainstBusinessRules(IRenvelopeInYearMovements movements, IValidationResults validationResults)
        {            
            foreach (var employee in movements.P45Part3)
            {
                CleanseAddress(employee.Address);
                
                // DateTime.MinValue stands for a date that was never filled in, so it is reported
                // as missing instead of being compared with today.
                if (employee.BirthDate == DateTime.MinValue)
                {
                    validationResults.AddError("The Date of Birth is missing. Please correct it before you continue.", GetEmployeeDescription(employee));
                }
                else
                {
                    // Both sides are cut to the date, so a birth date of today passes and only
                    // tomorrow or later fails.
                    if (employee.BirthDate.Date > DateCalculator.Now.Date)
                    {
                        validationResults.AddError("The Date of Birth is after the current date. Please correct it before you continue.", GetEmployeeDescription(employee));
                    }
                }
            }
        }
        
        private static string GetEmployeeDescription(P45Part3 employee)
        {
            // Without a name, the error is tied to an unknown-employee description.
            return employee.Name == null
                ? ValidationDescriptionBuilder.BuildUnknownEmployeeDescription()
                : ValidationDescriptionBuilder.BuildEmployeeDescription(employee.Name.Ttl, employee.Name.Fore, employee.Name.Sur);
        }
    }
}
