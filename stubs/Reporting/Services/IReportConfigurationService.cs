// Stand-in for the reporting services' report configuration (Sage.Reporting.Services): where a
// data source keeps its files.
namespace Sage.Reporting.Services
{
    public enum PathType
    {
        Data,
    }

    public enum PathOperation
    {
        Read,
    }

    public interface IReportConfigurationService
    {
        string GetFilePath(PathType type, PathOperation operation, string fileName);
    }
}
