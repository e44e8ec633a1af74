/*
 * Receives each event of the _DSGOListEvents interface as a method call and hands it, with its
 * arguments unchanged, to the matching public delegate field when that field is set. Code outside
 * this file assigns handlers to the m_…Delegate fields, and each interface method reads its field
 * at the moment the event arrives, so a handler set or cleared between two events applies from the
 * next event on. An event whose field is null is dropped with no error, and nothing is returned to
 * the event source beyond ref arguments.
 */
using System.Runtime.InteropServices;

namespace ZenreRex
{
    /// <summary>
    /// ClassInterfaceType.None keeps COM from generating a class interface, so the only interface
    /// COM sees on this object is the event interface it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DSGOListEvents_SinkHelper : _DSGOListEvents
    {
        /// <summary>
        /// Each delegate field starts at null, which means no event is forwarded until a handler is
        /// assigned; a multicast delegate stored here calls all of its targets in turn.
        /// </summary>
        public _DSGOListEvents_KeyPressEventHandler m_KeyPressDelegate = null;
        public _DSGOListEvents_KeyDownEventHandler m_KeyDownDelegate = null;
        public _DSGOListEvents_KeyUpEventHandler m_KeyUpDelegate = null;
        public _DSGOListEvents_SelChangeEventHandler m_SelChangeDelegate = null;
        public _DSGOListEvents_DblClkEventHandler m_DblClkDelegate = null;
        public _DSGOListEvents_MouseClickEventHandler m_MouseClickDelegate = null;
        public _DSGOListEvents_CaptionMouseClickEventHandler m_CaptionMouseClickDelegate = null;
        public _DSGOListEvents_PreSelChangeEventHandler m_PreSelChangeDelegate = null;
        public _DSGOListEvents_PagedFillEventHandler m_PagedFillDelegate = null;
        public _DSGOListEvents_OLECompleteDragEventHandler m_OLECompleteDragDelegate = null;
        public _DSGOListEvents_OLEDragDropEventHandler m_OLEDragDropDelegate = null;
        public _DSGOListEvents_OLEDragOverEventHandler m_OLEDragOverDelegate = null;
        public _DSGOListEvents_OLEGiveFeedbackEventHandler m_OLEGiveFeedbackDelegate = null;
        public _DSGOListEvents_OLEStartDragEventHandler m_OLEStartDragDelegate = null;
        public _DSGOListEvents_StateChangeEventHandler m_StateChangeDelegate = null;
        public _DSGOListEvents_PostStateChangeEventHandler m_PostStateChangeDelegate = null;
        public _DSGOListEvents_PreItemLostFocusEventHandler m_PreItemLostFocusDelegate = null;
        public _DSGOListEvents_DrillDownButtonClickEventHandler m_DrillDownButtonClickDelegate = null;
        public int m_dwCookie = 0;

        /// <summary>
        /// Being internal, the constructor stops code outside the assembly from creating a sink;
        /// the fields are filled in after construction.
        /// </summary>
        internal _DSGOListEvents_SinkHelper()
        {
        }

        public void KeyPress(
            ref short a)
        {
            // Because a is passed by ref, a change the handler makes to it reaches the caller of
            // KeyPress; with no handler set, a goes back exactly as it came in.
            if (this.m_KeyPressDelegate != null)
            {
                this.m_KeyPressDelegate(ref a);
            }
        }

        public void KeyDown(
            short a,
            short b)
        {
            if (this.m_KeyDownDelegate != null)
            {
                this.m_KeyDownDelegate(a, b);
            }
        }

        public void KeyUp(
            short a,
            short b)
        {
            if (this.m_KeyUpDelegate != null)
            {
                this.m_KeyUpDelegate(a, b);
            }
        }

        public void SelChange(
            Item a)
        {
            if (this.m_SelChangeDelegate != null)
            {
                this.m_SelChangeDelegate(a);
            }
        }

        public void DblClk(
            Item a)
        {
            if (this.m_DblClkDelegate != null)
            {
                this.m_DblClkDelegate(a);
            }
        }

        public void MouseClick(
            short a,
            short b,
            Item c)
        {
            if (this.m_MouseClickDelegate != null)
            {
                this.m_MouseClickDelegate(a, b, c);
            }
        }

        public void CaptionMouseClick(
            short a,
            short b,
            Column c)
        {
            if (this.m_CaptionMouseClickDelegate != null)
            {
                this.m_CaptionMouseClickDelegate(a, b, c);
            }
        }

        public void PreSelChange(
            Item a)
        {
            if (this.m_PreSelChangeDelegate != null)
            {
                this.m_PreSelChangeDelegate(a);
            }
        }

        public void PagedFill(
            int a,
            int b)
        {
            // Both ints pass through without any check or range limit, and any meaning they carry
            // is left to the handler.
            if (this.m_PagedFillDelegate != null)
            {
                this.m_PagedFillDelegate(a, b);
            }
        }

        public void OLECompleteDrag(
            int a)
        {
            if (this.m_OLECompleteDragDelegate != null)
            {
                this.m_OLECompleteDragDelegate(a);
            }
        }

        public void OLEDragDrop(
            VBDataObject a,
            ref int b,
            short c,
            short d,
            double e,
            double f)
        {
            // Only b is passed by ref, so it is the one value the handler can send back to the
            // event source; the other five arguments go out by value.
            if (this.m_OLEDragDropDelegate != null)
            {
                this.m_OLEDragDropDelegate(a, ref b, c, d, e, f);
            }
        }

        public void OLEDragOver(
            VBDataObject a,
            ref int b,
            short c,
            short d,
            double e,
            double f,
            short g)
        {
            // This works like OLEDragDrop but passes the extra short g; here too, b alone carries
            // the handler's answer back.
            if (this.m_OLEDragOverDelegate != null)
            {
                this.m_OLEDragOverDelegate(a, ref b, c, d, e, f, g);
            }
        }

        public void OLEGiveFeedback(
            int a,
            ref bool b)
        {
            // When no handler is set, b comes back holding whatever value the caller passed in.
            if (this.m_OLEGiveFeedbackDelegate != null)
            {
                this.m_OLEGiveFeedbackDelegate(a, ref b);
            }
        }

        public void OLEStartDrag(
            VBDataObject a,
            ref int b)
        {
            // If the handler changes b, the new value returns to the event source; otherwise b is
            // left as it was passed in.
            if (this.m_OLEStartDragDelegate != null)
            {
                this.m_OLEStartDragDelegate(a, ref b);
            }
        }

        public void StateChange(
            Item a)
        {
            if (this.m_StateChangeDelegate != null)
            {
                this.m_StateChangeDelegate(a);
            }
        }

        /// <summary>
        /// PostStateChange, PreItemLostFocus and DrillDownButtonClick take no arguments, so the
        /// handler learns only that the event fired.
        /// </summary>
        public void PostStateChange()
        {
            if (this.m_PostStateChangeDelegate != null)
            {
                this.m_PostStateChangeDelegate();
            }
        }

        public void PreItemLostFocus()
        {
            if (this.m_PreItemLostFocusDelegate != null)
            {
                this.m_PreItemLostFocusDelegate();
            }
        }

        public void DrillDownButtonClick()
        {
            if (this.m_DrillDownButtonClickDelegate != null)
            {
                this.m_DrillDownButtonClickDelegate();
            }
        }
    }
}
