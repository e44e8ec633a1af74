// Stand-in for the reporting engine's entry point (Sage.Reporting.Engine.Integration): creating
// an engine hands its host a site, from which the host gets the engine's services.
using System;

namespace Sage.Reporting.Engine.Integration
{
    public interface IReportingEngineHost
    {
        IReportingEngineSite Site { get; set; }

        object GetService(Guid identifier);
    }

    public interface IReportingEngineSite
    {
        object GetService(Guid identifier);
    }

    public interface IReportingEngine
    {
        void CreateInstance(IReportingEngineHost host);
    }

    public class ReportingEngine : IReportingEngine
    {
        public void CreateInstance(IReportingEngineHost host) => host.Site = new ReportingEngineSite();
    }

    public static class ServiceIdentifiers
    {
        public static readonly Guid Export = new Guid("d88ddfc2-9cfc-4bda-ba53-d704fca7c66e");
        public static readonly Guid Preview = new Guid("2ea5175a-542b-452d-a772-2b41f4aae6a9");
        public static readonly Guid ReportInformation = new Guid("aafd2296-89b2-4ea2-8d93-c9d44bd06a81");
        public static readonly Guid DataSourceRegistration = new Guid("82498f67-415b-41be-886c-30a70880e547");
        public static readonly Guid InPlaceDesignHostService = new Guid("f49901ac-1ae3-4d43-8418-e39e1d8ec67b");
    }
}
