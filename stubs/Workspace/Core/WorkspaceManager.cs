// Stand-in for the framework's workspace manager (Sage.Workspace.Core.WorkspaceManager): the
// workspace store of a site's root folder, one store per folder however many managers are made,
// and whether the query editor is offered (appSettings "DisplayQueryEditor").
using System;
using System.Collections.Generic;
using System.IO;
using Sage.Common.Utilities;

namespace Sage.Workspace.Core
{
    public class WorkspaceManager
    {
        private static readonly Dictionary<string, V7WorkspaceInfoRepository> _stores = new Dictionary<string, V7WorkspaceInfoRepository>(StringComparer.OrdinalIgnoreCase);

        public WorkspaceManager(string rootPath, string layoutExtension)
        {
            string root = Path.GetFullPath(rootPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            if (!_stores.TryGetValue(root, out var store))
            {
                _stores.Add(root, store = new V7WorkspaceInfoRepository(root));
            }

            Repository = store;
        }

        public static bool DisplayQueryEditor
        {
            get { return bool.TryParse(ConfigurationHelper.ClientAppSettings["DisplayQueryEditor"], out var display) && display; }
        }

        public V7WorkspaceInfoRepository Repository { get; }
    }
}
