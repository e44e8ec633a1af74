namespace ValnoZa
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The .NET events of _DSGODateEvents. Subscribing on a live control goes through
    /// _DSGODateEvents_EventProvider, which advises one sink per handler.
    /// </summary>
    [ComEventInterface(typeof(_DSGODateEvents), typeof(_DSGODateEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DSGODateEvents_Event
    {
        event _DSGODateEvents_KeyPressEventHandler KeyPress;
        event _DSGODateEvents_KeyDownEventHandler KeyDown;
        event _DSGODateEvents_KeyUpEventHandler KeyUp;
        event _DSGODateEvents_ClickEventHandler Click;
        event _DSGODateEvents_ChangeEventHandler Change;
    }
}
