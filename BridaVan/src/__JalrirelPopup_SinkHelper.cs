/*
 * Adapts COM event calls from the popup control into .NET delegate calls. Code in the same
 * assembly creates the sink through its internal constructor, which leaves every delegate field
 * null and the cookie at 0. That code then assigns delegates to the public fields for the events
 * it wants to handle. When the control raises an event, the matching method reads its one delegate
 * field and, if it is set, invokes it with the same ref arguments, so values the handler writes
 * reach the caller. The public fields are the only state, shared between the code that assigns
 * them and the event methods that read them.
 */
using System.Runtime.InteropServices;

namespace BridaVan
{
    /// <summary>
    /// Receives the control's COM events through the __JalrirelPopup source interface and hands each
    /// one to the matching delegate field; an event with no delegate attached is dropped and its
    /// ref arguments go back to the control unchanged.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __JalrirelPopup_SinkHelper : __JalrirelPopup
    {
        /// <summary>
        /// Set to 0 by the constructor and never read by this class; any other value comes from
        /// outside code writing this public field.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Each delegate field serves exactly one event method below. Assigning a field replaces
        /// every handler already stored there, while Delegate.Combine keeps them and adds the new
        /// one.
        /// </summary>
        public __JalrirelPopup_OLECompleteDragEventHandler m_OLECompleteDragDelegate;
        public __JalrirelPopup_OLEDragDropEventHandler m_OLEDragDropDelegate;
        public __JalrirelPopup_OLEDragOverEventHandler m_OLEDragOverDelegate;
        public __JalrirelPopup_OLEGiveFeedbackEventHandler m_OLEGiveFeedbackDelegate;
        public __JalrirelPopup_OLESetDataEventHandler m_OLESetDataDelegate;
        public __JalrirelPopup_OLEStartDragEventHandler m_OLEStartDragDelegate;
        public __JalrirelPopup_RecordSelectedEventHandler m_RecordSelectedDelegate;
        public __JalrirelPopup_PopupEventHandler m_PopupDelegate;
        public __JalrirelPopup_KeyDownEventHandler m_KeyDownDelegate;
        public __JalrirelPopup_KeyUpEventHandler m_KeyUpDelegate;
        public __JalrirelPopup_KeyPressEventHandler m_KeyPressDelegate;
        public __JalrirelPopup_ChangeEventHandler m_ChangeDelegate;
        public __JalrirelPopup_MouseDownEventHandler m_MouseDownDelegate;
        public __JalrirelPopup_MouseMoveEventHandler m_MouseMoveDelegate;
        public __JalrirelPopup_MouseUpEventHandler m_MouseUpDelegate;
        public __JalrirelPopup_ClickEventHandler m_ClickDelegate;
        public __JalrirelPopup_DblClickEventHandler m_DblClickDelegate;
        /// <summary>
        /// If the field holds a multicast delegate, each handler runs in order and receives the a
        /// left by the one before, so the last handler to write a decides what the control gets
        /// back.
        /// </summary>
        public void OLECompleteDrag(ref int a)
        {
            if (m_OLECompleteDragDelegate != null)
            {
                m_OLECompleteDragDelegate.Invoke(ref a);
                return;
            }
        }

        /// <summary>
        /// All six arguments are forwarded by reference in the declared order, so the handler may
        /// replace the data object and any of the five numbers before returning.
        /// </summary>
        public void OLEDragDrop(ref VBRUN.DataObject a, ref int b, ref short c, ref short d, ref float e, ref float f)
        {
            if (m_OLEDragDropDelegate != null)
            {
                m_OLEDragDropDelegate.Invoke(ref a, ref b, ref c, ref d, ref e, ref f);
                return;
            }
        }

        /// <summary>
        /// Differs from OLEDragDrop only by the seventh argument g, also passed by reference, so a
        /// handler can write a new value for it on each call.
        /// </summary>
        public void OLEDragOver(ref VBRUN.DataObject a, ref int b, ref short c, ref short d, ref float e, ref float f, ref short g)
        {
            if (m_OLEDragOverDelegate != null)
            {
                m_OLEDragOverDelegate.Invoke(ref a, ref b, ref c, ref d, ref e, ref f, ref g);
                return;
            }
        }

        /// <summary>
        /// Both arguments are by ref; for example, a handler that sets b to true leaves true in b
        /// when this method returns to the control.
        /// </summary>
        public void OLEGiveFeedback(ref int a, ref bool b)
        {
            if (m_OLEGiveFeedbackDelegate != null)
            {
                m_OLEGiveFeedbackDelegate.Invoke(ref a, ref b);
                return;
            }
        }

        public void OLESetData(ref VBRUN.DataObject a, ref short b)
        {
            if (m_OLESetDataDelegate != null)
            {
                m_OLESetDataDelegate.Invoke(ref a, ref b);
                return;
            }
        }

        public void OLEStartDrag(ref VBRUN.DataObject a, ref int b)
        {
            if (m_OLEStartDragDelegate != null)
            {
                m_OLEStartDragDelegate.Invoke(ref a, ref b);
                return;
            }
        }

        public void RecordSelected(ref int a)
        {
            if (m_RecordSelectedDelegate != null)
            {
                m_RecordSelectedDelegate.Invoke(ref a);
                return;
            }
        }

        /// <summary>
        /// Events without arguments call the delegate directly, and the same shape recurs in
        /// Change, Click and DblClick.
        /// </summary>
        public void Popup()
        {
            if (m_PopupDelegate != null)
            {
                m_PopupDelegate();
                return;
            }
        }

        /// <summary>
        /// KeyDown, KeyUp and KeyPress pass shorts by ref, so a handler that overwrites a, for
        /// example by setting it to 0, hands that value back to the control.
        /// </summary>
        public void KeyDown(ref short a, ref short b)
        {
            if (m_KeyDownDelegate != null)
            {
                m_KeyDownDelegate.Invoke(ref a, ref b);
                return;
            }
        }

        public void KeyUp(ref short a, ref short b)
        {
            if (m_KeyUpDelegate != null)
            {
                m_KeyUpDelegate.Invoke(ref a, ref b);
                return;
            }
        }

        public void KeyPress(ref short a)
        {
            if (m_KeyPressDelegate != null)
            {
                m_KeyPressDelegate.Invoke(ref a);
                return;
            }
        }

        public void Change()
        {
            if (m_ChangeDelegate != null)
            {
                m_ChangeDelegate();
                return;
            }
        }

        /// <summary>
        /// MouseDown, MouseMove and MouseUp share one four-argument shape, two shorts then two
        /// floats, all forwarded by reference.
        /// </summary>
        public void MouseDown(ref short a, ref short b, ref float c, ref float d)
        {
            if (m_MouseDownDelegate != null)
            {
                m_MouseDownDelegate.Invoke(ref a, ref b, ref c, ref d);
                return;
            }
        }

        public void MouseMove(ref short a, ref short b, ref float c, ref float d)
        {
            if (m_MouseMoveDelegate != null)
            {
                m_MouseMoveDelegate.Invoke(ref a, ref b, ref c, ref d);
                return;
            }
        }

        public void MouseUp(ref short a, ref short b, ref float c, ref float d)
        {
            if (m_MouseUpDelegate != null)
            {
                m_MouseUpDelegate.Invoke(ref a, ref b, ref c, ref d);
                return;
            }
        }

        public void Click()
        {
            if (m_ClickDelegate != null)
            {
                m_ClickDelegate();
                return;
            }
        }

        public void DblClick()
        {
            if (m_DblClickDelegate != null)
            {
                m_DblClickDelegate();
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create a sink. These assignments give the
        /// same values the runtime already puts in new fields, so every event is dropped until a
        /// delegate is assigned.
        /// </summary>
        internal __JalrirelPopup_SinkHelper()
        {
            m_dwCookie = 0;
            m_OLECompleteDragDelegate = null;
            m_OLEDragDropDelegate = null;
            m_OLEDragOverDelegate = null;
            m_OLEGiveFeedbackDelegate = null;
            m_OLESetDataDelegate = null;
            m_OLEStartDragDelegate = null;
            m_RecordSelectedDelegate = null;
            m_PopupDelegate = null;
            m_KeyDownDelegate = null;
            m_KeyUpDelegate = null;
            m_KeyPressDelegate = null;
            m_ChangeDelegate = null;
            m_MouseDownDelegate = null;
            m_MouseMoveDelegate = null;
            m_MouseUpDelegate = null;
            m_ClickDelegate = null;
            m_DblClickDelegate = null;
        }
    }
}
