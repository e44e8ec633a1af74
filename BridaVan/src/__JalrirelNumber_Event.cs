namespace BridaVan {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The .NET events of __JalrirelNumber; subscribing on a live control goes through
    /// __JalrirelNumber_EventProvider, which advises one sink per handler.
    /// </summary>
    [ComEventInterface(typeof(__JalrirelNumber), typeof(__JalrirelNumber_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface __JalrirelNumber_Event {
        event __JalrirelNumber_ClickEventHandler Click;
        event __JalrirelNumber_KeyDownEventHandler KeyDown;
        event __JalrirelNumber_KeyPressEventHandler KeyPress;
        event __JalrirelNumber_KeyUpEventHandler KeyUp;
        event __JalrirelNumber_ChangeEventHandler Change;
    }
}
