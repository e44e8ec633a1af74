/*
 * Base validator for MOV messages. It registers schema error handlers for agent, principal and
 * employee fields, with employee handlers scoped to the record element name each subclass
 * supplies, and picks the MOV schema version from the in-year schema year. Its business-rule step
 * deserialises the body, hands the InYearMovements to the subclass and writes the re-serialised
 * envelope back through the ref parameter, so edits made there reach the message.
 */
using System.Xml;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Forms;
using ESubs.Model.MOVErrors;

namespace ESubs.Model
{
    public abstract class MOVFormValidator : HmrcFormValidator
    {
        /// <summary>
        /// In-year schema year from the constructor; SchemaDataList compares it with 2011 to choose
        /// the schema resource.
        /// </summary>
        private readonly int _inYearSchema;

        protected abstract void ValidateAgainstBusinessRules(MOV.IRenvelopeInYearMovements movements, IValidationResults validationResults);
        protected abstract string EmployeeRootNodeName { get; }

        protected MOVFormValidator(int inYearSchema, IGovTalkHeaderValidator govTalkHeaderValidator) :
            base(govTalkHeaderValidator)
        {
            _inYearSchema = inYearSchema;
        }

        /// <summary>
        /// The employer-name handler is scoped to the InYearMovements element, not to the employee
        /// record element.
        /// </summary>
        protected override void RegisterSchemaErrorHandlers(ErrorInfoDictionary errorDictionary)
        {
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAgentForenames());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAgentSurname());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAgentAddressLine());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAgentPostCode());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerPrincipalSurname());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerEmployeeForenames(EmployeeRootNodeName));
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerEmployeeSurname(EmployeeRootNodeName));
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerEmployeeAddressLine(EmployeeRootNodeName));
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerEmployeePostCode(EmployeeRootNodeName));
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerJobTitle(EmployeeRootNodeName));
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerWorksNumber(EmployeeRootNodeName));
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerTaxCodeAtLeaving(EmployeeRootNodeName));
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerTaxCodeInUse(EmployeeRootNodeName));
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerPrevEmpTaxOfficeNumber(EmployeeRootNodeName));
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerPrevEmpTaxOfficeReference(EmployeeRootNodeName));
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerEmployerName("InYearMovements"));
        }

        protected override System.Collections.Generic.List<SchemaData> SchemaDataList
        {
            get
            {
                // The namespace is fixed and only the resource changes: 2011 uses mov_2010_v1_0,
                // and any other year, e.g. 2012, uses mov_2010_v1_1.
                return new System.Collections.Generic.List<SchemaData>
                           {
                               new SchemaData("http://www.govtalk.gov.uk/taxation/PAYE/MOV/09-10/1",
                                 _inYearSchema == 2011 ? Interfaces.Messaging.HMRC.Forms.SchemaResources.mov_2010_v1_0 : Interfaces.Messaging.HMRC.Forms.SchemaResources.mov_2010_v1_1)
                           };
            }
        }

        protected override void ValidateAgainstBusinessRules(
            ref XmlElement body,
            ErrorInfoDictionary errorCodes,
            IValidationResults validationResults)
        {
            var inYearMovements = XmlUtilities.FromXmlElement<MOV.IRenvelope>(body);

            if (inYearMovements != null)
            {
                ValidateAgainstBusinessRules(inYearMovements.InYearMovements, validationResults);
            }

            // The body is replaced by the re-serialised envelope so changes from the subclass
            // rules, such as cleansed address lines, are kept.
            body = XmlUtilities.ToXmlElement(inYearMovements);
        }

        /// <summary>
        /// Re-runs address lines through AddressBuilder.Lines with the same flag BuildAddress uses;
        /// a null address or null line array is left untouched.
        /// </summary>
        protected void CleanseAddress(MOV.mov_PAYEInternationalAddressStructure address)
        {
            if (address != null && address.Line != null)
            {
                address.Line = AddressBuilder.Lines(address.Line, true);
            }
        }
    }
}
