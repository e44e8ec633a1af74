namespace AxZenreRex {
    /// <summary>
    /// Carries the key value from a KeyPress callback to handlers. keyAscii is a public, writable
    /// field because AxZALTETOGridEventMulticaster.KeyPress reads it back after the handlers run
    /// and writes it into its ref argument.
    /// </summary>
    public class _DSGOGridEvents_KeyPressEvent {
        public short keyAscii;
        public _DSGOGridEvents_KeyPressEvent(short keyAscii)  {
            this.keyAscii = keyAscii;
        }
    }
    /// <summary>
    /// Holds the key code and shift value of a KeyDown callback. Nothing is read back after the
    /// handlers run, so any change a handler makes stays inside this object.
    /// </summary>
    public class _DSGOGridEvents_KeyDownEvent {
        public short keyCode;
        public short shift;
        public _DSGOGridEvents_KeyDownEvent(short keyCode, short shift)  {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }
    /// <summary>
    /// Has the same shape as the KeyDown arguments and is used by KeyUp. As with KeyDown, no field
    /// is copied back to the caller.
    /// </summary>
    public class _DSGOGridEvents_KeyUpEvent {
        public short keyCode;
        public short shift;
        public _DSGOGridEvents_KeyUpEvent(short keyCode, short shift)  {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }
    /// <summary>
    /// Holds the cell passed to ColumnSelChange. The reference is stored exactly as given, with no
    /// null check, so handlers must allow for whatever the caller sent.
    /// </summary>
    public class _DSGOGridEvents_ColumnSelChangeEvent {
        public ZenreRex.Cell currentCell;
        public _DSGOGridEvents_ColumnSelChangeEvent(ZenreRex.Cell currentCell)  {
            this.currentCell = currentCell;
        }
    }
    /// <summary>
    /// Holds the cell passed to ItemSelChange. It is stored as given and is not read back.
    /// </summary>
    public class _DSGOGridEvents_ItemSelChangeEvent {
        public ZenreRex.Cell currentCell;
        public _DSGOGridEvents_ItemSelChangeEvent(ZenreRex.Cell currentCell)  {
            this.currentCell = currentCell;
        }
    }
    /// <summary>
    /// Holds the cell passed to SelChange. It is stored as given and is not read back.
    /// </summary>
    public class _DSGOGridEvents_SelChangeEvent {
        public ZenreRex.Cell currentCell;
        public _DSGOGridEvents_SelChangeEvent(ZenreRex.Cell currentCell)  {
            this.currentCell = currentCell;
        }
    }
    /// <summary>
    /// Holds the arguments of the ValidateCell callback. Of its three fields, only cancel flows
    /// back out to the caller; currentCell and itemChange are input only.
    /// </summary>
    public class _DSGOGridEvents_ValidateCellEvent {
        public ZenreRex.Cell currentCell;
        public bool itemChange;
        /// <summary>
        /// Starts as the caller's incoming cancel value rather than false, so a handler that leaves
        /// it alone passes the original value through unchanged.
        /// </summary>
        public bool cancel;
        public _DSGOGridEvents_ValidateCellEvent(ZenreRex.Cell currentCell, bool itemChange, bool cancel)  {
            this.currentCell = currentCell;
            this.itemChange = itemChange;
            this.cancel = cancel;
        }
    }
    /// <summary>
    /// Holds the cell passed to DblClk. No field is copied back.
    /// </summary>
    public class _DSGOGridEvents_DblClkEvent {
        public ZenreRex.Cell currentCell;
        public _DSGOGridEvents_DblClkEvent(ZenreRex.Cell currentCell)  {
            this.currentCell = currentCell;
        }
    }
    /// <summary>
    /// Holds the ZenreRex.Item passed to NewItem, not a cell. It is not read back.
    /// </summary>
    public class _DSGOGridEvents_NewItemEvent {
        public ZenreRex.Item currentItem;
        public _DSGOGridEvents_NewItemEvent(ZenreRex.Item currentItem)  {
            this.currentItem = currentItem;
        }
    }
    /// <summary>
    /// Holds the button, shift and cell of a MouseClick callback. All three are input only for
    /// handlers.
    /// </summary>
    public class _DSGOGridEvents_MouseClickEvent {
        public short button;
        public short shift;
        public ZenreRex.Cell currentCell;
        public _DSGOGridEvents_MouseClickEvent(short button, short shift, ZenreRex.Cell currentCell)  {
            this.button = button;
            this.shift = shift;
            this.currentCell = currentCell;
        }
    }
    public class _DSGOGridEvents_CaptionMouseClickEvent {
        public short button;
        public short shift;
        /// <summary>
        /// Despite its name, this field holds a ZenreRex.Column, because CaptionMouseClick passes a
        /// column and not a cell.
        /// </summary>
        public ZenreRex.Column currentCell;
        public _DSGOGridEvents_CaptionMouseClickEvent(short button, short shift, ZenreRex.Column currentCell)  {
            this.button = button;
            this.shift = shift;
            this.currentCell = currentCell;
        }
    }
    /// <summary>
    /// Holds the cell passed to PreColumnSelChange. It has no cancel field, so handlers of this
    /// event cannot veto anything through these arguments.
    /// </summary>
    public class _DSGOGridEvents_PreColumnSelChangeEvent {
        public ZenreRex.Cell currentCell;
        public _DSGOGridEvents_PreColumnSelChangeEvent(ZenreRex.Cell currentCell)  {
            this.currentCell = currentCell;
        }
    }
    /// <summary>
    /// Holds the cell passed to PreItemSelChange. Like the other Pre arguments, it carries no field
    /// that is copied back.
    /// </summary>
    public class _DSGOGridEvents_PreItemSelChangeEvent {
        public ZenreRex.Cell currentCell;
        public _DSGOGridEvents_PreItemSelChangeEvent(ZenreRex.Cell currentCell)  {
            this.currentCell = currentCell;
        }
    }
    /// <summary>
    /// Holds the cell passed to PreSelChange. It is input only.
    /// </summary>
    public class _DSGOGridEvents_PreSelChangeEvent {
        public ZenreRex.Cell currentCell;
        public _DSGOGridEvents_PreSelChangeEvent(ZenreRex.Cell currentCell)  {
            this.currentCell = currentCell;
        }
    }
    /// <summary>
    /// Has the same layout as the ValidateCell arguments and is used by ValidateOnChange. Only
    /// cancel is written back to the caller's ref parameter.
    /// </summary>
    public class _DSGOGridEvents_ValidateOnChangeEvent {
        public ZenreRex.Cell currentCell;
        public bool itemChange;
        public bool cancel;
        public _DSGOGridEvents_ValidateOnChangeEvent(ZenreRex.Cell currentCell, bool itemChange, bool cancel)  {
            this.currentCell = currentCell;
            this.itemChange = itemChange;
            this.cancel = cancel;
        }
    }
    /// <summary>
    /// Holds the x and y doubles passed to Popup. They are forwarded unchanged, without conversion
    /// or range check.
    /// </summary>
    public class _DSGOGridEvents_PopupEvent {
        public double x;
        public double y;
        public _DSGOGridEvents_PopupEvent(double x, double y)  {
            this.x = x;
            this.y = y;
        }
    }
    /// <summary>
    /// Holds the effect value given to OLECompleteDrag. It is input only and is not copied back.
    /// </summary>
    public class _DSGOGridEvents_OLECompleteDragEvent {
        public int effect;
        public _DSGOGridEvents_OLECompleteDragEvent(int effect)  {
            this.effect = effect;
        }
    }
    /// <summary>
    /// Holds the arguments of the OLEDragDrop callback. After the handlers return, only effect is
    /// copied back to the caller; data, button, shift, x and y are input only.
    /// </summary>
    public class _DSGOGridEvents_OLEDragDropEvent {
        public ZenreRex.VBDataObject data;
        public int effect;
        public short button;
        public short shift;
        public double x;
        public double y;
        public _DSGOGridEvents_OLEDragDropEvent(ZenreRex.VBDataObject data, int effect, short button, short shift, double x, double y)  {
            this.data = data;
            this.effect = effect;
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }
    /// <summary>
    /// Holds the same fields as OLEDragDrop plus state. Only effect is copied back, so a handler
    /// that changes state or the coordinates has no effect on the caller.
    /// </summary>
    public class _DSGOGridEvents_OLEDragOverEvent {
        public ZenreRex.VBDataObject data;
        public int effect;
        public short button;
        public short shift;
        public double x;
        public double y;
        public short state;
        public _DSGOGridEvents_OLEDragOverEvent(ZenreRex.VBDataObject data, int effect, short button, short shift, double x, double y, short state)  {
            this.data = data;
            this.effect = effect;
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
            this.state = state;
        }
    }
    /// <summary>
    /// Holds the arguments of OLEGiveFeedback. defaultCursors is copied back to the caller, while
    /// effect is input only.
    /// </summary>
    public class _DSGOGridEvents_OLEGiveFeedbackEvent {
        public int effect;
        public bool defaultCursors;
        public _DSGOGridEvents_OLEGiveFeedbackEvent(int effect, bool defaultCursors)  {
            this.effect = effect;
            this.defaultCursors = defaultCursors;
        }
    }
    /// <summary>
    /// Holds the arguments of OLEStartDrag. allowedEffects is copied back, so handlers can change
    /// which effects the caller sees.
    /// </summary>
    public class _DSGOGridEvents_OLEStartDragEvent {
        public ZenreRex.VBDataObject data;
        public int allowedEffects;
        public _DSGOGridEvents_OLEStartDragEvent(ZenreRex.VBDataObject data, int allowedEffects)  {
            this.data = data;
            this.allowedEffects = allowedEffects;
        }
    }
    /// <summary>
    /// Holds the two ints passed to PagedFill. They are stored without any check that fillFrom is
    /// at most fillTo.
    /// </summary>
    public class _DSGOGridEvents_PagedFillEvent {
        public int fillFrom;
        public int fillTo;
        public _DSGOGridEvents_PagedFillEvent(int fillFrom, int fillTo)  {
            this.fillFrom = fillFrom;
            this.fillTo = fillTo;
        }
    }
    /// <summary>
    /// Holds the index passed to ComboboxSelChange. Any int, including a negative one, is stored as
    /// given.
    /// </summary>
    public class _DSGOGridEvents_ComboboxSelChangeEvent {
        public int index;
        public _DSGOGridEvents_ComboboxSelChangeEvent(int index)  {
            this.index = index;
        }
    }
    /// <summary>
    /// ClassInterfaceType.None stops a class interface from being generated for COM. COM callers
    /// can therefore reach this object only through the interfaces it implements, here
    /// ZenreRex._DSGOGridEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxZALTETOGridEventMulticaster : ZenreRex._DSGOGridEvents {
        /// <summary>
        /// This is the only state the multicaster keeps. Every callback forwards to this object,
        /// and each call builds a fresh argument object, so nothing carries over from one event to
        /// the next.
        /// </summary>
        AxZALTETOGrid parent;
        /// <summary>
        /// A null parent is accepted here, but the first callback would then throw a
        /// NullReferenceException when it calls a Raise method on it.
        /// </summary>
        public AxZALTETOGridEventMulticaster(AxZALTETOGrid parent) {
            this.parent = parent;
        }
        /// <summary>
        /// Wraps the value, raises the event, then copies e.keyAscii back. For example, if a
        /// handler sets e.keyAscii to 0, the caller's keyAscii becomes 0 after this method returns.
        /// </summary>
        public virtual void KeyPress(ref short keyAscii) {
            _DSGOGridEvents_KeyPressEvent e = new _DSGOGridEvents_KeyPressEvent(keyAscii);
            parent.RaiseOnKeyPressEvent(parent, e);
                keyAscii = e.keyAscii;
        }
        /// <summary>
        /// Forwards by value only. keyCode and shift are not ref parameters, so nothing can be
        /// returned to the caller.
        /// </summary>
        public virtual void KeyDown(short keyCode, short shift) {
            _DSGOGridEvents_KeyDownEvent e = new _DSGOGridEvents_KeyDownEvent(keyCode, shift);
            parent.RaiseOnKeyDownEvent(parent, e);
        }
        public virtual void KeyUp(short keyCode, short shift) {
            _DSGOGridEvents_KeyUpEvent e = new _DSGOGridEvents_KeyUpEvent(keyCode, shift);
            parent.RaiseOnKeyUpEvent(parent, e);
        }
        /// <summary>
        /// Like the other selection callbacks, this passes parent as both the target and the
        /// sender, so handlers see the grid control and not the multicaster as sender.
        /// </summary>
        public virtual void ColumnSelChange(ZenreRex.Cell currentCell) {
            _DSGOGridEvents_ColumnSelChangeEvent e = new _DSGOGridEvents_ColumnSelChangeEvent(currentCell);
            parent.RaiseOnColumnSelChange(parent, e);
        }
        public virtual void ItemSelChange(ZenreRex.Cell currentCell) {
            _DSGOGridEvents_ItemSelChangeEvent e = new _DSGOGridEvents_ItemSelChangeEvent(currentCell);
            parent.RaiseOnItemSelChange(parent, e);
        }
        public virtual void SelChange(ZenreRex.Cell currentCell) {
            _DSGOGridEvents_SelChangeEvent e = new _DSGOGridEvents_SelChangeEvent(currentCell);
            parent.RaiseOnSelChange(parent, e);
        }
        /// <summary>
        /// Seeds e.cancel with the incoming value and writes it back once the handlers finish.
        /// Example: the caller passes cancel = false, a handler sets e.cancel = true, and the
        /// caller then reads true. The last handler to write the field decides the result.
        /// </summary>
        public virtual void ValidateCell(ZenreRex.Cell currentCell, bool itemChange, ref bool cancel) {
            _DSGOGridEvents_ValidateCellEvent e = new _DSGOGridEvents_ValidateCellEvent(currentCell, itemChange, cancel);
            parent.RaiseOnValidateCell(parent, e);
                cancel = e.cancel;
        }
        public virtual void DblClk(ZenreRex.Cell currentCell) {
            _DSGOGridEvents_DblClkEvent e = new _DSGOGridEvents_DblClkEvent(currentCell);
            parent.RaiseOnDblClk(parent, e);
        }
        /// <summary>
        /// Forwards the new item to parent. Nothing is read back from the arguments.
        /// </summary>
        public virtual void NewItem(ZenreRex.Item currentItem) {
            _DSGOGridEvents_NewItemEvent e = new _DSGOGridEvents_NewItemEvent(currentItem);
            parent.RaiseOnNewItem(parent, e);
        }
        public virtual void MouseClick(short button, short shift, ZenreRex.Cell currentCell) {
            _DSGOGridEvents_MouseClickEvent e = new _DSGOGridEvents_MouseClickEvent(button, shift, currentCell);
            parent.RaiseOnMouseClickEvent(parent, e);
        }
        /// <summary>
        /// Forwards the column received from the caller in the argument field named currentCell.
        /// </summary>
        public virtual void CaptionMouseClick(short button, short shift, ZenreRex.Column currentCell) {
            _DSGOGridEvents_CaptionMouseClickEvent e = new _DSGOGridEvents_CaptionMouseClickEvent(button, shift, currentCell);
            parent.RaiseOnCaptionMouseClick(parent, e);
        }
        /// <summary>
        /// None of the three Pre callbacks take a ref parameter, so handlers cannot report anything
        /// back through them.
        /// </summary>
        public virtual void PreColumnSelChange(ZenreRex.Cell currentCell) {
            _DSGOGridEvents_PreColumnSelChangeEvent e = new _DSGOGridEvents_PreColumnSelChangeEvent(currentCell);
            parent.RaiseOnPreColumnSelChange(parent, e);
        }
        public virtual void PreItemSelChange(ZenreRex.Cell currentCell) {
            _DSGOGridEvents_PreItemSelChangeEvent e = new _DSGOGridEvents_PreItemSelChangeEvent(currentCell);
            parent.RaiseOnPreItemSelChange(parent, e);
        }
        public virtual void PreSelChange(ZenreRex.Cell currentCell) {
            _DSGOGridEvents_PreSelChangeEvent e = new _DSGOGridEvents_PreSelChangeEvent(currentCell);
            parent.RaiseOnPreSelChange(parent, e);
        }
        /// <summary>
        /// Uses the same copy-back pattern as ValidateCell: only cancel is written to the ref
        /// parameter after parent raises the event.
        /// </summary>
        public virtual void ValidateOnChange(ZenreRex.Cell currentCell, bool itemChange, ref bool cancel) {
            _DSGOGridEvents_ValidateOnChangeEvent e = new _DSGOGridEvents_ValidateOnChangeEvent(currentCell, itemChange, cancel);
            parent.RaiseOnValidateOnChange(parent, e);
                cancel = e.cancel;
        }
        /// <summary>
        /// Passes the coordinates through unchanged as doubles.
        /// </summary>
        public virtual void Popup(double x, double y) {
            _DSGOGridEvents_PopupEvent e = new _DSGOGridEvents_PopupEvent(x, y);
            parent.RaiseOnPopup(parent, e);
        }
        /// <summary>
        /// Forwards the final effect value. It is not a ref parameter, so nothing returns.
        /// </summary>
        public virtual void OLECompleteDrag(int effect) {
            _DSGOGridEvents_OLECompleteDragEvent e = new _DSGOGridEvents_OLECompleteDragEvent(effect);
            parent.RaiseOnOLECompleteDrag(parent, e);
        }
        /// <summary>
        /// Only effect is copied back to the ref parameter after raising. Edits a handler makes to
        /// x, y, button or shift are dropped.
        /// </summary>
        public virtual void OLEDragDrop(ZenreRex.VBDataObject data, ref int effect, short button, short shift, double x, double y) {
            _DSGOGridEvents_OLEDragDropEvent e = new _DSGOGridEvents_OLEDragDropEvent(data, effect, button, shift, x, y);
            parent.RaiseOnOLEDragDrop(parent, e);
                effect = e.effect;
        }
        /// <summary>
        /// As with OLEDragDrop, only effect returns to the caller. The state argument reaches
        /// handlers but is never copied back.
        /// </summary>
        public virtual void OLEDragOver(ZenreRex.VBDataObject data, ref int effect, short button, short shift, double x, double y, short state) {
            _DSGOGridEvents_OLEDragOverEvent e = new _DSGOGridEvents_OLEDragOverEvent(data, effect, button, shift, x, y, state);
            parent.RaiseOnOLEDragOver(parent, e);
                effect = e.effect;
        }
        /// <summary>
        /// effect is passed by value, while defaultCursors is a ref parameter and is overwritten
        /// with whatever the handlers leave in e.defaultCursors.
        /// </summary>
        public virtual void OLEGiveFeedback(int effect, ref bool defaultCursors) {
            _DSGOGridEvents_OLEGiveFeedbackEvent e = new _DSGOGridEvents_OLEGiveFeedbackEvent(effect, defaultCursors);
            parent.RaiseOnOLEGiveFeedback(parent, e);
                defaultCursors = e.defaultCursors;
        }
        /// <summary>
        /// allowedEffects is read back from e after raising. If no handler changes it, the caller
        /// receives its own value unchanged.
        /// </summary>
        public virtual void OLEStartDrag(ZenreRex.VBDataObject data, ref int allowedEffects) {
            _DSGOGridEvents_OLEStartDragEvent e = new _DSGOGridEvents_OLEStartDragEvent(data, allowedEffects);
            parent.RaiseOnOLEStartDrag(parent, e);
                allowedEffects = e.allowedEffects;
        }
        /// <summary>
        /// Forwards the range as received. Any validation of fillFrom and fillTo is left to the
        /// handlers.
        /// </summary>
        public virtual void PagedFill(int fillFrom, int fillTo) {
            _DSGOGridEvents_PagedFillEvent e = new _DSGOGridEvents_PagedFillEvent(fillFrom, fillTo);
            parent.RaiseOnPagedFill(parent, e);
        }
        /// <summary>
        /// Forwards the index as received, without a bounds check.
        /// </summary>
        public virtual void ComboboxSelChange(int index) {
            _DSGOGridEvents_ComboboxSelChangeEvent e = new _DSGOGridEvents_ComboboxSelChangeEvent(index);
            parent.RaiseOnComboboxSelChange(parent, e);
        }
        /// <summary>
        /// This callback has no arguments, so it raises the event with a plain System.EventArgs and
        /// nothing is read back.
        /// </summary>
        public virtual void PreItemLostFocus() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnPreItemLostFocus(parent, e);
        }
        /// <summary>
        /// Like PreItemLostFocus, this raises the event with an empty System.EventArgs.
        /// </summary>
        public virtual void DrillDownButtonClick() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnDrillDownButtonClick(parent, e);
        }
    }
    /// <summary>
    /// These handler types give each grid event the (object sender, argument) shape. The sender is
    /// the grid control that the multicaster passes as parent.
    /// </summary>
    public delegate void _DSGOGridEvents_CaptionMouseClickEventHandler(object sender, _DSGOGridEvents_CaptionMouseClickEvent e);
    public delegate void _DSGOGridEvents_ColumnSelChangeEventHandler(object sender, _DSGOGridEvents_ColumnSelChangeEvent e);
    public delegate void _DSGOGridEvents_ComboboxSelChangeEventHandler(object sender, _DSGOGridEvents_ComboboxSelChangeEvent e);
    public delegate void _DSGOGridEvents_DblClkEventHandler(object sender, _DSGOGridEvents_DblClkEvent e);
    public delegate void _DSGOGridEvents_ItemSelChangeEventHandler(object sender, _DSGOGridEvents_ItemSelChangeEvent e);
    public delegate void _DSGOGridEvents_KeyDownEventHandler(object sender, _DSGOGridEvents_KeyDownEvent e);
    public delegate void _DSGOGridEvents_KeyPressEventHandler(object sender, _DSGOGridEvents_KeyPressEvent e);
    public delegate void _DSGOGridEvents_KeyUpEventHandler(object sender, _DSGOGridEvents_KeyUpEvent e);
    public delegate void _DSGOGridEvents_MouseClickEventHandler(object sender, _DSGOGridEvents_MouseClickEvent e);
    public delegate void _DSGOGridEvents_NewItemEventHandler(object sender, _DSGOGridEvents_NewItemEvent e);
    public delegate void _DSGOGridEvents_OLECompleteDragEventHandler(object sender, _DSGOGridEvents_OLECompleteDragEvent e);
    public delegate void _DSGOGridEvents_OLEDragDropEventHandler(object sender, _DSGOGridEvents_OLEDragDropEvent e);
    public delegate void _DSGOGridEvents_OLEDragOverEventHandler(object sender, _DSGOGridEvents_OLEDragOverEvent e);
    public delegate void _DSGOGridEvents_OLEGiveFeedbackEventHandler(object sender, _DSGOGridEvents_OLEGiveFeedbackEvent e);
    public delegate void _DSGOGridEvents_OLEStartDragEventHandler(object sender, _DSGOGridEvents_OLEStartDragEvent e);
    public delegate void _DSGOGridEvents_PagedFillEventHandler(object sender, _DSGOGridEvents_PagedFillEvent e);
    public delegate void _DSGOGridEvents_PopupEventHandler(object sender, _DSGOGridEvents_PopupEvent e);
    public delegate void _DSGOGridEvents_PreColumnSelChangeEventHandler(object sender, _DSGOGridEvents_PreColumnSelChangeEvent e);
    public delegate void _DSGOGridEvents_PreItemSelChangeEventHandler(object sender, _DSGOGridEvents_PreItemSelChangeEvent e);
    public delegate void _DSGOGridEvents_PreSelChangeEventHandler(object sender, _DSGOGridEvents_PreSelChangeEvent e);
    public delegate void _DSGOGridEvents_SelChangeEventHandler(object sender, _DSGOGridEvents_SelChangeEvent e);
    public delegate void _DSGOGridEvents_ValidateCellEventHandler(object sender, _DSGOGridEvents_ValidateCellEvent e);
    public delegate void _DSGOGridEvents_ValidateOnChangeEventHandler(object sender, _DSGOGridEvents_ValidateOnChangeEvent e);
    /// <summary>
    /// These handler types follow the same (object sender, argument) pattern for the _DSGOList
    /// events, each taking a matching _DSGOListEvents argument type.
    /// </summary>
    public delegate void _DSGOListEvents_CaptionMouseClickEventHandler(object sender, _DSGOListEvents_CaptionMouseClickEvent e);
    public delegate void _DSGOListEvents_DblClkEventHandler(object sender, _DSGOListEvents_DblClkEvent e);
    public delegate void _DSGOListEvents_KeyDownEventHandler(object sender, _DSGOListEvents_KeyDownEvent e);
    public delegate void _DSGOListEvents_KeyPressEventHandler(object sender, _DSGOListEvents_KeyPressEvent e);
    public delegate void _DSGOListEvents_KeyUpEventHandler(object sender, _DSGOListEvents_KeyUpEvent e);
    public delegate void _DSGOListEvents_MouseClickEventHandler(object sender, _DSGOListEvents_MouseClickEvent e);
    public delegate void _DSGOListEvents_OLECompleteDragEventHandler(object sender, _DSGOListEvents_OLECompleteDragEvent e);
    public delegate void _DSGOListEvents_OLEDragDropEventHandler(object sender, _DSGOListEvents_OLEDragDropEvent e);
    public delegate void _DSGOListEvents_OLEDragOverEventHandler(object sender, _DSGOListEvents_OLEDragOverEvent e);
    public delegate void _DSGOListEvents_OLEGiveFeedbackEventHandler(object sender, _DSGOListEvents_OLEGiveFeedbackEvent e);
    public delegate void _DSGOListEvents_OLEStartDragEventHandler(object sender, _DSGOListEvents_OLEStartDragEvent e);
    public delegate void _DSGOListEvents_PagedFillEventHandler(object sender, _DSGOListEvents_PagedFillEvent e);
    public delegate void _DSGOListEvents_PreSelChangeEventHandler(object sender, _DSGOListEvents_PreSelChangeEvent e);
    public delegate void _DSGOListEvents_SelChangeEventHandler(object sender, _DSGOListEvents_SelChangeEvent e);
    public delegate void _DSGOListEvents_StateChangeEventHandler(object sender, _DSGOListEvents_StateChangeEvent e);
}
