/*
 * Builds the CIS300 monthly return GovTalk message body from SubmissionData. BuildBody gets the IR
 * envelope header from CISReturnIRHeaderBuilder, then adds the contractor, the nil-return marker,
 * one subcontractor entry per record and a single declarations block. It serialises the envelope
 * into the message body and returns the subcontractor count through _formCount. After the message
 * passes validation, PerformPostValidationActions computes the IRmark from the validated XML and
 * writes it into the header placeholder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ESubs.Model.Interfaces;
using ESubs.Model.Interfaces.Messaging.HMRC;
using ESubs.Model.CISReturn;
using IRheaderDefaultCurrency = ESubs.Model.CISReturn.IRheaderDefaultCurrency;
using IRheaderIRmark = ESubs.Model.CISReturn.IRheaderIRmark;
using IRheaderIRmarkType = ESubs.Model.CISReturn.IRheaderIRmarkType;
using IRheaderKey = ESubs.Model.CISReturn.IRheaderKey;
using IRheaderPrincipal = ESubs.Model.CISReturn.IRheaderPrincipal;
using mov_YesNoType = ESubs.Model.CISReturn.mov_YesNoType;
using mov_WorkHomeType = ESubs.Model.CISReturn.mov_WorkHomeType;

namespace ESubs.Model
{
    /// <summary>
    /// Builds a HMRC CIS Return Form
    /// </summary>
    public class CISReturnFormBuilder : HmrcFormBuilder<BuildFormCompleteArgs>
    {
        /// <summary>
        /// Returns false, so the base class builds the XML file name without a time stamp.
        /// </summary>
        public override bool IsXmlFileNameTimeStamped
        {
            get { return false; }
        }

        public override string MessageClass
        {
            get { return "IR-CIS-CIS300MR"; }
        }

        protected override string FormFileNameRoot
        {
            get { return "SgECISReturn"; }
        }

        /// <summary>
        /// Set by CreateSubContractors during BuildBody and returned as BuildBody's result, so it
        /// holds the subcontractor count of the latest build.
        /// </summary>
        private int _formCount;

        /// <summary>
        /// These GovTalk keys use the same two employer values as the IR header keys built in
        /// CISReturnIRHeaderBuilder.
        /// </summary>
        public override GovTalkMessageGovTalkDetailsKey[] CreateKeys(ISubmissionData submissionData)
        {
            return new[]
                {
                    new GovTalkMessageGovTalkDetailsKey
                        {
                            Type  = "TaxOfficeNumber",
                            Value = submissionData.ClientData.EmployerData.TaxDistrict
                        },
                    new GovTalkMessageGovTalkDetailsKey
                        {
                            Type  = "TaxOfficeReference",
                            Value = submissionData.ClientData.EmployerData.TaxReference
                        }
                };
        }

        protected override IHmrcFormValidator GetValidator()
        {
            return new CISReturnFormValidator(new GovTalkHeaderValidator());
        }

        protected override int BuildBody(GovTalkMessage message)
        {
            var irHeaderBuilder = new CISReturnIRHeaderBuilder();
            IRenvelope result = irHeaderBuilder.BuildCommonData(SubmissionData.PertainsToDate, SubmissionData.ClientData.EmployerData, SubmissionData.ClientData.Credentials);
            CISReturnData cisData = SubmissionData.ClientData.CISReturnData;
            var cisreturn = new CISreturn
                {
                    Contractor     = CreateContractor(cisData.Contractor),
                };
            // NilReturn is only set for Yes; for any other value the element stays unset.
            if (cisData.NilReturnDeclaration == YesNoNAType1.Yes)
            {
                cisreturn.NilReturn = "yes";
            }
            // Subcontractors are built even for a nil return; their money fields are then null.
            cisreturn.Subcontractor     = CreateSubContractors(cisData);
            cisreturn.Declarations      = CreateDeclarations(cisData);

            result.CISreturn            = cisreturn;
            message.Body.Any = new[] { result.ToXmlElement() };
            return _formCount;
        }

        /// <summary>
        /// Runs after validation, because the IRmark is computed over the validated XML and then
        /// replaces the empty placeholder value set in the header.
        /// </summary>
        protected override void PerformPostValidationActions(GovTalkMessage message, XmlDocument messageXml)
        {
            AddIRMark(message, messageXml);
        }

        private static CISreturnContractor CreateContractor(CISContractorData contractorData)
        {
            if (contractorData == null)
                return null;

            return new CISreturnContractor
                {
                    AOref = contractorData.AccountsOfficeRef,
                    UTR   = contractorData.UTR
                };
        }

        /// <summary>
        /// Each entry is built independently by CISReturnSubcontractorBuilder, in the order of
        /// cisData.Subcontractors.
        /// </summary>
        private CISreturnSubcontractor[] CreateSubContractors(CISReturnData cisData)
        {
            var subcontractors = new List<CISreturnSubcontractor>();

            _formCount = cisData.Subcontractors.Count;

            var builder = new CISReturnSubcontractorBuilder();
            foreach (CISSubcontractorData csd in cisData.Subcontractors)
            {
                CISreturnSubcontractor subcontractor = builder.Build(cisData, csd);
                subcontractors.Add(subcontractor);
            }
            return subcontractors.ToArray();
        }

        private static CISreturnDeclarations[] CreateDeclarations(CISReturnData cisData)
        {
            var declarations = new CISreturnDeclarations();

            // For a nil return the employment-status and verification answers are left out; an NA
            // answer also leaves them unset.
            if(cisData.NilReturnDeclaration != YesNoNAType1.Yes)
            {
                switch (cisData.EmploymentStatusDeclaration)
                {
                    case YesNoNAType1.Yes:
                        declarations.EmploymentStatus = "yes";
                        break;
                    case YesNoNAType1.No:
                        declarations.EmploymentStatus = "no";
                        break;
                }
                switch (cisData.VerificationDeclaration)
                {
                    case YesNoNAType1.Yes:
                        declarations.Verification = "yes";
                        break;
                    case YesNoNAType1.No:
                        declarations.Verification = "no";
                        break;
                }
            }
            // InformationCorrect is set to "yes" unconditionally; the data's
            // InformationCorrectDeclaration is not read here.
            declarations.InformationCorrect = "yes";
            if (cisData.InactivityDeclaration == YesNoNAType1.Yes)
            {
                declarations.Inactivity = "yes";
            }

            return new[]
                {
                    declarations
                };
        }

        /// <summary>
        /// Reads back the first body element as an IRenvelope, writes the generated mark into
        /// IRheader.IRmark and re-serialises it to replace the body; a null first element leaves
        /// the body unchanged.
        /// </summary>
        private static void AddIRMark(GovTalkMessage message, XmlDocument versusXml)
        {
            XmlElement root = message.Body.Any[0];

            if (root != null)
            {
                IRenvelope envelope = root.FromXmlElement<IRenvelope>();
                envelope.IRheader.IRmark.Value = IRMarkGenerator.GenerateIRMark(versusXml);
                message.Body.Any = new[] {envelope.ToXmlElement()};
            }
        }
    }
}
