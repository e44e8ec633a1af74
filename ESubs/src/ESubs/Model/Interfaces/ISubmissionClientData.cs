/*
 * Sets out what the host supplies for a submission: a generic provider lookup, one data property
 * for each form kind, the dates, schema numbers and addresses of the run, and callbacks to the
 * host. IBatchSubmissionClientData moves through companies one at a time. Its move methods return
 * bool, and its PrepareData takes a date.
 */
using System;
using System.Collections.Generic;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// The host's data for a submission, read through the host's providers.
    /// </summary>
    public interface ISubmissionClientData
    {
        T GetProvider<T>();
        ClientOptions Options { get; }
        bool TestSubmission { get; }
        ApplicationData ApplicationData { get; }
        SubmissionCredentials Credentials { get; }
        IList<EmployeeData> EmployeeData { get; }
        VATData VATData { get; }
        ECSLData ECSLData { get; }
        CISRequestData CISRequestData { get; }
        CISReturnData CISReturnData { get; }
        /// <summary>
        /// P35PartData, P35P14Data and P14PartData all share the P35P14Data type, so the property
        /// chosen, not the type, tells which part is meant.
        /// </summary>
        P35P14Data P35PartData { get; }
        P38AData P38AData { get; }
        List<P45StarterData> P45StarterData { get; }
        List<P45LeaverData> P45LeaverData { get; }
        List<P46Data> P46Data { get; }
        List<P46CarData> P46CarData { get; }
        EmployerData EmployerData { get; }
        EASData EASData { get; }
        EPSData EPSData { get; }
        FPSData FPSData { get; }
        EYUData EYUData { get; }
        List<NVREmployeeData> NVREmployeeData { get; }
        P35P14Data P35P14Data { get; }
        P35P14Data P14PartData { get; }
        /// <summary>
        /// These seven members are settable, unlike the form data above.
        /// </summary>
        DateTime PertainsToDate { get; set; }
        int PertainsToYearEnd { get; set; }
        int InYearSchema { get; set; }
        int InYearSchemaVersion { get; set; }
        string InitialUrl { get; set; }
        string ReconnectUrl { get; set; }
        bool Reconnecting { get; set; }
        string SubmissionFormFolderPath { get; }
        void NotifySubmissionPosted();
        bool NotifySubmissionComplete(SubmissionStateData submissionState);
        bool ConfigureAllEmployeeItems();
        bool DeleteEmployeeItems(int[] vArray);
        void ReloadFormSpecificData();
        void ReleaseClientDataProviders();
    }

    /// <summary>
    /// The host's data for a batch: one company's submission at a time.
    /// </summary>
    public interface IBatchSubmissionClientData
    {
        EmployerData EmployerData { get; }
        bool MoveFirstSubmission();
        bool MoveNextSubmission();
        /// <summary>
        /// Takes a DateTime, whereas IBatchSubmissionData.PrepareData takes the version check
        /// answer.
        /// </summary>
        bool PrepareData(DateTime date);
        int BatchSubmissionCount { get; }
    }
}
