// Stand-in for the framework's workspace manager (Sage.Workspace.Core.WorkspaceManager): the
// workspace store of a site's root folder, and whether the query editor is offered (appSettings
// "DisplayQueryEditor").
using Sage.Common.Utilities;

namespace Sage.Workspace.Core
{
    public class WorkspaceManager
    {
        public WorkspaceManager(string rootPath, string layoutExtension)
        {
            Repository = new V7WorkspaceInfoRepository(rootPath);
        }

        public static bool DisplayQueryEditor
        {
            get { return bool.TryParse(ConfigurationHelper.ClientAppSettings["DisplayQueryEditor"], out var display) && display; }
        }

        public V7WorkspaceInfoRepository Repository { get; }
    }
}
