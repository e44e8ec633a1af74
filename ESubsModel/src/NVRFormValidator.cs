/*
 * Validates a NINO verification request. The single registered schema handler covers the employee
 * count error, and business rules are checked after deserializing the body into the NVR envelope.
 * Those checks first test the employee count, then each non-null employee's date of birth and
 * address. Each error is added to the supplied results with a description of the employee.
 */
namespace ESubs.Model
{
	using System;
	using System.Xml;

	using Interfaces;

	public class NVRFormValidator : RTIFormValidator
	{
		public NVRFormValidator(SchemaData schemaData, IGovTalkHeaderValidator govTalkHeaderValidator) : base(schemaData, govTalkHeaderValidator)
		{
		}


		public void ValidateEmployees(NVR.NINOverificationRequestEmployee[] employees, IValidationResults validationResults)
		{
			this.ValidateEmployeeCount(employees, validationResults);

			if (employees != null)
			{
				foreach (var employee in employees)
				{
					if (employee != null)
					{
						ValidateDateOfBirth(employee.EmployeeDetails, validationResults);
						this.ValidateAddress(employee.EmployeeDetails, validationResults);
					}
				}
			}
		}


		/// <summary>
		/// Two address lines are required when the NINO is missing or empty, otherwise one.
		/// Example: no NINO with one line gives only the two-line error, and a NINO with no lines
		/// gives the one-line error. Because of the else, at most one line-count error is added.
		/// </summary>
		public void ValidateAddress(NVR.NINOverificationRequestEmployeeEmployeeDetails employee, IValidationResults validationResults)
		{
			if (employee != null)
			{
				var address = employee.Address;
				if (address != null)
				{
					if (this.RequiresAtLeastTwoAddressLines(employee) && HasLessThanTwoAddressLines(address))
					{
						validationResults.AddError("You must provide at least two address lines.", GetEmployeeDescription(employee));
					}
					else if (HasLessThanOneAddressLine(address))
					{
						validationResults.AddError("You must provide at least one address line.", GetEmployeeDescription(employee));
					}

					// The address choice is set to Postcode but carries no value.
					if (address.Item == null && address.ItemElementName == NVR.ItemChoiceType.Postcode)
					{
						validationResults.AddError("You must provide a valid UK postcode.", GetEmployeeDescription(employee));
					}
				}
			}
		}


		protected override void InternalRegisterSchemaErrorHandlers(ErrorInfoDictionary errorDictionary)
		{
			errorDictionary.AddSchemaErrorHandler(new NVRSchemaErrors.ErrorNVREmployeeCount());
		}

		protected override XmlElement ValidateAgainstBusinessRules(XmlElement body, IValidationResults validationResults)
		{
			NVR.IRenvelope.InsertUnversionedNamespace(body);
			var irEnvelope = body.FromXmlElement<NVR.IRenvelope>();
			if (irEnvelope != null)
			{
				var employees = irEnvelope.NINOverificationRequest.Employee;

				this.ValidateEmployees(employees, validationResults);
			}

			return body;
		}

		#region Private

		private bool RequiresAtLeastTwoAddressLines(ESubs.Model.NVR.NINOverificationRequestEmployeeEmployeeDetails employee)
		{
			if (string.IsNullOrEmpty(employee.NINO))
			{
				return true;
			}

			return false;
		}

		private static bool HasLessThanOneAddressLine(NVR.NINOverificationRequestEmployeeEmployeeDetailsAddress address)
		{
			return address.Line == null || address.Line.Length < 1;
		}

		private static bool HasLessThanTwoAddressLines(NVR.NINOverificationRequestEmployeeEmployeeDetailsAddress address)
		{
			return address.Line == null || address.Line.Length < 2;
		}

		/// <summary>
		/// Accepts 1 to 100 employees. For example, 101 gives the over-limit error with the count
		/// in its message, and a null or empty array gives the missing-data error.
		/// </summary>
		private void ValidateEmployeeCount(NVR.NINOverificationRequestEmployee[] employees, IValidationResults validationResults)
		{
			if (employees == null || employees.Length == 0)
			{
				validationResults.AddError("This submission does not contain any employee information.", "Employee count");
			}
			else if (employees.Length > 100)
			{
				validationResults.AddError(
					"This submission contains data for " + employees.Length + " employees. No more than 100 can be submitted within a single submission.",
					"Employee count");
			}
		}

		/// <summary>
		/// Checks run in order and stop at the first failure: missing (MinValue), later than today,
		/// or earlier than 130 years before now. The future check compares against today's date,
		/// while the age check compares against the current time.
		/// </summary>
		private static void ValidateDateOfBirth(NVR.NINOverificationRequestEmployeeEmployeeDetails employee, IValidationResults validationResults)
		{
			var cutoffAge = DateCalculator.Now.AddYears(-130);

			if (employee.BirthDate == DateTime.MinValue)
			{
				validationResults.AddError("The Date of Birth is missing. Please correct it before you continue.", GetEmployeeDescription(employee));
			}
			else if (employee.BirthDate > DateCalculator.Now.Date)
			{
				validationResults.AddError("The Date of Birth is after the current date. Please correct it before you continue.", GetEmployeeDescription(employee), "sgc1033");
			}
			else if (employee.BirthDate < cutoffAge)
			{
				validationResults.AddError("The Date of Birth is more than 130 year ago. Please correct it before you continue.", GetEmployeeDescription(employee));
			}
		}

		/// <summary>
		/// Falls back to an unknown-employee description when there is no name element.
		/// </summary>
		private static string GetEmployeeDescription(NVR.NINOverificationRequestEmployeeEmployeeDetails employee)
		{
			if (employee.Name != null)
			{
				return ValidationDescriptionBuilder.BuildEmployeeDescription(employee.Name.Ttl, employee.Name.Fore, employee.Name.Sur);
			}

			return ValidationDescriptionBuilder.BuildUnknownEmployeeDescription();
		}
		#endregion
	}
}
