// Stand-in for the framework's kinds of desktop action (Sage.Common.UI.ActionType).
namespace Sage.Common.UI
{
    public enum ActionType
    {
        None,
        NothingPerformed,
        Undefined,
        Form,
        OpenWindow,
        Workspace,
        WebWorkspace,
        DrillDown,
        ProcessMap,
        Report,
        Command,
        Assembly,
        Method,
        URL,
        AddIn,
        RegisterType,
        Inbuilt
    }
}
