using System.Xml;
using EAS;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// Adds the employer alignment rules on top of the shared schema validation: each employee in
    /// the submission is checked by the employee validator.
    /// </summary>
    public class EASFormValidator : RTIFormValidator
    {
        private readonly IEASEmployeeValidator _employeeValidator;

        public EASFormValidator(SchemaData schemaData, IGovTalkHeaderValidator govTalkHeaderValidator, IEASEmployeeValidator employeeValidator)
            : base(schemaData, govTalkHeaderValidator)
        {
            _employeeValidator = employeeValidator;
        }

        protected override void InternalRegisterSchemaErrorHandlers(ErrorInfoDictionary errorDictionary)
        {
            errorDictionary.AddSchemaErrorHandler(new EASSchemaErrors.ErrorHandlerEASNumberOfParts());
            errorDictionary.AddSchemaErrorHandler(new EASSchemaErrors.ErrorHandlerEASUniquePartID());
        }

        /// <summary>
        /// The namespace is made unversioned before deserialising; the body itself is returned.
        /// </summary>
        protected override XmlElement ValidateAgainstBusinessRules(XmlElement body, IValidationResults validationResults)
        {
            IRenvelope.InsertUnversionedNamespace(body);
            IRenvelope irEnvelope = body.FromXmlElement<IRenvelope>();
            if (irEnvelope != null && irEnvelope.EmployerAlignmentSubmission != null && _employeeValidator != null)
            {
                foreach (var item in irEnvelope.EmployerAlignmentSubmission.Items ?? new object[0])
                {
                    // Compressed parts carry no employee to check.
                    if (item is EmployerAlignmentSubmissionEmployee employee)
                    {
                        _employeeValidator.Validate(employee, validationResults);
                    }
                }
            }

            return body;
        }
    }
}
