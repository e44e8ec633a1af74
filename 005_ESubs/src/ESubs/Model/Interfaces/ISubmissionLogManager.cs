using System.Collections.Generic;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// The log of submissions made: its entries, their details, reconnection and deletion.
    /// </summary>
    public interface ISubmissionLogManager
    {
        string LogFilePath { get; set; }
        List<SubmissionStateData> LogEntries { get; }
        ILogDetails ReadLogDetails(SubmissionStateData logEntry);
        SubmissionResult ReconnectSubmission(SubmissionStateData submissionStateData);
        bool UpdateSubmission(SubmissionStateData submissionState);
        bool DeleteSubmissions(List<SubmissionStateData> submissions);
        bool IsPastGatewayExpiryDate(SubmissionStateData submissionState);
    }

    /// <summary>
    /// What the host asks the submission log about its EPS submissions.
    /// </summary>
    public interface IEPSSubmissionLogManager
    {
        IEPSSummary GetLatestSuccessfulEPSData(int taxYearStart);
        bool GetEPSIssueFlag(int taxYearStart);
        bool SetEPSIssueFlag(int taxYearStart, bool value);
    }

    /// <summary>
    /// The amounts of the latest successful EPS of a tax year.
    /// </summary>
    public interface IEPSSummary
    {
        int TaxMonth { get; }
        double SMPRecovered { get; }
        double SPPRecovered { get; }
        double SAPRecovered { get; }
        double ShPPRecovered { get; }
        double SPBPRecovered { get; }
        double NICCompensationOnSMP { get; }
        double NICCompensationOnSPP { get; }
        double NICCompensationOnSAP { get; }
        double NICCompensationOnShPP { get; }
        double NICCompensationOnSPBP { get; }
        double CISDeductionsSuffered { get; }
        double NICsHoliday { get; }
    }

    /// <summary>
    /// Takes the host's old log entries into a log of the module.
    /// </summary>
    public interface ISubmissionLogConverter
    {
        bool Convert(ISubmissionLogConverterDataProvider1 dataProvider);
        SubLogConversionStatus HasConvertedLogEntries();
        void SetCompanyId(string companyId);
    }

    /// <summary>
    /// Picks up a submission left without its final answer, for the host's data.
    /// </summary>
    public interface ISubmissionReconnector
    {
        SubmissionResult ReconnectSubmission(SubmissionStateData submissionStateData, IOutgoingFormData clientData);
    }
}
