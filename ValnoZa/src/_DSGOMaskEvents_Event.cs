namespace ValnoZa
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The .NET events of _DSGOMaskEvents. Subscribing on a live control goes through
    /// _DSGOMaskEvents_EventProvider, which advises one sink per handler.
    /// </summary>
    [ComEventInterface(typeof(_DSGOMaskEvents), typeof(_DSGOMaskEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DSGOMaskEvents_Event
    {
        event _DSGOMaskEvents_KeyPressEventHandler KeyPress;
        event _DSGOMaskEvents_KeyDownEventHandler KeyDown;
        event _DSGOMaskEvents_KeyUpEventHandler KeyUp;
        event _DSGOMaskEvents_ClickEventHandler Click;
        event _DSGOMaskEvents_ChangeEventHandler Change;
    }
}
