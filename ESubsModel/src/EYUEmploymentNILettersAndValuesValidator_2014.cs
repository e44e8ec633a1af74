/*
 * Checks the NI category blocks of one employment and adds errors for the employee described by
 * the caller. Validate resets two letter lists and then sends each non-null block through four
 * checks in turn: category against gender, repeated category, refund against contributions, and
 * category-specific zero amounts. The two lists carry state from one block to the next, so
 * repeated categories are caught across all blocks passed in one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EYUEmploymentNILettersAndValuesValidator_2014 : IEYUEmploymentNILettersAndValuesValidator
    {
        /// <summary>
        /// These two fields are copied from each Validate call so the private checks can read them.
        /// They stay set after the call ends.
        /// </summary>
        private string _employeeDescription;
        private EYU.EarlierYearUpdateEmployeeEmployeeDetailsGender _gender;
        /// <summary>
        /// Categories seen so far, together with the categories already reported as repeated;
        /// together they let each repeated category be reported only once.
        /// </summary>
        private readonly List<EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter> _distinctLetters;
        private readonly List<EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter> _duplicatedLetters;

        public EYUEmploymentNILettersAndValuesValidator_2014()
    {
        _distinctLetters = new List<EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter>();
        _duplicatedLetters = new List<EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter>();
    }

        public void Validate(EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues[] niBlocks, IValidationResults validationResults, string employeeDescription, EYU.EarlierYearUpdateEmployeeEmployeeDetailsGender gender)
    {
        _employeeDescription = employeeDescription;
        _gender = gender;
        // Clearing here limits duplicate detection to the blocks of this one call, so categories
        // from an earlier employment do not count.
        _distinctLetters.Clear();
        _duplicatedLetters.Clear();

        if (niBlocks != null)
        {
            foreach (var niBlock in niBlocks)
            {
                // Null entries are skipped and are not recorded as any category.
                if (niBlock == null) continue;

                // Each block goes through all four checks, so a single block can add several
                // errors.
                ValidateNILetterAgainstGender(niBlock, validationResults);
                ValidateNILetterDuplicates(niBlock, validationResults);
                ValidateNICRefund(niBlock, validationResults);
                ValidateZeroValues(niBlock, validationResults);
            }
        }
    }

        private void ValidateNILetterAgainstGender(EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues niBlock, IValidationResults validationResults)
    {
        // Rebuilt on every call. The rule applies only when the gender is Male, so any other
        // gender value passes every category.
        var maleProhibitedLetters = new[]
        {
            EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.B,
            EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.E,
            EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.O,
            EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.T
        };

        if (_gender == EYU.EarlierYearUpdateEmployeeEmployeeDetailsGender.Male &&
            Array.Exists(maleProhibitedLetters, tab => tab == niBlock.NIletter))
        {
            validationResults.AddError("The NI category for male employees can not be B, E, O or T.", _employeeDescription);
        }
    }

        private void ValidateNILetterDuplicates(EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues niBlock, IValidationResults validationResults)
    {
        // Example: categories A, A, A. The first A is recorded as seen, the second adds one error
        // and marks A as reported, and the third falls to the else branch with no new error.
        if (_distinctLetters.Contains(niBlock.NIletter) && !_duplicatedLetters.Contains(niBlock.NIletter))
        {
            validationResults.AddError(
                $"The NI category '{Enum.GetName(typeof(EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter), niBlock.NIletter)}' occurs more than once for this employee for a given employment.",
                _employeeDescription);
            _duplicatedLetters.Add(niBlock.NIletter);
        }
        else
        {
            _distinctLetters.Add(niBlock.NIletter);
        }
    }

        private void ValidateZeroValues(EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues niBlock, IValidationResults validationResults)
    {
        // Only categories C, X and W have zero rules; every other category adds nothing here.
        switch (niBlock.NIletter)
        {
            case EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.C:
                if (niBlock.EmpeeContribns != 0)
                {
                    var message = string.Format("{0} must be zero if the employee's NI category is {1}", "The amount of employee NI contributions YTD", "C");
                    validationResults.AddError(message, _employeeDescription);
                }
                break;

            case EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.X:
                // For X, the fields are tested in this order and only the first non-zero one is
                // reported. Example: AtLEL 0, LELtoPT 5, TotalEmpNIC 3 gives only the LEL-to-PT
                // error.
                if (niBlock.AtLEL != 0)
                {
                    var message = string.Format("{0} must be zero if the employee's NI category is {1}", "Earnings at the LEL", "X");
                    validationResults.AddError(message, _employeeDescription);
                }
                else if (niBlock.LELtoPT != 0)
                {
                    var message = string.Format("{0} must be zero if the employee's NI category is {1}", "Earnings above the LEL to the PT", "X");
                    validationResults.AddError(message, _employeeDescription);
                }
                else if (niBlock.PTtoUAP != 0)
                {
                    var message = string.Format("{0} must be zero if the employee's NI category is {1}", "Earnings above the PT to the UAP", "X");
                    validationResults.AddError(message, _employeeDescription);
                }
                else if (niBlock.UAPtoUEL != 0)
                {
                    var message = string.Format("{0} must be zero if the employee's NI category is {1}", "Earnings above the UAP to the LEL", "X");
                    validationResults.AddError(message, _employeeDescription);
                }
                else if (niBlock.TotalEmpNIC != 0)
                {
                    var message = string.Format("{0} must be zero if the employee's NI category is {1}", "The amount of employer NI contributions", "X");
                    validationResults.AddError(message, _employeeDescription);
                }
                else if (niBlock.EmpeeContribns != 0)
                {
                    var message = string.Format("{0} must be zero if the employee's NI category is {1}", "The amount of employee NI contributions YTD", "X");
                    validationResults.AddError(message, _employeeDescription);
                }
                break;

            case EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.W:
                if (niBlock.EmpeeContribns != 0)
                {
                    var message = string.Format("{0} must be zero if the employee's NI category is {1}", "The amount of employee NI contributions YTD", "W");
                    validationResults.AddError(message, _employeeDescription);
                }
                break;
        }
    }

        private void ValidateNICRefund(EYU.EarlierYearUpdateEmployeeEmploymentNIlettersAndValues niBlock, IValidationResults validationResults)
    {
        // A refund must be present exactly when the employee contributions are negative. Example:
        // -10 with no refund gives the first error; 0 with a refund gives the second.
        if (!niBlock.NICRefundSpecified && niBlock.EmpeeContribns < 0)
        {
            validationResults.AddError("An NIC refund should be present if the employee's YTD contributions is negative.", _employeeDescription);
        }
        else if (niBlock.NICRefundSpecified && niBlock.EmpeeContribns >= 0)
        {
            validationResults.AddError("An NIC refund should not be present if the employee's YTD contributions is not negative.", _employeeDescription);
        }
    }
}
}
