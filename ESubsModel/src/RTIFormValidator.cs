/*
 * Base for RTI form validators, built on HmrcFormValidator. It supplies the single schema to check
 * against and registers the schema error handlers shared by RTI forms, followed by a per-form
 * hook. It wraps the business-rule pass so that the body's xmlns value is saved before a subclass
 * rewrites the namespace and is restored on the element the subclass returns. Subclasses implement
 * only the XmlElement-returning ValidateAgainstBusinessRules overload.
 */
using System.Collections.Generic;
using System.Xml;
using ESubs.Model.Interfaces;
using ESubs.Model.RTISchemaErrors;

namespace ESubs.Model
{
    public abstract class RTIFormValidator : HmrcFormValidator
    {
        private readonly SchemaData _schemaData;

        protected RTIFormValidator(SchemaData schemaData, IGovTalkHeaderValidator govTalkHeaderValidator)
            : base(govTalkHeaderValidator)
        {
            _schemaData = schemaData;
        }

        protected override List<SchemaData> SchemaDataList
        {
            // A new single-item list is built on every access, so changing the returned list does
            // not affect later calls.
            get { return new List<SchemaData> { _schemaData }; }
        }
        
        /// <summary>
        /// Shared handlers are added first and the subclass hook last, so a subclass extends this
        /// set rather than replacing it.
        /// </summary>
        protected override void RegisterSchemaErrorHandlers(ErrorInfoDictionary errorDictionary)
        {            
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAgentForenames());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAgentSurname());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAgentAddressLine());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAgentPostCode());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerPrincipalSurname());

            // RTI.DataTypes.xsd
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerPayrollID());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerRTIEmployeeForenames());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerRTIEmployeeSurname());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerRTIEmployeeAddressLine());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerRTIEmployeePostCode());

            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerTaxCode());

            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAORef());

            InternalRegisterSchemaErrorHandlers(errorDictionary);
        }

        /// <summary>
        /// This hook is empty by default, so a subclass that needs no extra handlers need not
        /// override it.
        /// </summary>
        protected virtual void InternalRegisterSchemaErrorHandlers(ErrorInfoDictionary errorDictionary)
        {}

        protected override void ValidateAgainstBusinessRules(ref XmlElement body, ErrorInfoDictionary errorCodes, IValidationResults validationResults)
        {
            // Obscure the namespace - so we dont have to worry about version specific messages
            string xmlns = body.Attributes["xmlns"].Value;
            
            // The subclass may return a different element, which replaces body for the caller
            // through the ref parameter; that element must carry an xmlns attribute for the
            // restore below to work.
            body = ValidateAgainstBusinessRules(body, validationResults);

            // Restore the namespace - so we are XSD compliant (court of appeal!)
            body.Attributes["xmlns"].Value = xmlns;
        }

        protected abstract XmlElement ValidateAgainstBusinessRules(XmlElement body, IValidationResults validationResults);
    }
}
