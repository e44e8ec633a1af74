using System;

namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// Turns the year-to-date figures of an FPS or an EYU into corrections against the summary of
    /// what was reported before, and keeps that summary up to date.
    /// </summary>
    public interface ICorrectionDataManager
    {
        void Initialise(ISubmissionClientData clientData);
        FPSData CalculateDifferences(FPSData originalData);
        EYUData CalculateDifferences(EYUData originalData);
        void AddOrUpdateFPSSummaryFromFPS();
        void UpdateFPSSummaryFromEYU();
    }

    /// <summary>
    /// Corrections of FPS data against the stored summary.
    /// </summary>
    public interface IFPSDataManager
    {
        FPSData CalculateDifferences(FPSData originalData);
        void AddOrUpdatePeriodData();
    }

    /// <summary>
    /// Corrections of EYU data against the stored summary.
    /// </summary>
    public interface IEYUDataManager
    {
        EYUData CalculateDifferences(EYUData originalData);
        void AddOrUpdatePeriodData();
    }

    /// <summary>
    /// The stored summary of the figures reported for each employment.
    /// </summary>
    public interface ISummaryLogManager
    {
        string LogFilePath { get; set; }
        FPSEmploymentData GetFPSSummary(int employeeReference, string payrollId, DateTime pertainsToDate);
        void AddOrUpdateFPSSummary(FPSData data);
        void AddOrUpdateFPSSummary(EYUData data);
    }
}
