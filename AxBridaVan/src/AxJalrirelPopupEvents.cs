/*
 * Gives the popup control's COM events a .NET shape. AxJalrirelPopupEventMulticaster takes each
 * call from the control, packs its arguments into an event object, passes that object to the
 * matching RaiseOn method of its AxJalrirelPopup, then writes the object's fields back into the
 * by-reference arguments. Every event class except RecordSelected's derives from a text box event
 * class, so a handler gets the same fields. Popup, Change, Click and DblClick carry only an empty
 * EventArgs. The delegates below are the handler types, one per event object.
 */
namespace AxBridaVan
{
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The popup's events carry the same values as the text box's: each of these is the text box's
    /// event class under the popup's name.
    /// </summary>
    public class __JalrirelPopup_OLECompleteDragEvent : __JalrirelTextBox_OLECompleteDragEvent
    {
        /// <summary>
        /// Adds no field of its own, and the constructor passes effect straight to the base. The
        /// popup and text box multicasters therefore fill and read the same field.
        /// </summary>
        public __JalrirelPopup_OLECompleteDragEvent(int effect) : base(effect)
        {
        }
    }

    public class __JalrirelPopup_OLEDragDropEvent : __JalrirelTextBox_OLEDragDropEvent
    {
        /// <summary>
        /// The base constructor takes data, effect, button, shift, x and y in this order.
        /// OLEDragDrop below passes them in that same order, so keep both in step when changing
        /// either.
        /// </summary>
        public __JalrirelPopup_OLEDragDropEvent(VBRUN.DataObject data, int effect, short button, short shift, float x, float y) : base(data, effect, button, shift, x, y)
        {
        }
    }

    public class __JalrirelPopup_OLEDragOverEvent : __JalrirelTextBox_OLEDragOverEvent
    {
        /// <summary>
        /// Same arguments as the drop event, with state passed last.
        /// </summary>
        public __JalrirelPopup_OLEDragOverEvent(VBRUN.DataObject data, int effect, short button, short shift, float x, float y, short state) : base(data, effect, button, shift, x, y, state)
        {
        }
    }

    public class __JalrirelPopup_OLEGiveFeedbackEvent : __JalrirelTextBox_OLEGiveFeedbackEvent
    {
        public __JalrirelPopup_OLEGiveFeedbackEvent(int effect, bool defaultCursors) : base(effect, defaultCursors)
        {
        }
    }

    public class __JalrirelPopup_OLESetDataEvent : __JalrirelTextBox_OLESetDataEvent
    {
        public __JalrirelPopup_OLESetDataEvent(VBRUN.DataObject data, short dataFormat) : base(data, dataFormat)
        {
        }
    }

    public class __JalrirelPopup_OLEStartDragEvent : __JalrirelTextBox_OLEStartDragEvent
    {
        public __JalrirelPopup_OLEStartDragEvent(VBRUN.DataObject data, int allowedEffects) : base(data, allowedEffects)
        {
        }
    }

    /// <summary>
    /// The only popup event class with a field of its own. It derives from nothing but object, so a
    /// method written for a text box event type can't be bound to its handler.
    /// </summary>
    public class __JalrirelPopup_RecordSelectedEvent
    {
        
        /// <summary>
        /// Public and writable because RecordSelected reads it after the raise. A value a handler
        /// stores here, such as 7 in place of an incoming 3, is what goes back to the control.
        /// </summary>
        public int recNumber;
        
        public __JalrirelPopup_RecordSelectedEvent(int recNumber)
        {
            this.recNumber = recNumber;
        }
    }

    public class __JalrirelPopup_KeyDownEvent : __JalrirelTextBox_KeyDownEvent
    {
        public __JalrirelPopup_KeyDownEvent(short keyCode, short shift) : base(keyCode, shift)
        {
        }
    }

    public class __JalrirelPopup_KeyUpEvent : __JalrirelTextBox_KeyUpEvent
    {
        public __JalrirelPopup_KeyUpEvent(short keyCode, short shift) : base(keyCode, shift)
        {
        }
    }

    public class __JalrirelPopup_KeyPressEvent : __JalrirelTextBox_KeyPressEvent
    {
        public __JalrirelPopup_KeyPressEvent(short keyAscii) : base(keyAscii)
        {
        }
    }

    public class __JalrirelPopup_MouseDownEvent : __JalrirelTextBox_MouseDownEvent
    {
        public __JalrirelPopup_MouseDownEvent(short button, short shift, float x, float y) : base(button, shift, x, y)
        {
        }
    }

    public class __JalrirelPopup_MouseMoveEvent : __JalrirelTextBox_MouseMoveEvent
    {
        public __JalrirelPopup_MouseMoveEvent(short button, short shift, float x, float y) : base(button, shift, x, y)
        {
        }
    }

    public class __JalrirelPopup_MouseUpEvent : __JalrirelTextBox_MouseUpEvent
    {
        public __JalrirelPopup_MouseUpEvent(short button, short shift, float x, float y) : base(button, shift, x, y)
        {
        }
    }

    /// <summary>
    /// Each of these event classes derives from the text box's. C# delegate contravariance
    /// therefore lets a method taking (object, __JalrirelTextBox_KeyDownEvent) be bound to the
    /// popup's KeyDown handler type too, and likewise for the other derived pairs.
    /// </summary>
    public delegate void __JalrirelPopup_OLECompleteDragEventHandler(object sender, __JalrirelPopup_OLECompleteDragEvent e);
    public delegate void __JalrirelPopup_OLEDragDropEventHandler(object sender, __JalrirelPopup_OLEDragDropEvent e);
    public delegate void __JalrirelPopup_OLEDragOverEventHandler(object sender, __JalrirelPopup_OLEDragOverEvent e);
    public delegate void __JalrirelPopup_OLEGiveFeedbackEventHandler(object sender, __JalrirelPopup_OLEGiveFeedbackEvent e);
    public delegate void __JalrirelPopup_OLESetDataEventHandler(object sender, __JalrirelPopup_OLESetDataEvent e);
    public delegate void __JalrirelPopup_OLEStartDragEventHandler(object sender, __JalrirelPopup_OLEStartDragEvent e);
    public delegate void __JalrirelPopup_RecordSelectedEventHandler(object sender, __JalrirelPopup_RecordSelectedEvent e);
    public delegate void __JalrirelPopup_KeyDownEventHandler(object sender, __JalrirelPopup_KeyDownEvent e);
    public delegate void __JalrirelPopup_KeyUpEventHandler(object sender, __JalrirelPopup_KeyUpEvent e);
    public delegate void __JalrirelPopup_KeyPressEventHandler(object sender, __JalrirelPopup_KeyPressEvent e);
    public delegate void __JalrirelPopup_MouseDownEventHandler(object sender, __JalrirelPopup_MouseDownEvent e);
    public delegate void __JalrirelPopup_MouseMoveEventHandler(object sender, __JalrirelPopup_MouseMoveEvent e);
    public delegate void __JalrirelPopup_MouseUpEventHandler(object sender, __JalrirelPopup_MouseUpEvent e);
    
    /// <summary>
    /// The sink of the control's __JalrirelPopup events: each is raised on the wrapper with the
    /// wrapper as sender, and the values of the by-reference arguments, which a handler may change,
    /// go back to the control.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxJalrirelPopupEventMulticaster : BridaVan.__JalrirelPopup
    {
        /// <summary>
        /// Set once by the constructor and never checked for null. Every event method calls a
        /// RaiseOn method on it and passes it as sender, so it must be set before the control fires
        /// anything.
        /// </summary>
        private AxJalrirelPopup parent;
        
        public AxJalrirelPopupEventMulticaster(AxJalrirelPopup parent)
        {
            this.parent = parent;
        }
        
        public virtual void OLECompleteDrag(ref int effect)
        {
            // The event object starts with the values the control sent. A field that nothing
            // writes during the raise goes back unchanged.
            __JalrirelPopup_OLECompleteDragEvent e = new __JalrirelPopup_OLECompleteDragEvent(effect);
            parent.RaiseOnOLECompleteDrag(parent, e);
            // Runs only if the raise returns. If a handler throws, this line is never reached,
            // effect keeps its incoming value, and the exception passes on to whoever called
            // OLECompleteDrag.
            effect = e.effect;
        }
        
        public virtual void OLEDragDrop(ref VBRUN.DataObject data, ref int effect, ref short button, ref short shift, ref float x, ref float y)
        {
            __JalrirelPopup_OLEDragDropEvent e = new __JalrirelPopup_OLEDragDropEvent(data, effect, button, shift, x, y);
            parent.RaiseOnOLEDragDrop(parent, e);
            // All six values go back, data included, so a handler may replace the DataObject
            // reference as well as the numbers. Each assignment writes a different argument, so
            // their order doesn't matter.
            data = e.data;
            effect = e.effect;
            button = e.button;
            shift = e.shift;
            x = e.x;
            y = e.y;
        }
        
        public virtual void OLEDragOver(ref VBRUN.DataObject data, ref int effect, ref short button, ref short shift, ref float x, ref float y, ref short state)
        {
            __JalrirelPopup_OLEDragOverEvent e = new __JalrirelPopup_OLEDragOverEvent(data, effect, button, shift, x, y, state);
            parent.RaiseOnOLEDragOver(parent, e);
            data = e.data;
            effect = e.effect;
            button = e.button;
            shift = e.shift;
            x = e.x;
            y = e.y;
            // state is the one value OLEDragOver has beyond OLEDragDrop, and it goes back to the
            // control like the rest.
            state = e.state;
        }
        
        public virtual void OLEGiveFeedback(ref int effect, ref bool defaultCursors)
        {
            __JalrirelPopup_OLEGiveFeedbackEvent e = new __JalrirelPopup_OLEGiveFeedbackEvent(effect, defaultCursors);
            parent.RaiseOnOLEGiveFeedback(parent, e);
            effect = e.effect;
            defaultCursors = e.defaultCursors;
        }
        
        public virtual void OLESetData(ref VBRUN.DataObject data, ref short dataFormat)
        {
            __JalrirelPopup_OLESetDataEvent e = new __JalrirelPopup_OLESetDataEvent(data, dataFormat);
            parent.RaiseOnOLESetData(parent, e);
            data = e.data;
            dataFormat = e.dataFormat;
        }
        
        public virtual void OLEStartDrag(ref VBRUN.DataObject data, ref int allowedEffects)
        {
            __JalrirelPopup_OLEStartDragEvent e = new __JalrirelPopup_OLEStartDragEvent(data, allowedEffects);
            parent.RaiseOnOLEStartDrag(parent, e);
            data = e.data;
            allowedEffects = e.allowedEffects;
        }
        
        public virtual void RecordSelected(ref int recNumber)
        {
            __JalrirelPopup_RecordSelectedEvent e = new __JalrirelPopup_RecordSelectedEvent(recNumber);
            parent.RaiseOnRecordSelected(parent, e);
            // Trace: the control calls with recNumber 3. If no handler touches e.recNumber, 3 goes
            // back; if one sets it to 7, the control's variable holds 7 once this call returns.
            recNumber = e.recNumber;
        }
        
        public virtual void Popup()
        {
            // Popup carries no values, so a new EventArgs is made on each call and nothing is
            // copied back.
            EventArgs e = new EventArgs();
            parent.RaiseOnPopup(parent, e);
        }
        
        public virtual void KeyDown(ref short keyCode, ref short shift)
        {
            __JalrirelPopup_KeyDownEvent e = new __JalrirelPopup_KeyDownEvent(keyCode, shift);
            parent.RaiseOnKeyDownEvent(parent, e);
            keyCode = e.keyCode;
            shift = e.shift;
        }
        
        public virtual void KeyUp(ref short keyCode, ref short shift)
        {
            __JalrirelPopup_KeyUpEvent e = new __JalrirelPopup_KeyUpEvent(keyCode, shift);
            parent.RaiseOnKeyUpEvent(parent, e);
            keyCode = e.keyCode;
            shift = e.shift;
        }
        
        public virtual void KeyPress(ref short keyAscii)
        {
            __JalrirelPopup_KeyPressEvent e = new __JalrirelPopup_KeyPressEvent(keyAscii);
            parent.RaiseOnKeyPressEvent(parent, e);
            // A handler that sets e.keyAscii, say from 97 to 65, changes the value the control
            // holds for this key press once KeyPress returns.
            keyAscii = e.keyAscii;
        }
        
        public virtual void Change()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnChange(parent, e);
        }
        
        public virtual void MouseDown(ref short button, ref short shift, ref float x, ref float y)
        {
            __JalrirelPopup_MouseDownEvent e = new __JalrirelPopup_MouseDownEvent(button, shift, x, y);
            // Mouse events copy back all four values. A handler that rewrites x or y changes the
            // coordinates the control sees after the call.
            parent.RaiseOnMouseDownEvent(parent, e);
            button = e.button;
            shift = e.shift;
            x = e.x;
            y = e.y;
        }
        
        public virtual void MouseMove(ref short button, ref short shift, ref float x, ref float y)
        {
            __JalrirelPopup_MouseMoveEvent e = new __JalrirelPopup_MouseMoveEvent(button, shift, x, y);
            parent.RaiseOnMouseMoveEvent(parent, e);
            button = e.button;
            shift = e.shift;
            x = e.x;
            y = e.y;
        }
        
        public virtual void MouseUp(ref short button, ref short shift, ref float x, ref float y)
        {
            __JalrirelPopup_MouseUpEvent e = new __JalrirelPopup_MouseUpEvent(button, shift, x, y);
            parent.RaiseOnMouseUpEvent(parent, e);
            button = e.button;
            shift = e.shift;
            x = e.x;
            y = e.y;
        }
        
        public virtual void Click()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnClickEvent(parent, e);
        }
        
        public virtual void DblClick()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnDblClick(parent, e);
        }
    }
}
