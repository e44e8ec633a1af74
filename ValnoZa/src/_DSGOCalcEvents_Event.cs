namespace ValnoZa
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The .NET events of _DSGOCalcEvents. Subscribing on a live control goes through
    /// _DSGOCalcEvents_EventProvider, which advises one sink per handler.
    /// </summary>
    [ComEventInterface(typeof(_DSGOCalcEvents), typeof(_DSGOCalcEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DSGOCalcEvents_Event
    {
        event _DSGOCalcEvents_KeyPressEventHandler KeyPress;
        event _DSGOCalcEvents_KeyDownEventHandler KeyDown;
        event _DSGOCalcEvents_KeyUpEventHandler KeyUp;
        event _DSGOCalcEvents_ClickEventHandler Click;
        event _DSGOCalcEvents_ChangeEventHandler Change;
    }
}
