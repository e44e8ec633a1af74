// Stand-in for the framework's contract enum of permission target kinds (Sage.Common.Contracts).
// The desktop checks commands as 3, workspaces as 4 and process maps as 7.
namespace Sage.Common.Contracts
{
    public enum TargetType
    {
        Form = 1,
        Page = 2,
        Task = 3,
        Workspace = 4,
        Card = 5,
        List = 6,
        ProcessMap = 7,
        ReportPage = 8,
        Person = 9
    }
}
