/*
 * Validates P46Car expenses-and-benefits submissions against one schema chosen by the in-year
 * schema year. RegisterSchemaErrorHandlers adds friendlier messages for common schema errors, most
 * rooted at EmployeeDetails. SchemaDataList picks the schema. ValidateAgainstBusinessRules reads
 * the body as an EXB envelope and checks that the first P46Car gives a submission reason.
 */
using System.Collections.Generic;
using System.Xml;
using ESubs.Model;
using ESubs.Model.Interfaces;
using ESubs.Model.MOVErrors;
using ESubs.Model.P46CarErrors;

namespace ESubs.Model
{
    public class P46CarFormValidator_2016 : HmrcFormValidator
    {
        /// <summary>
        /// Supplied at construction; only SchemaDataList uses it.
        /// </summary>
        private readonly int _inYearSchema;
        private const string EmployeeRootNodeName = "EmployeeDetails";

        public P46CarFormValidator_2016(int inYearSchema, IGovTalkHeaderValidator govTalkHeaderValidator) : base(govTalkHeaderValidator)
        {
            _inYearSchema = inYearSchema;
        }

        /// <summary>
        /// The employee handlers share the EmployeeDetails root, while the employer name handler is
        /// rooted at ExpensesAndBenefits.
        /// </summary>
        protected override void RegisterSchemaErrorHandlers(ErrorInfoDictionary errorCodes)
        {
            errorCodes.AddSchemaErrorHandler(new ErrorHandlerEmployeeForenames(EmployeeRootNodeName));
            errorCodes.AddSchemaErrorHandler(new ErrorHandlerEmployeeSurname(EmployeeRootNodeName));
            errorCodes.AddSchemaErrorHandler(new ErrorHandlerEmployeeAddressLine(EmployeeRootNodeName));
            errorCodes.AddSchemaErrorHandler(new ErrorHandlerWorksNumber(EmployeeRootNodeName));
            errorCodes.AddSchemaErrorHandler(new ErrorHandlerTaxCodeAtLeaving(EmployeeRootNodeName));
            errorCodes.AddSchemaErrorHandler(new ErrorHandlerTaxCodeInUse(EmployeeRootNodeName));
            errorCodes.AddSchemaErrorHandler(new ErrorHandlerPrevEmpTaxOfficeNumber(EmployeeRootNodeName));
            errorCodes.AddSchemaErrorHandler(new ErrorHandlerPrevEmpTaxOfficeReference(EmployeeRootNodeName));
            errorCodes.AddSchemaErrorHandler(new ErrorHandlerEmployerName("ExpensesAndBenefits"));
            errorCodes.AddSchemaErrorHandler(new ErrorHandlerCarDetails());
        }

        protected override List<SchemaData> SchemaDataList
        {
            get
            {
                List<SchemaData> schemaList = new List<SchemaData>();
                // For example, 2023 or any later year maps to the 2021 schema, and 2018, 2019 and
                // 2020 each map to their own. Anything below 2018 gives an empty list.
                if (_inYearSchema >= 2021)
                {
                    schemaList.Add(Xml.EXBSchemaData2021);
                }
                else if (_inYearSchema == 2020)
                {
                    schemaList.Add(Xml.EXBSchemaData2020);
                }
                else if (_inYearSchema == 2019)
                {
                    schemaList.Add(Xml.EXBSchemaData2019);
                }
                else if (_inYearSchema == 2018)
                {
                    schemaList.Add(Xml.EXBSchemaData2018);
                }
                return schemaList;
            }
        }

        protected override void ValidateAgainstBusinessRules(ref XmlElement body, ErrorInfoDictionary errorCodes,
            IValidationResults validationResults)
        {
            // The body must carry an xmlns attribute. Its value is set to EXB while the body is
            // read into EXB.IRenvelope, and the reserialized body gets the original value back.
            // Because body is passed by ref, the caller ends up holding the new element.
            string xmlns = body.Attributes["xmlns"].Value;
            body.Attributes["xmlns"].Value = "EXB";
            EXB.IRenvelope envelope = XmlUtilities.FromXmlElement<EXB.IRenvelope>(body);
            // Only the first P46Car entry is checked, and a null SubmissionReason there adds one
            // error.
            if (envelope.ExpensesAndBenefits.P46Car[0].SubmissionReason == null)
            {
                validationResults.AddError("At least one of the indicators 1 - 5 must be present","Submission Reason");
            }
            body = XmlUtilities.ToXmlElement(envelope);
            body.Attributes["xmlns"].Value = xmlns;
        }
    }
}
