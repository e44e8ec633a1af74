namespace ZenreRex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The .NET events of _DSGOGridEvents. Subscribing on a live control goes through
    /// _DSGOGridEvents_EventProvider, which advises one sink per handler.
    /// </summary>
    [ComEventInterface(typeof(_DSGOGridEvents), typeof(_DSGOGridEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DSGOGridEvents_Event
    {
        event _DSGOGridEvents_KeyPressEventHandler KeyPress;
        event _DSGOGridEvents_KeyDownEventHandler KeyDown;
        event _DSGOGridEvents_KeyUpEventHandler KeyUp;
        event _DSGOGridEvents_ColumnSelChangeEventHandler ColumnSelChange;
        event _DSGOGridEvents_ItemSelChangeEventHandler ItemSelChange;
        event _DSGOGridEvents_SelChangeEventHandler SelChange;
        event _DSGOGridEvents_ValidateCellEventHandler ValidateCell;
        event _DSGOGridEvents_DblClkEventHandler DblClk;
        event _DSGOGridEvents_NewItemEventHandler NewItem;
        event _DSGOGridEvents_MouseClickEventHandler MouseClick;
        event _DSGOGridEvents_CaptionMouseClickEventHandler CaptionMouseClick;
        event _DSGOGridEvents_PreColumnSelChangeEventHandler PreColumnSelChange;
        event _DSGOGridEvents_PreItemSelChangeEventHandler PreItemSelChange;
        event _DSGOGridEvents_PreSelChangeEventHandler PreSelChange;
        event _DSGOGridEvents_ValidateOnChangeEventHandler ValidateOnChange;
        event _DSGOGridEvents_PopupEventHandler Popup;
        event _DSGOGridEvents_OLECompleteDragEventHandler OLECompleteDrag;
        event _DSGOGridEvents_OLEDragDropEventHandler OLEDragDrop;
        event _DSGOGridEvents_OLEDragOverEventHandler OLEDragOver;
        event _DSGOGridEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
        event _DSGOGridEvents_OLEStartDragEventHandler OLEStartDrag;
        event _DSGOGridEvents_PagedFillEventHandler PagedFill;
        event _DSGOGridEvents_ComboboxSelChangeEventHandler ComboboxSelChange;
        event _DSGOGridEvents_PreItemLostFocusEventHandler PreItemLostFocus;
        event _DSGOGridEvents_DrillDownButtonClickEventHandler DrillDownButtonClick;
    }
}
