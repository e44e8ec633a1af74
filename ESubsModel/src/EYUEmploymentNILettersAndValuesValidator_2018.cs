/*
 * Checks the NI category blocks of one employment in an earlier year update, adding each problem
 * to the supplied results instead of throwing. Validate stores the employee description and gender
 * in fields and clears the letter-tracking lists. It then passes each non-null block through
 * gender, duplicate, refund and zero-value checks in that order. The lists span every block of one
 * call, so a letter repeated anywhere in the array is caught. The Clear calls let one instance
 * validate employment after employment, one call at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ESubs.Model.Interfaces;
using EYU;

namespace ESubs.Model
{
	public class EYUEmploymentNILettersAndValuesValidator_2018 : IEYUEmploymentNILettersAndValuesValidator
	{
		/// <summary>
		/// Location text attached to every error this class adds.
		/// </summary>
		private string _employeeDescription;
		private EarlierYearUpdateEmployeeEmployeeDetailsGender _gender;
		/// <summary>
		/// Letters met so far in the current call.
		/// </summary>
		private readonly List<EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter> _distinctLetters;
		/// <summary>
		/// Letters already reported, so a letter that appears three times still yields a single
		/// error.
		/// </summary>
		private readonly List<EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter> _duplicatedLetters;

		public EYUEmploymentNILettersAndValuesValidator_2018()
		{
			_distinctLetters = new List<EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter>();
			_duplicatedLetters = new List<EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter>();
		}

		public void Validate(EarlierYearUpdateEmployeeEmploymentNIlettersAndValues[] niBlocks, IValidationResults validationResults, 
						     string employeeDescription, EarlierYearUpdateEmployeeEmployeeDetailsGender gender)
		{
			_employeeDescription = employeeDescription;
			_gender = gender;

			_distinctLetters.Clear();
			_duplicatedLetters.Clear();

			// A null array or null entry produces no error.
			if (niBlocks != null)
			{
				foreach (var block in niBlocks)
				{
					if (block != null)
					{
						ValidateNILetterAgainstGender(block, validationResults);
						ValidateNILetterDuplicates(block, validationResults);
						ValidateNICRefund(block, validationResults);
						// The refund and zero-value checks run independently, so one block can
						// collect errors from both.
						ValidateZeroValues(block, validationResults);
					}
				}
			}
		}

		/// <summary>
		/// Applies only to gender M and rejects letters B and T. Any other gender skips the check.
		/// </summary>
		private void ValidateNILetterAgainstGender(EarlierYearUpdateEmployeeEmploymentNIlettersAndValues niBlock, IValidationResults validationResults)
		{
			if (_gender == EarlierYearUpdateEmployeeEmployeeDetailsGender.M)
			{
				EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter[] male = { EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.B, EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.T };

				if (Array.Exists(male, tab => tab == niBlock.NIletter))
				{
					validationResults.AddError("The NI category for male employees can not be B or T.", _employeeDescription);
				}
			}
		}

		/// <summary>
		/// Example with letters A, A, A: the first A is recorded, the second adds one error and
		/// marks A as duplicated, and the third lands in the else branch, adding A to the seen list
		/// once more without another error.
		/// </summary>
		private void ValidateNILetterDuplicates(EarlierYearUpdateEmployeeEmploymentNIlettersAndValues niBlock, IValidationResults validationResults)
		{
			if (_distinctLetters.Contains(niBlock.NIletter) && !_duplicatedLetters.Contains(niBlock.NIletter))
			{
				validationResults.AddError(string.Format("The NI category '{0}' occurs more than once for this employee for a given employment.", Enum.GetName(typeof(EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter), niBlock.NIletter)), _employeeDescription);
				_duplicatedLetters.Add(niBlock.NIletter);
			}
			else
			{
				_distinctLetters.Add(niBlock.NIletter);
			}
		}
		
		/// <summary>
		/// Letters C and W need zero employee contributions. For X, each earnings band and
		/// contribution field must be zero. Other letters are not checked.
		/// </summary>
		private void ValidateZeroValues(EarlierYearUpdateEmployeeEmploymentNIlettersAndValues niBlock, IValidationResults validationResults)
		{
			switch (niBlock.NIletter)
			{
				case EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.C:
					if (niBlock.EmpeeContribns != decimal.Zero)
					{
						validationResults.AddError(string.Format("{0} must be zero if the employee's NI category is {1}",
							"The amount of employee NI contributions YTD", EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.C), _employeeDescription);
					}
					break;
				case EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.X:
					// The X checks stop at the first non-zero field, in the order AtLEL, LELtoPT,
					// PTtoUEL, TotalEmpNIC, EmpeeContribns. For example, AtLEL 0, PTtoUEL 20 and
					// EmpeeContribns 3 report only PTtoUEL.
					if (niBlock.AtLEL != decimal.Zero)
					{
						validationResults.AddError(string.Format("{0} must be zero if the employee's NI category is {1}",
							"Earnings at the LEL", EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.X), _employeeDescription);
						return;
					}

					if (niBlock.LELtoPT != decimal.Zero)
					{
						validationResults.AddError(string.Format("{0} must be zero if the employee's NI category is {1}",
							"Earnings above the LEL to the PT", EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.X), _employeeDescription);
						return;
					}

					if (niBlock.PTtoUEL != decimal.Zero)
					{
						validationResults.AddError(string.Format("{0} must be zero if the employee's NI category is {1}",
							"Earnings above the PT to the UEL", EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.X), _employeeDescription);
						return;
					}

					if (niBlock.TotalEmpNIC != decimal.Zero)
					{
						validationResults.AddError(string.Format("{0} must be zero if the employee's NI category is {1}",
							"The amount of employer NI contributions", EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.X), _employeeDescription);
						return;
					}

					if (niBlock.EmpeeContribns != decimal.Zero)
					{
						validationResults.AddError(string.Format("{0} must be zero if the employee's NI category is {1}",
							"The amount of employee NI contributions YTD", EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.X), _employeeDescription);
						return;
					}
					break;
				case EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.W:
					if (niBlock.EmpeeContribns != decimal.Zero)
					{
						validationResults.AddError(string.Format("{0} must be zero if the employee's NI category is {1}",
							                                     "The amount of employee NI contributions YTD", EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.W), _employeeDescription);

					}
					break;
			}
		}

		/// <summary>
		/// Negative EmpeeContribns needs the refund flag, and zero or positive must not have it.
		/// For example, -8 without a refund and 0 with one each add an error.
		/// </summary>
		private void ValidateNICRefund(EarlierYearUpdateEmployeeEmploymentNIlettersAndValues niBlock, IValidationResults validationResults)
		{
			if (!niBlock.NICRefundSpecified && niBlock.EmpeeContribns < decimal.Zero)
			{
				validationResults.AddError("An NIC refund should be present if the employee's YTD contributions is negative.", _employeeDescription);
			}
			else if (niBlock.NICRefundSpecified && niBlock.EmpeeContribns >= decimal.Zero)
			{
				validationResults.AddError("An NIC refund should not be present if the employee's YTD contributions is not negative.", _employeeDescription);
			}
		}
	}
}
