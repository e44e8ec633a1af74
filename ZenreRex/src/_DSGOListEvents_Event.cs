namespace ZenreRex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The .NET events of _DSGOListEvents. Subscribing on a live control goes through
    /// _DSGOListEvents_EventProvider, which advises one sink per handler.
    /// </summary>
    [ComEventInterface(typeof(_DSGOListEvents), typeof(_DSGOListEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DSGOListEvents_Event
    {
        event _DSGOListEvents_KeyPressEventHandler KeyPress;
        event _DSGOListEvents_KeyDownEventHandler KeyDown;
        event _DSGOListEvents_KeyUpEventHandler KeyUp;
        event _DSGOListEvents_SelChangeEventHandler SelChange;
        event _DSGOListEvents_DblClkEventHandler DblClk;
        event _DSGOListEvents_MouseClickEventHandler MouseClick;
        event _DSGOListEvents_CaptionMouseClickEventHandler CaptionMouseClick;
        event _DSGOListEvents_PreSelChangeEventHandler PreSelChange;
        event _DSGOListEvents_PagedFillEventHandler PagedFill;
        event _DSGOListEvents_OLECompleteDragEventHandler OLECompleteDrag;
        event _DSGOListEvents_OLEDragDropEventHandler OLEDragDrop;
        event _DSGOListEvents_OLEDragOverEventHandler OLEDragOver;
        event _DSGOListEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
        event _DSGOListEvents_OLEStartDragEventHandler OLEStartDrag;
        event _DSGOListEvents_StateChangeEventHandler StateChange;
        event _DSGOListEvents_PostStateChangeEventHandler PostStateChange;
        event _DSGOListEvents_PreItemLostFocusEventHandler PreItemLostFocus;
        event _DSGOListEvents_DrillDownButtonClickEventHandler DrillDownButtonClick;
    }
}
