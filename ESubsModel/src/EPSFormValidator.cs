/*
 * Runs the business-rule pass for an EPS submission, in two schema generations. EPSFormValidator
 * builds on RTIFormValidator and adds EPS schema error handlers. In its business-rule pass it
 * deserializes the body into the EPS envelope and hands its parts to up to five injected
 * validators, any of which may be absent. EPSFormValidator_2013 derives directly from
 * HmrcFormValidator, so it keeps its own schema list, its own handler set and its own namespace
 * save and restore; its only business rule is an ECON check on the final submission. Both write
 * the body back from the deserialized object, so the caller continues with a re-serialized
 * element.
 */
using System.Xml;
using ESubs.Model.EPSSchemaErrors;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSFormValidator : RTIFormValidator
    {
        /// <summary>
        /// Any of these validator fields may be null, and each private Validate* wrapper below then
        /// skips its check instead of failing.
        /// </summary>
        private readonly IEPSStructureValidator _structureValidator;
        private readonly IEPSNoPaymentDatesValidator _noPaymentValidator;
        private readonly IEPSPeriodOfInactivtyValidator _periodOfInactivityValidator;
        private readonly IEPSFinalSubmissionValidator _finalSubmissionValidator;
        private readonly IEPSDeMinimisStateAidValidator _deMinimisStateAidValidator;

        /// <summary>
        /// The inactivity validator is taken as the concrete class but stored through its
        /// interface. The state-aid validator is optional and defaults to null, which turns that
        /// check off.
        /// </summary>
        public EPSFormValidator(SchemaData schemaData, IGovTalkHeaderValidator govTalkHeaderValidator, 
            IEPSStructureValidator structureValidator, 
            IEPSNoPaymentDatesValidator noPaymentValidator,
            EPSPeriodOfInactivtyValidator periodOfInactivityValidator,
            IEPSFinalSubmissionValidator finalSubmissionValidator,
            IEPSDeMinimisStateAidValidator deMinimisStateAidValidator = null)
            : base(schemaData, govTalkHeaderValidator)
        {
            _structureValidator = structureValidator;
            _noPaymentValidator = noPaymentValidator;
            _periodOfInactivityValidator = periodOfInactivityValidator;
            _finalSubmissionValidator = finalSubmissionValidator;
            _deMinimisStateAidValidator = deMinimisStateAidValidator;
        }

        /// <summary>
        /// RTIFormValidator calls this after registering its shared agent, employee, tax code and
        /// AO reference handlers, so these handlers add EPS-specific fields on top of that set.
        /// </summary>
        protected override void InternalRegisterSchemaErrorHandlers(ErrorInfoDictionary errorDictionary)
        {
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAccount());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAccountName());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAccountNumber());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAccountSortCode());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAccountBuildingSocRef());

            errorDictionary.AddSchemaErrorHandler(new RTISchemaErrors.ErrorHandlerDateSchemeCeased());

            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerApprenticeshipLevyAllowance());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerApprenticeshipLevyYTD());

            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerDeMinimisStateAid());
        }

        protected override XmlElement ValidateAgainstBusinessRules(XmlElement body, IValidationResults validationResults)
        {
            // The versioned namespace is replaced before deserializing so that one EPS.IRenvelope
            // class can read the body; RTIFormValidator puts the original xmlns back on the
            // element returned here.
            EPS.IRenvelope.InsertUnversionedNamespace(body);

            EPS.IRenvelope doc = XmlUtilities.FromXmlElement<EPS.IRenvelope>(body);

            // No rule runs when the body does not deserialize to a document.
            if (doc != null)
            {
                EPS.EmployerPaymentSummary eps = doc.EmployerPaymentSummary;

                ValidateFinalSubmission(eps.FinalSubmission, validationResults); // NB done first as required by validation flow!
                // The remaining checks run in this fixed order and all write into the same
                // validationResults, so one submission can collect errors from several validators.
                ValidatePeriodOfInactivity(eps.PeriodOfInactivity, validationResults);
                ValidateNoPaymentsDue(eps.NoPaymentDates, validationResults);
                ValidateStructure(eps, validationResults);
                ValidateDeMinimisStateAid(eps, validationResults);
            }

            return XmlUtilities.ToXmlElement(doc);
        }

        private void ValidateStructure(EPS.EmployerPaymentSummary eps, IValidationResults validationResults)
        {
            if (_structureValidator != null)
                _structureValidator.Validate(eps, validationResults);
        }

        private void ValidateNoPaymentsDue(EPS.EPSNoPaymentDates noPaymentDates, IValidationResults validationResults)
        {
            if (_noPaymentValidator != null)
                _noPaymentValidator.Validate(noPaymentDates, validationResults);
        }

        private void ValidatePeriodOfInactivity(EPS.EPSPeriodOfInactivity periodOfInactivity, IValidationResults validationResults)
        {
            if (_periodOfInactivityValidator != null)
                _periodOfInactivityValidator.Validate(periodOfInactivity, validationResults);
        }

        private void ValidateFinalSubmission(EPS.EPSFinalSubmission finalSubmission, IValidationResults validationResults)
        {
            if (_finalSubmissionValidator != null)
                _finalSubmissionValidator.Validate(finalSubmission, validationResults);
        }

        private void ValidateDeMinimisStateAid(EPS.EmployerPaymentSummary eps, IValidationResults validationResults)
        {
            if (_deMinimisStateAidValidator != null)
                _deMinimisStateAidValidator.Validate(eps, validationResults);
        }
    }

    public class EPSFormValidator_2013 : HmrcFormValidator
    {
        /// <summary>
        /// This is used only to build SchemaDataList, and each access to that list yields a new
        /// single-item list.
        /// </summary>
        private SchemaData SchemaData { get; set; }

        public EPSFormValidator_2013(SchemaData schemaData, IGovTalkHeaderValidator govTalkHeaderValidator)
            : base(govTalkHeaderValidator)
        {
            SchemaData = schemaData;
        }

        /// <summary>
        /// Registers a complete handler set of its own, since this class does not inherit
        /// RTIFormValidator's shared registrations; the ECON handler comes from the EPS error set.
        /// </summary>
        protected override void RegisterSchemaErrorHandlers(ErrorInfoDictionary errorDictionary)
        {
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAgentForenames());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAgentSurname());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAgentAddressLine());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerAgentPostCode());
            errorDictionary.AddSchemaErrorHandler(new ErrorHandlerPrincipalSurname());
            errorDictionary.AddSchemaErrorHandler(new RTISchemaErrors.ErrorHandlerAORef());
            errorDictionary.AddSchemaErrorHandler(new EPSSchemaErrors.ErrorHandlerECON());
        }

        protected override System.Collections.Generic.List<SchemaData> SchemaDataList
        {
            get
            {
                return new System.Collections.Generic.List<SchemaData> { this.SchemaData };
            }
        }

        protected override void ValidateAgainstBusinessRules(ref System.Xml.XmlElement body, ErrorInfoDictionary errorCodes, IValidationResults validationResults)
        {
            // Obscure the namespace - so we dont have to worry about version specific messages
            string xmlns = body.Attributes["xmlns"].Value;

            // The xmlns read above must exist both here and on the re-serialized element, because
            // XmlAttributeCollection returns null for a missing name and reading or writing Value
            // would then throw.
            RTI.IRenvelope.InsertUnversionedNamespace(body);

            RTI.IRenvelope doc = XmlUtilities.FromXmlElement<RTI.IRenvelope>(body);

            if (doc != null)
            {
                // The as-cast yields null when RTI.Item is not an RTIEmployerPaymentSummary.
                RTI.RTIEmployerPaymentSummary rtiEps = doc.RTI.Item as RTI.RTIEmployerPaymentSummary;

                ValidateFinalSubmission(rtiEps.FinalSubmission, validationResults); // NB done first as required by 12A004!
            }

            // Because body is passed by ref, the caller receives this newly serialized element,
            // not the one it passed in.
            body = XmlUtilities.ToXmlElement(doc);

            // Restore the namespace - so we are XSD compliant (court of appeal!)
            body.Attributes["xmlns"].Value = xmlns;
        }

        private void ValidateFinalSubmission(RTI.RTIEmployerPaymentSummaryFinalSubmission finalSubmission, IValidationResults validationResults)
        {
            // A missing final-submission section leaves no ECON to check and adds no error.
            if (finalSubmission != null)
            {
                ValidateECON(validationResults, finalSubmission.ECON);
            }
        }

        /// <summary>
        /// Only an ECON that ECONValidator accepts as correctly formatted is checked further, and a
        /// malformed one adds no error here. A well-formed ECON that fails Validate adds one error
        /// against the "Company" key.
        /// </summary>
        private void ValidateECON(IValidationResults validationResults, string econ)
        {
            ECONValidator econValidator = new ECONValidator();
            if (!econValidator.IsCorrectFormat(econ))
                return;

            if (!econValidator.Validate(econ))
            {
                validationResults.AddError("The ECON is invalid. Please check the ECON issued by Revenue & Customs and enter the correct number before you continue.", "Company");
            }
        }
    }
}
