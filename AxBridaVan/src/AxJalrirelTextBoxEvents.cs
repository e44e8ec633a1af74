/*
 * Turns the text box control's COM events into .NET events. AxJalrirelTextBoxEventMulticaster
 * receives each call from the control, builds an event object from its arguments, passes it to the
 * matching RaiseOn method of its AxJalrirelTextBox, then copies the object's fields back into the
 * by-reference arguments. __JalrirelTextBox_MouseUpEvent is one of those objects, and the popup's
 * mouse-up class derives from it. Change, Click and DblClick pass an empty EventArgs and return
 * nothing to the control.
 */
namespace AxBridaVan
{
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Its four fields are public and writable because MouseUp reads all of them after the raise.
    /// They are how a handler's changes get back to the control.
    /// </summary>
    public class __JalrirelTextBox_MouseUpEvent
    {
        
        /// <summary>
        /// The constructor copies these in the order button, shift, x, y. Both the text box
        /// multicaster and the popup's derived constructor pass them in that order.
        /// </summary>
        public short button;
        
        public short shift;
        
        /// <summary>
        /// Passed through as floats with no conversion. A handler sees exactly the coordinates the
        /// control sent, for example 120.5 and 40, and whatever it leaves here goes back.
        /// </summary>
        public float x;
        
        public float y;
        
        public __JalrirelTextBox_MouseUpEvent(short button, short shift, float x, float y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Each handler type takes a sender and the event object. Handlers shared by several text boxes
    /// can tell them apart through the first argument.
    /// </summary>
    public delegate void __JalrirelTextBox_OLEStartDragEventHandler(object sender, __JalrirelTextBox_OLEStartDragEvent e);
    public delegate void __JalrirelTextBox_OLESetDataEventHandler(object sender, __JalrirelTextBox_OLESetDataEvent e);
    public delegate void __JalrirelTextBox_OLEGiveFeedbackEventHandler(object sender, __JalrirelTextBox_OLEGiveFeedbackEvent e);
    public delegate void __JalrirelTextBox_OLEDragOverEventHandler(object sender, __JalrirelTextBox_OLEDragOverEvent e);
    public delegate void __JalrirelTextBox_OLEDragDropEventHandler(object sender, __JalrirelTextBox_OLEDragDropEvent e);
    public delegate void __JalrirelTextBox_OLECompleteDragEventHandler(object sender, __JalrirelTextBox_OLECompleteDragEvent e);
    public delegate void __JalrirelTextBox_KeyDownEventHandler(object sender, __JalrirelTextBox_KeyDownEvent e);
    public delegate void __JalrirelTextBox_KeyUpEventHandler(object sender, __JalrirelTextBox_KeyUpEvent e);
    public delegate void __JalrirelTextBox_KeyPressEventHandler(object sender, __JalrirelTextBox_KeyPressEvent e);
    public delegate void __JalrirelTextBox_MouseDownEventHandler(object sender, __JalrirelTextBox_MouseDownEvent e);
    public delegate void __JalrirelTextBox_MouseMoveEventHandler(object sender, __JalrirelTextBox_MouseMoveEvent e);
    public delegate void __JalrirelTextBox_MouseUpEventHandler(object sender, __JalrirelTextBox_MouseUpEvent e);
    
    /// <summary>
    /// The sink of the control's __JalrirelTextBox events: each is raised on the wrapper with the
    /// wrapper as sender, and the values of the by-reference arguments, which a handler may change,
    /// go back to the control.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxJalrirelTextBoxEventMulticaster : BridaVan.__JalrirelTextBox
    {
        /// <summary>
        /// Set once by the constructor and never checked for null. Each event method dereferences
        /// it for the raise and passes it as sender, so it must be set before the control fires an
        /// event.
        /// </summary>
        private AxJalrirelTextBox parent;
        
        public AxJalrirelTextBoxEventMulticaster(AxJalrirelTextBox parent)
        {
            this.parent = parent;
        }
        
        public virtual void OLEStartDrag(ref VBRUN.DataObject data, ref int allowedEffects)
        {
            // The event object starts with the control's values. A handler that leaves it alone
            // sends those same values back.
            __JalrirelTextBox_OLEStartDragEvent e = new __JalrirelTextBox_OLEStartDragEvent(data, allowedEffects);
            parent.RaiseOnOLEStartDrag(parent, e);
            data = e.data;
            // Reached only if the raise returns. An exception from a handler skips the copy-back,
            // leaving data and allowedEffects as they came in.
            allowedEffects = e.allowedEffects;
        }
        
        public virtual void OLESetData(ref VBRUN.DataObject data, ref short dataFormat)
        {
            __JalrirelTextBox_OLESetDataEvent e = new __JalrirelTextBox_OLESetDataEvent(data, dataFormat);
            parent.RaiseOnOLESetData(parent, e);
            data = e.data;
            dataFormat = e.dataFormat;
        }
        
        public virtual void OLEGiveFeedback(ref int effect, ref bool defaultCursors)
        {
            __JalrirelTextBox_OLEGiveFeedbackEvent e = new __JalrirelTextBox_OLEGiveFeedbackEvent(effect, defaultCursors);
            parent.RaiseOnOLEGiveFeedback(parent, e);
            effect = e.effect;
            defaultCursors = e.defaultCursors;
        }
        
        public virtual void OLEDragOver(ref VBRUN.DataObject data, ref int effect, ref short button, ref short shift, ref float x, ref float y, ref short state)
        {
            __JalrirelTextBox_OLEDragOverEvent e = new __JalrirelTextBox_OLEDragOverEvent(data, effect, button, shift, x, y, state);
            parent.RaiseOnOLEDragOver(parent, e);
            data = e.data;
            effect = e.effect;
            button = e.button;
            shift = e.shift;
            x = e.x;
            y = e.y;
            // state is copied back along with the other six, so a handler can alter any of the
            // drag-over values the control reads afterwards.
            state = e.state;
        }
        
        public virtual void OLEDragDrop(ref VBRUN.DataObject data, ref int effect, ref short button, ref short shift, ref float x, ref float y)
        {
            __JalrirelTextBox_OLEDragDropEvent e = new __JalrirelTextBox_OLEDragDropEvent(data, effect, button, shift, x, y);
            parent.RaiseOnOLEDragDrop(parent, e);
            // data is a reference, and a handler may assign a different DataObject to e.data. That
            // new reference is what the control receives.
            data = e.data;
            effect = e.effect;
            button = e.button;
            shift = e.shift;
            x = e.x;
            y = e.y;
        }
        
        public virtual void OLECompleteDrag(ref int effect)
        {
            __JalrirelTextBox_OLECompleteDragEvent e = new __JalrirelTextBox_OLECompleteDragEvent(effect);
            parent.RaiseOnOLECompleteDrag(parent, e);
            effect = e.effect;
        }
        
        public virtual void KeyDown(ref short keyCode, ref short shift)
        {
            __JalrirelTextBox_KeyDownEvent e = new __JalrirelTextBox_KeyDownEvent(keyCode, shift);
            parent.RaiseOnKeyDownEvent(parent, e);
            keyCode = e.keyCode;
            shift = e.shift;
        }
        
        public virtual void KeyUp(ref short keyCode, ref short shift)
        {
            __JalrirelTextBox_KeyUpEvent e = new __JalrirelTextBox_KeyUpEvent(keyCode, shift);
            parent.RaiseOnKeyUpEvent(parent, e);
            keyCode = e.keyCode;
            shift = e.shift;
        }
        
        public virtual void KeyPress(ref short keyAscii)
        {
            __JalrirelTextBox_KeyPressEvent e = new __JalrirelTextBox_KeyPressEvent(keyAscii);
            parent.RaiseOnKeyPressEvent(parent, e);
            // Trace: the control sends keyAscii 97. If a handler sets e.keyAscii to 0, the
            // control's variable holds 0 after the call; if no handler writes it, 97 goes back.
            keyAscii = e.keyAscii;
        }
        
        public virtual void Change()
        {
            EventArgs e = new EventArgs();
            // Change carries no values, so a new EventArgs is made on each call and there is
            // nothing to copy back.
            parent.RaiseOnChange(parent, e);
        }
        
        public virtual void MouseDown(ref short button, ref short shift, ref float x, ref float y)
        {
            __JalrirelTextBox_MouseDownEvent e = new __JalrirelTextBox_MouseDownEvent(button, shift, x, y);
            parent.RaiseOnMouseDownEvent(parent, e);
            button = e.button;
            shift = e.shift;
            x = e.x;
            y = e.y;
        }
        
        public virtual void MouseMove(ref short button, ref short shift, ref float x, ref float y)
        {
            __JalrirelTextBox_MouseMoveEvent e = new __JalrirelTextBox_MouseMoveEvent(button, shift, x, y);
            parent.RaiseOnMouseMoveEvent(parent, e);
            button = e.button;
            shift = e.shift;
            x = e.x;
            y = e.y;
        }
        
        public virtual void MouseUp(ref short button, ref short shift, ref float x, ref float y)
        {
            __JalrirelTextBox_MouseUpEvent e = new __JalrirelTextBox_MouseUpEvent(button, shift, x, y);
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
