/*
 * Contract creating SageTalkMessage instances from ISubmissionData: update check, version check,
 * initial and final messages. The update check also has an overload taking product family, name
 * and version, tax district, tax reference and submit date as separate arguments, so it can be
 * called without submission data.
 */
using ESubs.Model.Interfaces;
using System;
namespace ESubs.Model
{
    public interface ISageMessageFactory
    {
        SageTalkMessage CreateUpdateCheckMessage(ProductFamilyType productType, string productName, Version productVersion, string taxDistrict, string taxReference, DateTime submitDate);
        SageTalkMessage CreateUpdateCheckMessage(ISubmissionData submissionData);
        SageTalkMessage CreateVersionCheckMessage(ISubmissionData submissionData);
        SageTalkMessage CreateInitialMessage(ISubmissionData submissionData);
        SageTalkMessage CreateFinalMessage(ISubmissionData submissionData);
    }
}
