/*
 * Builds the body of an employer payment summary message. BuildBody works out the date the summary
 * relates to and builds the header envelope. It then fills an EmployerPaymentSummary from the
 * client's EPS data through ten injected part builders, serializes the envelope and adds it to the
 * GovTalk message. Every part builder is optional: a null builder leaves its element null or, for
 * the two that write into the summary directly, does nothing. BuildBody also records whether a
 * payment for the period was included, and FillBuildFormCompleteArgs reads that record afterwards.
 */
using System;
using System.Xml;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public class EPSFormBuilder : RTIFormBuilder<EPSBuildFormCompleteArgs>
    {
        private readonly IEPSAccountBuilder _accountBuilder;
        private readonly IEPSDeclarationsBuilder _declarationsBuilder;
        private readonly IEPSEmployerRefsBuilder _employerRefsBuilder;
        private readonly IEPSEmploymentAllowanceIndicatorBuilder _employmentAllowanceIndicatorBuilder;
        private readonly IEPSFinalSubmissionBuilder _finalSubmissionBuilder;
        private readonly IEPSNoPaymentsSequenceBuilder _noPaymentsSequenceBuilder;
        private readonly IEPSPaymentBuilder _paymentBuilder;
        private readonly IEPSPeriodOfInactivityBuilder _periodOfInactivityBuilder;
        private readonly IEPSApprenticeshipLevyBuilder _apprenticeshipLevyBuilder;
        private readonly IEPSDeMinimisStateAidBuilder _deMinimisStateAidBuilder;

        /// <summary>
        /// deMinimisStateAidBuilder defaults to null, so callers that omit it produce summaries
        /// with a null DeMinimisStateAid.
        /// </summary>
        public EPSFormBuilder(SchemaData supportedSchema,
            IEPSEmployerRefsBuilder employerRefsBuilder,
            IEPSPaymentBuilder paymentBuilder,
            IEPSDeclarationsBuilder declarationsBuilder,
            IEPSFinalSubmissionBuilder finalSubmissionBuilder,
            IEPSNoPaymentsSequenceBuilder noPaymentsSequenceBuilder,
            IEPSPeriodOfInactivityBuilder periodOfInactivityBuilder,
            IEPSAccountBuilder accountBuilder,
            IEPSEmploymentAllowanceIndicatorBuilder employmentAllowanceIndicatorBuilder,
            IEPSApprenticeshipLevyBuilder apprenticeshipLevyBuilder,
            IHmrcFormValidator formValidator,
            IEPSDeMinimisStateAidBuilder deMinimisStateAidBuilder = null) : base(formValidator, supportedSchema)
        {
            _employerRefsBuilder = employerRefsBuilder;
            _paymentBuilder = paymentBuilder;
            _declarationsBuilder = declarationsBuilder;
            _accountBuilder = accountBuilder;
            _finalSubmissionBuilder = finalSubmissionBuilder;
            _noPaymentsSequenceBuilder = noPaymentsSequenceBuilder;
            _periodOfInactivityBuilder = periodOfInactivityBuilder;
            _employmentAllowanceIndicatorBuilder = employmentAllowanceIndicatorBuilder;
            _apprenticeshipLevyBuilder = apprenticeshipLevyBuilder;
            _deMinimisStateAidBuilder = deMinimisStateAidBuilder;
        }

        public override string MessageClass
        {
            get { return "HMRC-PAYE-RTI-EPS"; }
        }

        protected override string FormFileNameRoot
        {
            get { return "SgeEPS"; }
        }

        /// <summary>
        /// Year of the date returned by DateCalculator.YearEndDateForDate for the unadjusted
        /// PertainsToDate; the month 12 shift applied in BuildBody does not affect it.
        /// </summary>
        protected override int SchemaYear
        {
            get { return DateCalculator.YearEndDateForDate(this.SubmissionData.PertainsToDate).Year; }
        }

        /// <summary>
        /// Each Build helper below checks its part builder first and returns null when that builder
        /// is missing.
        /// </summary>
        private EPS.EPSEmpRefs BuildEmployerReferences(EmployerData employerData)
        {
            if (_employerRefsBuilder != null)
                return _employerRefsBuilder.Build(employerData);
            else
                return null;
        }

        private EPS.EPSAccount BuildAccount(EPSData data)
        {
            if (_accountBuilder != null)
                return _accountBuilder.Build(data);
            else
                return null;
        }

        /// <summary>
        /// Unlike most helpers, this one writes into eps itself, so it can only run once the
        /// summary object exists.
        /// </summary>
        private void BuildNoPaymentsSequence(EPS.EmployerPaymentSummary eps, EPSData data)
        {
            if (_noPaymentsSequenceBuilder != null)
                _noPaymentsSequenceBuilder.Build(data, eps);
        }

        private EPS.EPSPeriodOfInactivity BuildPeriodOfInactivity(EPSData data)
        {
            if (_periodOfInactivityBuilder != null)
                return _periodOfInactivityBuilder.Build(data);
            else
                return null;
        }

        private void BuildEmploymentAllowanceIndicator(EPS.EmployerPaymentSummary eps, EPSData data)
        {
            if (_employmentAllowanceIndicatorBuilder != null)
                _employmentAllowanceIndicatorBuilder.Build(eps, data);
        }

        /// <summary>
        /// This helper and the declarations and final submission helpers cast the builder's result
        /// to the EPS type; any other result type throws InvalidCastException.
        /// </summary>
        private EPS.EPSRecoverableAmountsYTD BuildPaymentForPeriod(EPSData data)
        {
            if (_paymentBuilder != null)
                return (EPS.EPSRecoverableAmountsYTD)_paymentBuilder.Build(data);
            else
                return null;
        }

        /// <summary>
        /// The declarations builder receives the final submission data as well as the declarations.
        /// </summary>
        private EPS.EPSQuestionsAndDeclarations BuildQuestionsAndDeclarations(EPSData data)
        {
            if (_declarationsBuilder != null)
                return (EPS.EPSQuestionsAndDeclarations)_declarationsBuilder.Build(data.FinalSubmission, data.Declarations);
            else
                return null;
        }

        private EPS.EPSFinalSubmission BuildFinalSubmission(RTIFinalSubmission data)
        {
            if (_finalSubmissionBuilder != null)
                return (EPS.EPSFinalSubmission)_finalSubmissionBuilder.Build(data);
            else
                return null;
        }

        private EPS.EPSApprenticeshipLevy BuildApprenticeshipLevy(EPSApprenticeshipLevyData data)
        {
            if(_apprenticeshipLevyBuilder != null)
                return _apprenticeshipLevyBuilder.Build(data);
            return null;
        }

        private EPS.DeMinimisStateAid BuildDeminimisStateAid(EPSData data)
        {
            if (_deMinimisStateAidBuilder != null)
                return _deMinimisStateAidBuilder.Build(data);
            return null;
        }

        /// <summary>
        /// Set in BuildBody and read by FillBuildFormCompleteArgs; it stays false until BuildBody
        /// has run.
        /// </summary>
        private bool _paymentForPeriodIncluded;

        protected override int BuildBody(GovTalkMessage message)
        {
            // Example for the adjustment below: if PaymentData.TaxMonth is 12 and PertainsToDate
            // falls in tax month 1, pertainsToDate moves back one year, so both the header and
            // RelatedTaxYear use the prior year. Null PaymentData or any other month pair keeps
            // PertainsToDate.
            EPSIRHeaderBuilder irHeaderBuilder = new EPSIRHeaderBuilder();

            // Payment data for tax month 12 sent in tax month 1 relates to the prior year
            DateTime pertainsToDate =(
                this.SubmissionData.ClientData.EPSData.PaymentData != null &&
                this.SubmissionData.ClientData.EPSData.PaymentData.TaxMonth == 12 && 
                DateCalculator.GetTaxMonth(this.SubmissionData.PertainsToDate) == 1)
                ? this.SubmissionData.PertainsToDate.AddYears(-1) : this.SubmissionData.PertainsToDate;

            EPS.IRenvelope form = irHeaderBuilder.Build(pertainsToDate, this.SubmissionData.ClientData.EmployerData, this.SubmissionData.ClientData.Credentials);

            // EPSData is used without a null check, both here and in the date adjustment above, so
            // ClientData.EPSData must be set before BuildBody runs.
            EPSData data = this.SubmissionData.ClientData.EPSData;
            // The initializer calls the helpers in the listed order; each one returns its element
            // or null.
            EPS.EmployerPaymentSummary eps = new EPS.EmployerPaymentSummary
            {
                EmpRefs = BuildEmployerReferences(this.SubmissionData.ClientData.EmployerData),
                RelatedTaxYear = BuildRelatedTaxYear(pertainsToDate),
                PeriodOfInactivity = BuildPeriodOfInactivity(data),
                RecoverableAmountsYTD = BuildPaymentForPeriod(data),
                Account = BuildAccount(data),
                FinalSubmission = BuildFinalSubmission(data.FinalSubmission),
                QuestionsAndDeclarations = BuildQuestionsAndDeclarations(data),
                ApprenticeshipLevy = BuildApprenticeshipLevy(data.ApprenticeshipLevyData),
                DeMinimisStateAid = BuildDeminimisStateAid(data)
            };
            // These two run after the initializer because they set fields on eps rather than
            // returning an element.
            BuildEmploymentAllowanceIndicator(eps, data);
            BuildNoPaymentsSequence(eps, data);
            
            form.EmployerPaymentSummary = eps;

            // NoPaymentForPeriod true stores false, and the reverse.
            _paymentForPeriodIncluded = !data.NoPaymentForPeriod;

            // The whole envelope, header included, is serialized to an XmlElement before it
            // becomes the message body.
            AddBodyToMessage(XmlUtilities.ToXmlElement(form), message);

            return 1;
        }

        protected override void FillBuildFormCompleteArgs(EPSBuildFormCompleteArgs args)
        {
            EPSFormArgsBuilder.FillBuildFormCompleteArgs(args, this.SubmissionClientData.EPSData, _paymentForPeriodIncluded);
        }

        /// <summary>
        /// Adds the unversioned namespace to body, reads it back as an envelope, sets the header's
        /// IRmark value and serializes the result.
        /// </summary>
        protected override XmlElement InsertIRMark(XmlElement body, string irMark)
        {
            EPS.IRenvelope.InsertUnversionedNamespace(body);
            EPS.IRenvelope form = XmlUtilities.FromXmlElement<EPS.IRenvelope>(body);
            form.IRheader.IRmark.Value = irMark;
            return XmlUtilities.ToXmlElement(form);
        }
    }
}
