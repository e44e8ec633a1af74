namespace ValnoZa
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The .NET events of _DSGONumberEvents. Subscribing on a live control goes through
    /// _DSGONumberEvents_EventProvider, which advises one sink per handler.
    /// </summary>
    [ComEventInterface(typeof(_DSGONumberEvents), typeof(_DSGONumberEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DSGONumberEvents_Event
    {
        event _DSGONumberEvents_KeyPressEventHandler KeyPress;
        event _DSGONumberEvents_KeyDownEventHandler KeyDown;
        event _DSGONumberEvents_KeyUpEventHandler KeyUp;
        event _DSGONumberEvents_ClickEventHandler Click;
        event _DSGONumberEvents_ChangeEventHandler Change;
    }
}
