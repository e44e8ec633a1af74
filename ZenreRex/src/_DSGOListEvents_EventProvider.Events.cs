namespace ZenreRex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of _DSGOListEvents_Event, each handed to the add_ and remove_ methods of the
    /// other part of this class, and the Finalize that Dispose calls.
    /// </summary>
    internal sealed partial class _DSGOListEvents_EventProvider
    {
        event _DSGOListEvents_KeyPressEventHandler _DSGOListEvents_Event.KeyPress
        {
            add { add_KeyPress(value); }
            remove { remove_KeyPress(value); }
        }

        event _DSGOListEvents_KeyDownEventHandler _DSGOListEvents_Event.KeyDown
        {
            add { add_KeyDown(value); }
            remove { remove_KeyDown(value); }
        }

        event _DSGOListEvents_KeyUpEventHandler _DSGOListEvents_Event.KeyUp
        {
            add { add_KeyUp(value); }
            remove { remove_KeyUp(value); }
        }

        event _DSGOListEvents_SelChangeEventHandler _DSGOListEvents_Event.SelChange
        {
            add { add_SelChange(value); }
            remove { remove_SelChange(value); }
        }

        event _DSGOListEvents_DblClkEventHandler _DSGOListEvents_Event.DblClk
        {
            add { add_DblClk(value); }
            remove { remove_DblClk(value); }
        }

        event _DSGOListEvents_MouseClickEventHandler _DSGOListEvents_Event.MouseClick
        {
            add { add_MouseClick(value); }
            remove { remove_MouseClick(value); }
        }

        event _DSGOListEvents_CaptionMouseClickEventHandler _DSGOListEvents_Event.CaptionMouseClick
        {
            add { add_CaptionMouseClick(value); }
            remove { remove_CaptionMouseClick(value); }
        }

        event _DSGOListEvents_PreSelChangeEventHandler _DSGOListEvents_Event.PreSelChange
        {
            add { add_PreSelChange(value); }
            remove { remove_PreSelChange(value); }
        }

        event _DSGOListEvents_PagedFillEventHandler _DSGOListEvents_Event.PagedFill
        {
            add { add_PagedFill(value); }
            remove { remove_PagedFill(value); }
        }

        event _DSGOListEvents_OLECompleteDragEventHandler _DSGOListEvents_Event.OLECompleteDrag
        {
            add { add_OLECompleteDrag(value); }
            remove { remove_OLECompleteDrag(value); }
        }

        event _DSGOListEvents_OLEDragDropEventHandler _DSGOListEvents_Event.OLEDragDrop
        {
            add { add_OLEDragDrop(value); }
            remove { remove_OLEDragDrop(value); }
        }

        event _DSGOListEvents_OLEDragOverEventHandler _DSGOListEvents_Event.OLEDragOver
        {
            add { add_OLEDragOver(value); }
            remove { remove_OLEDragOver(value); }
        }

        event _DSGOListEvents_OLEGiveFeedbackEventHandler _DSGOListEvents_Event.OLEGiveFeedback
        {
            add { add_OLEGiveFeedback(value); }
            remove { remove_OLEGiveFeedback(value); }
        }

        event _DSGOListEvents_OLEStartDragEventHandler _DSGOListEvents_Event.OLEStartDrag
        {
            add { add_OLEStartDrag(value); }
            remove { remove_OLEStartDrag(value); }
        }

        event _DSGOListEvents_StateChangeEventHandler _DSGOListEvents_Event.StateChange
        {
            add { add_StateChange(value); }
            remove { remove_StateChange(value); }
        }

        event _DSGOListEvents_PostStateChangeEventHandler _DSGOListEvents_Event.PostStateChange
        {
            add { add_PostStateChange(value); }
            remove { remove_PostStateChange(value); }
        }

        event _DSGOListEvents_PreItemLostFocusEventHandler _DSGOListEvents_Event.PreItemLostFocus
        {
            add { add_PreItemLostFocus(value); }
            remove { remove_PreItemLostFocus(value); }
        }

        event _DSGOListEvents_DrillDownButtonClickEventHandler _DSGOListEvents_Event.DrillDownButtonClick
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
                foreach (_DSGOListEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
