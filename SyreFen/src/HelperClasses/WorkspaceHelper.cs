namespace SyreFen.HelperClasses
{
    using System.IO;
    using System.Linq;
    using Sage.MMS.SAA.Client;
    using Sage.Workspace.Core;

    /// <summary>
    /// The workspace store of the site, and the checks of the names workspaces and content parts
    /// are saved under.
    /// </summary>
    public static class WorkspaceHelper
    {
        /// <summary>
        /// The store of the site's root folder: the one the content-part designer's workspace
        /// manager holds too.
        /// </summary>
        [System.CLSCompliant(false)]
        public static V7WorkspaceInfoRepository Repository
        {
            get { return new WorkspaceManager(Paths.RootPath, ".json").Repository; }
        }

        /// <summary>
        /// A name is valid when it is not blank and can be a file name.
        /// </summary>
        public static bool IsValidName(string name)
        {
            return !string.IsNullOrWhiteSpace(name)
                && name.IndexOfAny(Path.GetInvalidFileNameChars().Concat("<>:\"/\\|?*").ToArray()) < 0;
        }

        /// <summary>
        /// Whether no workspace (checkWorkspace) or no content part of the store has the name.
        /// </summary>
        public static bool IsUniqueName(string name, bool checkWorkspace)
        {
            return checkWorkspace ? !Repository.Workspaces.ContainsKey(name) : !Repository.Views.ContainsKey(name);
        }
    }
}
