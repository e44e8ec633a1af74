namespace ZenreRex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of _DSGOGridEvents_Event, each handed to the add_ and remove_ methods of the
    /// other part of this class, and the Finalize that Dispose calls.
    /// </summary>
    internal sealed partial class _DSGOGridEvents_EventProvider
    {
        event _DSGOGridEvents_KeyPressEventHandler _DSGOGridEvents_Event.KeyPress
        {
            add { add_KeyPress(value); }
            remove { remove_KeyPress(value); }
        }

        event _DSGOGridEvents_KeyDownEventHandler _DSGOGridEvents_Event.KeyDown
        {
            add { add_KeyDown(value); }
            remove { remove_KeyDown(value); }
        }

        event _DSGOGridEvents_KeyUpEventHandler _DSGOGridEvents_Event.KeyUp
        {
            add { add_KeyUp(value); }
            remove { remove_KeyUp(value); }
        }

        event _DSGOGridEvents_ColumnSelChangeEventHandler _DSGOGridEvents_Event.ColumnSelChange
        {
            add { add_ColumnSelChange(value); }
            remove { remove_ColumnSelChange(value); }
        }

        event _DSGOGridEvents_ItemSelChangeEventHandler _DSGOGridEvents_Event.ItemSelChange
        {
            add { add_ItemSelChange(value); }
            remove { remove_ItemSelChange(value); }
        }

        event _DSGOGridEvents_SelChangeEventHandler _DSGOGridEvents_Event.SelChange
        {
            add { add_SelChange(value); }
            remove { remove_SelChange(value); }
        }

        event _DSGOGridEvents_ValidateCellEventHandler _DSGOGridEvents_Event.ValidateCell
        {
            add { add_ValidateCell(value); }
            remove { remove_ValidateCell(value); }
        }

        event _DSGOGridEvents_DblClkEventHandler _DSGOGridEvents_Event.DblClk
        {
            add { add_DblClk(value); }
            remove { remove_DblClk(value); }
        }

        event _DSGOGridEvents_NewItemEventHandler _DSGOGridEvents_Event.NewItem
        {
            add { add_NewItem(value); }
            remove { remove_NewItem(value); }
        }

        event _DSGOGridEvents_MouseClickEventHandler _DSGOGridEvents_Event.MouseClick
        {
            add { add_MouseClick(value); }
            remove { remove_MouseClick(value); }
        }

        event _DSGOGridEvents_CaptionMouseClickEventHandler _DSGOGridEvents_Event.CaptionMouseClick
        {
            add { add_CaptionMouseClick(value); }
            remove { remove_CaptionMouseClick(value); }
        }

        event _DSGOGridEvents_PreColumnSelChangeEventHandler _DSGOGridEvents_Event.PreColumnSelChange
        {
            add { add_PreColumnSelChange(value); }
            remove { remove_PreColumnSelChange(value); }
        }

        event _DSGOGridEvents_PreItemSelChangeEventHandler _DSGOGridEvents_Event.PreItemSelChange
        {
            add { add_PreItemSelChange(value); }
            remove { remove_PreItemSelChange(value); }
        }

        event _DSGOGridEvents_PreSelChangeEventHandler _DSGOGridEvents_Event.PreSelChange
        {
            add { add_PreSelChange(value); }
            remove { remove_PreSelChange(value); }
        }

        event _DSGOGridEvents_ValidateOnChangeEventHandler _DSGOGridEvents_Event.ValidateOnChange
        {
            add { add_ValidateOnChange(value); }
            remove { remove_ValidateOnChange(value); }
        }

        event _DSGOGridEvents_PopupEventHandler _DSGOGridEvents_Event.Popup
        {
            add { add_Popup(value); }
            remove { remove_Popup(value); }
        }

        event _DSGOGridEvents_OLECompleteDragEventHandler _DSGOGridEvents_Event.OLECompleteDrag
        {
            add { add_OLECompleteDrag(value); }
            remove { remove_OLECompleteDrag(value); }
        }

        event _DSGOGridEvents_OLEDragDropEventHandler _DSGOGridEvents_Event.OLEDragDrop
        {
            add { add_OLEDragDrop(value); }
            remove { remove_OLEDragDrop(value); }
        }

        event _DSGOGridEvents_OLEDragOverEventHandler _DSGOGridEvents_Event.OLEDragOver
        {
            add { add_OLEDragOver(value); }
            remove { remove_OLEDragOver(value); }
        }

        event _DSGOGridEvents_OLEGiveFeedbackEventHandler _DSGOGridEvents_Event.OLEGiveFeedback
        {
            add { add_OLEGiveFeedback(value); }
            remove { remove_OLEGiveFeedback(value); }
        }

        event _DSGOGridEvents_OLEStartDragEventHandler _DSGOGridEvents_Event.OLEStartDrag
        {
            add { add_OLEStartDrag(value); }
            remove { remove_OLEStartDrag(value); }
        }

        event _DSGOGridEvents_PagedFillEventHandler _DSGOGridEvents_Event.PagedFill
        {
            add { add_PagedFill(value); }
            remove { remove_PagedFill(value); }
        }

        event _DSGOGridEvents_ComboboxSelChangeEventHandler _DSGOGridEvents_Event.ComboboxSelChange
        {
            add { add_ComboboxSelChange(value); }
            remove { remove_ComboboxSelChange(value); }
        }

        event _DSGOGridEvents_PreItemLostFocusEventHandler _DSGOGridEvents_Event.PreItemLostFocus
        {
            add { add_PreItemLostFocus(value); }
            remove { remove_PreItemLostFocus(value); }
        }

        event _DSGOGridEvents_DrillDownButtonClickEventHandler _DSGOGridEvents_Event.DrillDownButtonClick
        {
            add { add_DrillDownButtonClick(value); }
            remove { remove_DrillDownButtonClick(value); }
        }

        /// <summary>
        /// Unadvises every sink still listed and releases the connection point, as the last
        /// remove does.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                foreach (_DSGOGridEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                {
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
