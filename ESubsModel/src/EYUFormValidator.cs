/*
 * Validates an earlier year update form by extending RTIFormValidator with its own schema error
 * handlers and business rules. The constructor hands schema data and the GovTalk header validator
 * to the base class. It keeps an employee validator and an employer references validator, and
 * either of these may be null, in which case its check is skipped. ValidateAgainstBusinessRules
 * deserializes the body into an IRenvelope, checks the employer references together with the
 * employee items, then checks each employee, and returns the body element.
 */
using ESubs.Model.Interfaces;
using EYU;
using System.Xml;

namespace ESubs.Model
{
    public class EYUFormValidator : RTIFormValidator
    {
        /// <summary>
        /// Optional. When it is null, no per-employee business rules run.
        /// </summary>
        private readonly IEYUEmployeeValidator _employeeValidator;
        /// <summary>
        /// Optional. When it is null, the ECON and employer reference checks are skipped.
        /// </summary>
        private readonly IEYUEmployerReferencesValidator _employerReferencesValidator;

        public EYUFormValidator(SchemaData schemaData, 
            IGovTalkHeaderValidator govTalkHeaderValidator, 
            IEYUEmployeeValidator employeeValidator, 
            IEYUEmployerReferencesValidator employerReferencesValidator) : base(schemaData, govTalkHeaderValidator)
        {
            _employeeValidator = employeeValidator;
            _employerReferencesValidator = employerReferencesValidator;
        }

        /// <summary>
        /// Registers the form's field-specific schema error handlers with the dictionary it is
        /// given. A new field needing its own schema message gets its handler added here.
        /// </summary>
        protected override void InternalRegisterSchemaErrorHandlers(ErrorInfoDictionary errorDictionary)
        {
            errorDictionary.AddSchemaErrorHandler(new EYUSchemaErrorHandlers.ErrorHandlerPartnerForenames());
            errorDictionary.AddSchemaErrorHandler(new EYUSchemaErrorHandlers.ErrorHandlerPartnerSurname());
            errorDictionary.AddSchemaErrorHandler(new EYUSchemaErrorHandlers.ErrorHandlerTaxablePay());
            errorDictionary.AddSchemaErrorHandler(new EYUSchemaErrorHandlers.ErrorHandlerStudentLoanRecovered());
            errorDictionary.AddSchemaErrorHandler(new EYUSchemaErrorHandlers.ErrorHandlerSSP());
            errorDictionary.AddSchemaErrorHandler(new EYUSchemaErrorHandlers.ErrorHandlerSMP());
            errorDictionary.AddSchemaErrorHandler(new EYUSchemaErrorHandlers.ErrorHandlerOSPP());
            errorDictionary.AddSchemaErrorHandler(new EYUSchemaErrorHandlers.ErrorHandlerSAP());
            errorDictionary.AddSchemaErrorHandler(new EYUSchemaErrorHandlers.ErrorHandlerASPP());
            errorDictionary.AddSchemaErrorHandler(new EYUSchemaErrorHandlers.ErrorHandlerDRincome());
            errorDictionary.AddSchemaErrorHandler(new EYUSchemaErrorHandlers.ErrorHandlerPostgradLoanRecovered());
            errorDictionary.AddSchemaErrorHandler(new EYUSchemaErrorHandlers.ErrorHandlerNIValueAtLEL());
            errorDictionary.AddSchemaErrorHandler(new EYUSchemaErrorHandlers.ErrorHandlerNIValueLELToPT());
            errorDictionary.AddSchemaErrorHandler(new EYUSchemaErrorHandlers.ErrorHandlerNIValuePTToUAP());
            errorDictionary.AddSchemaErrorHandler(new EYUSchemaErrorHandlers.ErrorHandlerNIValueUAPtoUEL());
        }

        protected override XmlElement ValidateAgainstBusinessRules(XmlElement body, IValidationResults validationResults)
        {
            // The namespace insertion runs on body before FromXmlElement reads it. That same body
            // element is what the method returns.
            IRenvelope.InsertUnversionedNamespace(body);
            IRenvelope irEnvelope = XmlUtilities.FromXmlElement<IRenvelope>(body);
            // A null envelope skips every business check and adds no errors.
            if (irEnvelope != null)
            {
                // Items holds the employees as plain objects. They go unchanged to both
                // validators, and each validator casts them to EarlierYearUpdateEmployee.
                object[] employees = irEnvelope.EarlierYearUpdate.Items;
                // Employer references are checked before employees, so their errors are added to
                // the results first.
                ValidateEmployerReferences(irEnvelope.EarlierYearUpdate.EmpRefs, employees, validationResults);
                ValidateEmployees(employees, validationResults);
            }
            return body;
        }

        private void ValidateEmployees(object[] employees, IValidationResults validationResults)
        {
            if (_employeeValidator == null || employees == null)
            {
                return;
            }
            // The typed foreach casts each item, so an item of another type throws
            // InvalidCastException before it is validated.
            foreach (EarlierYearUpdateEmployee employee in employees)
            {
                _employeeValidator.Validate(employee, validationResults);
            }
        }

        private void ValidateEmployerReferences(EarlierYearUpdateEmpRefs empRefs, object[] employees, IValidationResults validationResults)
        {
            // Missing validator or missing references: no employer reference check and no error.
            if (_employerReferencesValidator == null || empRefs == null)
            {
                return;
            }
            _employerReferencesValidator.Validate(empRefs, employees, validationResults);
        }
    }
}
