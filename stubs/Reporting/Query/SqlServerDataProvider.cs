// Stand-in for the query engine's SQL Server data provider
// (Sage.Query.Engine.DataProvider.SqlServer). It keeps its connection string and offers the
// report configuration service; it opens no connection. The folder of its reports is the
// connection string's "Data Folder" value, empty when the string has none.
using System;
using System.Data.Common;
using Sage.Query.Engine.Model.DataProvider;
using Sage.Reporting.Services;

namespace Sage.Query.Engine.DataProvider.SqlServer
{
    public class SqlServerDataProvider : IDataProvider, IServiceProvider, IReportConfigurationService
    {
        public object Configuration { get; set; }

        public object GetService(Type serviceType) => serviceType.IsInstanceOfType(this) ? this : null;

        public string GetFilePath(PathType type, PathOperation operation, string fileName) =>
            new DbConnectionStringBuilder { ConnectionString = (string)Configuration }.TryGetValue("Data Folder", out object folder) ? (string)folder : "";
    }
}
