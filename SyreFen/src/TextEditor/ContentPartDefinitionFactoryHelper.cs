namespace SyreFen.TextEditor
{
    using Sage.MMS.SAA.Client;
    using Sage.Workspace.Core;
    using SyreFen.HelperClasses;

    /// <summary>
    /// The content part definitions of the site's workspace store.
    /// </summary>
    public static class ContentPartDefinitionFactoryHelper
    {
        [System.CLSCompliant(false)]
        public static ContentPartDefinitionFactory DefinitionFactory
        {
            get { return new ContentPartDefinitionFactory(Paths.RootPath, WorkspaceHelper.Repository); }
        }
    }
}
