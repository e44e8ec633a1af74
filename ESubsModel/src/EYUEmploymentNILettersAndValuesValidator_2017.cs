/*
 * Checks the NI category blocks of one employment in an earlier year update and reports problems
 * by adding errors to the supplied results, not by throwing. Validate keeps the employee
 * description and gender in fields and clears the letter lists. It then runs each non-null block
 * through the gender, duplicate, SCON, refund and zero-value checks in that order. The letter
 * lists last for the whole array, so duplicates are found across all blocks of the call. Because
 * the state lives in fields, calls on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ESubs.Model.Interfaces;
using EYU;

namespace ESubs.Model
{
	public class EYUEmploymentNILettersAndValuesValidator_2017 : IEYUEmploymentNILettersAndValuesValidator
	{
		/// <summary>
		/// Used as the error location by every check except the SCON format error.
		/// </summary>
		private string _employeeDescription;
		private EarlierYearUpdateEmployeeEmployeeDetailsGender _gender;
		/// <summary>
		/// Letters seen so far in the current call.
		/// </summary>
		private readonly List<EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter> _distinctLetters;
		/// <summary>
		/// Letters already reported as duplicates, so each repeated letter is reported once however
		/// often it recurs.
		/// </summary>
		private readonly List<EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter> _duplicatedLetters;

		public EYUEmploymentNILettersAndValuesValidator_2017()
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

			// A null array or a null entry is skipped without any error.
			if (niBlocks != null)
			{
				foreach (var block in niBlocks)
				{
					if (block != null)
					{
						ValidateNILetterAgainstGender(block, validationResults);
						ValidateNILetterDuplicates(block, validationResults);
						ValidateSCON(block, validationResults);
						// Both the refund check and the zero-value check can add errors for the
						// same block.
						ValidateNICRefund(block, validationResults);
						ValidateZeroValues(block, validationResults);
					}
				}
			}
		}

		/// <summary>
		/// Only gender M is checked, and it rejects letters B, E, O and T. Every other gender value
		/// passes.
		/// </summary>
		private void ValidateNILetterAgainstGender(EarlierYearUpdateEmployeeEmploymentNIlettersAndValues niBlock, IValidationResults validationResults)
		{
			if (_gender == EarlierYearUpdateEmployeeEmployeeDetailsGender.M)
			{
				EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter[] femaleOnly = { EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.B, EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.E, EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.O, EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.T };

				if (Array.Exists(femaleOnly, tab => tab == niBlock.NIletter))
				{
					validationResults.AddError("The NI category for male employees can not be B, E, O or T.", _employeeDescription);
				}
			}
		}

		/// <summary>
		/// Example with letters A, A, A: the first A is added to the seen list. The second reports
		/// an error and is marked as duplicated. The third falls to the else branch and adds A to
		/// the seen list again, which changes no later Contains result.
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
		/// A non-empty SCON is checked for format. That error uses "SCON" and a code rather than
		/// the employee description. A null or empty SCON is an error only for letters D, E, I, K,
		/// L, N, O and V.
		/// </summary>
		private void ValidateSCON(EarlierYearUpdateEmployeeEmploymentNIlettersAndValues niBlock, IValidationResults validationResults)
		{
			var scon = niBlock.SCON;

			if (!string.IsNullOrEmpty(scon))
			{
				// A new validator is created for each block that has a SCON.
				var sconValidator = new SCONValidator();

				if (!sconValidator.Validate(scon))
				{
					validationResults.AddError("The SCON is invalid. Please check the SCON issued by Revenue & Customs and enter the correct number before you continue.", "SCON", "sgc1016");
				}
			}
			else
			{
				EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter[] sconNeeded = {
					EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.D, EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.E,
					EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.I, EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.K,
					EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.L, EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.N,
					EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.O, EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.V
				};

				if (Array.Exists(sconNeeded, letter => letter == niBlock.NIletter))
				{
					validationResults.AddError("An SCON is required for NI categories D, E, I, K, L, N, O and V.", _employeeDescription);
				}
			}
		}

		/// <summary>
		/// Letters C and W only require zero employee contributions. Letters other than C, W and X
		/// pass unchecked.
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
					// For X the fields are tested in a fixed order and the first non-zero one is
					// reported, so a block gets at most one error here. For example, AtLEL 0,
					// LELtoPT 10 and TotalEmpNIC 5 report only the LEL-to-PT field.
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

					if (niBlock.PTtoUAP != decimal.Zero)
					{
						validationResults.AddError(string.Format("{0} must be zero if the employee's NI category is {1}",
							"Earnings above the PT to the UAP", EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.X), _employeeDescription);
						return;
					}

					if (niBlock.UAPtoUEL != decimal.Zero)
					{
						validationResults.AddError(string.Format("{0} must be zero if the employee's NI category is {1}",
							"Earnings above the UAP to the LEL", EarlierYearUpdateEmployeeEmploymentNIlettersAndValuesNIletter.X), _employeeDescription);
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
		/// The refund flag must agree with the sign of EmpeeContribns. A value of -12.50 with no
		/// refund is an error, and so is 0 with a refund specified.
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
