/*
 * Validates a built full payment submission in two parts: schema errors are matched by the
 * handlers registered here, and business rules are checked after deserializing the body into the
 * FPS envelope. The business checks run in order: employer references, then employees, then the
 * final submission. Each uses an injected validator that may be null, in which case that check is
 * skipped. All findings are added to the supplied validation results.
 */
namespace ESubs.Model
{
	using System.Xml;

	using Interfaces;

	public class FPSFormValidator : RTIFormValidator
	{
		private readonly IFPSEmployeeValidator _employeeValidator;
		private readonly IFPSEmployerReferencesValidator _employerReferencesValidator;
		private readonly IFPSFinalSubmissionValidator _finalSubmissionValidator;

		public FPSFormValidator(SchemaData schemaData, IGovTalkHeaderValidator govTalkHeaderValidator, IFPSEmployeeValidator employeeValidator, IFPSEmployerReferencesValidator employerReferencesValidator, IFPSFinalSubmissionValidator finalSubmissionValidator) 
			: base(schemaData, govTalkHeaderValidator)
		{
			this._employeeValidator = employeeValidator;
			this._employerReferencesValidator = employerReferencesValidator;
			this._finalSubmissionValidator = finalSubmissionValidator;
		}

		/// <summary>
		/// Adds one handler per listed schema error to the dictionary; all but the last come from
		/// FPSSchemaErrors.
		/// </summary>
		protected override void InternalRegisterSchemaErrorHandlers(ErrorInfoDictionary errorDictionary)
		{
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerPreviousPayrollID());

			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerPartnerForenames());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerPartnerSurname());
		
			// Year-to-date pay, tax, student and postgraduate loan, and Class 1A NIC handlers.
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerTaxablePay());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerTotalTax());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerStudentLoansTD());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerPostgradLoansTD());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerClass1ANICsYTD());

			// Per-payment fields, from the BACS hash and payment date through pay periods, pay
			// amounts and statutory payment year-to-date totals.
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerBACSHash());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerPaymentDate());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerPaymentMonthNumber());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerPaymentWeekNumber());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerPaymentPeriodsCovered());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerNonTaxPayment());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerDeductionsFromNetPay());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerPayAfterStatDeductions());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerBenefitsTaxedViaPayroll());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerBenefitsSubjectToClass1NIC());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerBenefitsNotSubjectToClass1NIC());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerEmployeePensionContributionsPaid());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerItemsSubjectToClass1NIC());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerEmployeePensionContributionsNotPaid());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerStudentLoanRecovered());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerTaxDeductedOrRefunded());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerSSPYTD());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerSMPYTD());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerSAPYTD());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerSPPYTD()); // 3.609
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerShPPYTD()); // 3.609
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerSPBPYTD()); // 3.609

			// Company car handlers, one per car field, including free fuel dates and cash
			// equivalent.
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerCarCount());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerCarMake());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerCarCO2());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerCarId());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerCarPrice());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerCarAvailableFromDate());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerCarAvailableToDate());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerCarFirstRegd());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerCarZeroEmissionsMileage());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerCarCashEquivalentValue());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerCarFreeFuelProvidedDate());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerCarFreeFuelCashEquivalent());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerCarFreeFuelWithdrawndDate());				

			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerC1ANICTermination());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerC1ANICTerminationYTD());

			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerPostgradLoanRecovered());

			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerDRincome());

			// NI values for each earnings band.
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerNIValueAtLEL()); //3.788
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerNIValueLELToPT());//3.788
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerNIValuePTToUAP());//3.788
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerNIValueUAPtoUEL());//3.788
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerNIValuePTtoUEL());//3.788

			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerSCON());// 3.06

			// Director period numbers, then employer and employee NIC amounts with their
			// year-to-date totals.
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerDirectorWeekMonthNumber());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerTotalEmployerNIC());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerTotalEmployerNICYTD());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerEmployeeNIC());
			errorDictionary.AddSchemaErrorHandler(new FPSSchemaErrors.ErrorHandlerEmployeeNICYTD());

			// The scheme-ceased date handler is taken from the shared RTISchemaErrors set.
			errorDictionary.AddSchemaErrorHandler(new RTISchemaErrors.ErrorHandlerDateSchemeCeased());
		}

		/// <summary>
		/// Inserts the unversioned namespace before deserializing into the FPS envelope; if
		/// deserialization yields null, no business rule is checked. The same body object is
		/// returned, so these checks only add to the results and never replace the XML.
		/// </summary>
		protected override XmlElement ValidateAgainstBusinessRules(XmlElement body, IValidationResults validationResults)
		{
			FPS.IRenvelope.InsertUnversionedNamespace(body);
			var irEnvelope = body.FromXmlElement<FPS.IRenvelope>();
			if (irEnvelope != null)
			{
				var employerReferences = irEnvelope.FullPaymentSubmission.EmpRefs;
				var employees = irEnvelope.FullPaymentSubmission.Items;
				var finalSubmission = irEnvelope.FullPaymentSubmission.FinalSubmission;

				// Employer references are validated with the employee items passed alongside them.
				ValidateEmployerReferences(employerReferences, employees, validationResults);
				ValidateEmployees(employees, validationResults);
				ValidateFinalSubmission(finalSubmission, validationResults);
			}

			return body;
		}

		/// <summary>
		/// Items is an object array, so the foreach casts each entry to
		/// FullPaymentSubmissionEmployee; an entry of any other type would throw
		/// InvalidCastException. A null array, or no employee validator, means no employee is
		/// checked.
		/// </summary>
		private void ValidateEmployees(object[] employees, IValidationResults validationResults)
		{
			if (this._employeeValidator != null)
			{
				if (employees != null)
				{
					foreach (FPS.FullPaymentSubmissionEmployee employee in employees)
					{
						this._employeeValidator.Validate(employee, validationResults);
					}
				}
			}
		}

		/// <summary>
		/// Only a missing validator skips this check; a null EmpRefs is still passed on.
		/// </summary>
		private void ValidateEmployerReferences(FPS.FullPaymentSubmissionEmpRefs fullPaymentSubmissionEmpRefs, object[] employees, IValidationResults validationResults)
		{
			if (this._employerReferencesValidator != null)
			{
				this._employerReferencesValidator.Validate(fullPaymentSubmissionEmpRefs, employees, validationResults);
			}
		}

		/// <summary>
		/// The final-submission element is passed on even when it is null; only a missing validator
		/// skips the check.
		/// </summary>
		private void ValidateFinalSubmission(FPS.FullPaymentSubmissionFinalSubmission fullPaymentSubmissionFinalSubmission, IValidationResults validationResults)
		{
			if (this._finalSubmissionValidator != null)
			{
				this._finalSubmissionValidator.Validate(fullPaymentSubmissionFinalSubmission, validationResults);
			}
		}
	}
}
