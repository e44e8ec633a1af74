namespace ESubs.Model
{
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
}
