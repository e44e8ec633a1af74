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
        private static V7WorkspaceInfoRepository _repository;

        /// <summary>
        /// The store of the site's root folder, opened on first use.
        /// </summary>
        [System.CLSCompliant(false)]
        public static V7WorkspaceInfoRepository Repository
        {
            get { return _repository ?? (_repository = new V7WorkspaceInfoRepository(Paths.RootPath)); }
            set { _repository = value; }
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
