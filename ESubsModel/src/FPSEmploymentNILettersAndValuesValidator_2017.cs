/*
 * Checks the NI letter blocks of one employment. Each non-null block is tested against the
 * employee's gender and against the letters already seen, and errors go to the shared results
 * under the employee description. The seen and reported letter lists are instance state cleared at
 * the start of every Validate call. Duplicates are therefore found only within the blocks of a
 * single call, and two overlapping calls on one instance would share the lists.
 */
using ESubs.Model.Interfaces;
using System;
using System.Collections.Generic;

namespace ESubs.Model
{
    public class FPSEmploymentNILettersAndValuesValidator_2017 : IFPSEmploymentNILettersAndValuesValidator
    {
        /// <summary>
        /// Letters seen so far in the current call. A letter may be added more than once, which
        /// matters only for Contains.
        /// </summary>
        private readonly List<FPS.FullPaymentSubmissionEmployeeEmploymentNIlettersAndValuesNIletter> _distinctLetters;
        /// <summary>
        /// Letters already reported as duplicates, so each repeated letter is reported once per
        /// call however often it recurs.
        /// </summary>
        private readonly List<FPS.FullPaymentSubmissionEmployeeEmploymentNIlettersAndValuesNIletter> _duplicatedLetters;
        private FPS.FullPaymentSubmissionEmployeeEmployeeDetailsGender _gender;
        private string _employeeDescription;

        public FPSEmploymentNILettersAndValuesValidator_2017()
        {
            _distinctLetters = new List<FPS.FullPaymentSubmissionEmployeeEmploymentNIlettersAndValuesNIletter>();
            _duplicatedLetters = new List<FPS.FullPaymentSubmissionEmployeeEmploymentNIlettersAndValuesNIletter>();
        }

        public void Validate(FPS.FullPaymentSubmissionEmployeeEmploymentNIlettersAndValues[] niBlocks, IValidationResults validationResults, string employeeDescription, FPS.FullPaymentSubmissionEmployeeEmployeeDetailsGender gender)
        {
            // Description and gender are kept in fields so the private checks can read them. A
            // null niBlocks array still resets them and clears the lists.
            _employeeDescription = employeeDescription;
            _gender = gender;
            _distinctLetters.Clear();
            _duplicatedLetters.Clear();

            if (niBlocks != null)
            {
                foreach (FPS.FullPaymentSubmissionEmployeeEmploymentNIlettersAndValues niBlockItem in niBlocks)
                {
                    if (niBlockItem != null)
                    {
                        // Both checks run for each block, so a male employee with two B blocks
                        // gets the gender error twice plus one duplicate error.
                        ValidateNILetterAgainstGender(niBlockItem, validationResults);
                        ValidateNILetterDuplicates(niBlockItem, validationResults);
                    }
                }
            }
        }

        private void ValidateNILetterAgainstGender(FPS.FullPaymentSubmissionEmployeeEmploymentNIlettersAndValues niBlock, IValidationResults validationResults)
        {
            FPS.FullPaymentSubmissionEmployeeEmploymentNIlettersAndValuesNIletter[] femaleOnlyNILetters = { FPS.FullPaymentSubmissionEmployeeEmploymentNIlettersAndValuesNIletter.B, FPS.FullPaymentSubmissionEmployeeEmploymentNIlettersAndValuesNIletter.T };
            // Only the Male gender value is restricted; any other gender value accepts B and T.
            if ((_gender == FPS.FullPaymentSubmissionEmployeeEmployeeDetailsGender.Male) &&
                (Array.Exists(femaleOnlyNILetters, letter => letter == niBlock.NIletter)))
            {
                validationResults.AddError("The NI category for male employees can not be B or T.", _employeeDescription);
            }
        }

        private void ValidateNILetterDuplicates(FPS.FullPaymentSubmissionEmployeeEmploymentNIlettersAndValues niBlock, IValidationResults validationResults)
        {
            // Trace for letters A, A, A: the first goes to the seen list. The second is seen but
            // not yet reported, so it is reported and recorded. The third is already reported, so
            // it falls to the else branch and is only added to the seen list again.
            if (_distinctLetters.Contains(niBlock.NIletter) && !_duplicatedLetters.Contains(niBlock.NIletter))
            {
                validationResults.AddError("The NI category '" + Enum.GetName(typeof(FPS.FullPaymentSubmissionEmployeeEmploymentNIlettersAndValuesNIletter), niBlock.NIletter) + "' occurs more than once for this employee for a given employment.",
                                           _employeeDescription);

                _duplicatedLetters.Add(niBlock.NIletter);
            }
            else
            {
                _distinctLetters.Add(niBlock.NIletter);
            }
        }
    }
}
