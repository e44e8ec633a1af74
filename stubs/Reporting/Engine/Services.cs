// Stand-in for the reporting engine's service interfaces and export options
// (Sage.Reporting.Engine.Integration): the services a host gets from the engine's site, and the
// services a host offers back to the engine.
using System;
using System.Collections.Specialized;
using System.Drawing;

namespace Sage.Reporting.Engine.Integration
{
    public enum ExportType
    {
        ReportPrinter = 0,
        ReportAcrobat = 1,
        Html = 2,
    }

    [Flags]
    public enum ExportFlags
    {
        None = 0,
        FileMode = 1,
    }

    public interface IExportService
    {
        OrderedDictionary Criteria { get; }

        void SetAttribute(string name, object value);

        void RegisterService(string name, object service);

        void Load(string fileName);

        void Run(ExportType type, string outputFileName, ExportFlags flags);

        void Abort();
    }

    public interface IPreviewService
    {
        OrderedDictionary Criteria { get; }

        bool Visible { get; set; }

        void SetAttribute(string name, object value);

        void RegisterService(string name, object service);

        void Load(string fileName);

        bool Run(bool interactive);

        void Attach(IntPtr window);

        void Detach();
    }

    public interface IReportInformation
    {
        object GetAttribute(string name);
    }

    public interface IReportInformationService
    {
        IReportInformation GetInformation(string fileName);
    }

    public interface IDataSourceRegistrationService
    {
        void Register(string name, string dataProvider, string fileName, string configuration);

        void Unregister(string name);
    }

    public interface IDataSourceRegistrationService2 : IDataSourceRegistrationService
    {
        void RegisterAlias(string alias, string name);
    }

    public interface IStatusBarService
    {
        void SetCurrentPage(int page);

        void SetPageCount(int count);

        void SetImage(Image image);

        void OnBeforeExecution();

        void OnExecutionComplete(Exception e);
    }

    public interface IInPlaceDesignHostService
    {
        IntPtr CreateInstance();
    }
}
