// Stand-in for the framework's layout information (Sage.Workspace.Core.LayoutInfo): a workspace
// layout of the store, its name, description and layout JSON.
namespace Sage.Workspace.Core
{
    public class LayoutInfo
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public string LayoutData { get; set; }
    }
}
