/*
 * Gathers several AxZALTETOGrid controls into one component that the designer treats as a control
 * array, and relays their events to a single set of subscribers. Each of the twenty-five grid
 * events has three parts: a private delegate field, a public event whose synchronized accessors
 * combine handlers into that field, and a private Handle method that forwards the grid's sender
 * and arguments to it. HookUpControlEvents links these parts: when it is called for a grid, it
 * subscribes a Handle method to each grid event whose field already has subscribers. The Index
 * extender accessors and the short indexer pass straight to the base array.
 */
namespace AxZALTETOGridArray {
    
    
    /// <summary>
    /// Lets several AxZALTETOGrid controls act as one indexed array. The ProvideProperty attribute adds
    /// an "Index" property to every AxZALTETOGrid this component can extend. The designer finds that
    /// property's accessors by name, so GetIndex, SetIndex, ShouldSerializeIndex and ResetIndex
    /// must keep those exact names and take an AxZALTETOGrid as their first parameter.
    /// </summary>
    [System.ComponentModel.ProvideProperty("Index", typeof(AxZenreRex.AxZALTETOGrid))]
    public class AxZALTETOGridArray : Microsoft.VisualBasic.Compatibility.VB6.BaseOcxArray, System.ComponentModel.IExtenderProvider {
        
        /// <summary>
        /// Shape for KeyPressEvent subscribers: sender is the grid that raised the key press, as
        /// HandleKeyPressEvent passes it on, and e is that grid's own argument object, not a copy.
        /// </summary>
        public delegate void KeyPressEventEventHandler(object sender, AxZenreRex._DSGOGridEvents_KeyPressEvent e);
        
        /// <summary>
        /// Shape for KeyDownEvent subscribers; a method written for a single grid's KeyDownEvent
        /// has the same parameters and can be subscribed here as well.
        /// </summary>
        public delegate void KeyDownEventEventHandler(object sender, AxZenreRex._DSGOGridEvents_KeyDownEvent e);
        
        /// <summary>
        /// Shape for KeyUpEvent subscribers, fed only by HandleKeyUpEvent with the raising grid as
        /// sender.
        /// </summary>
        public delegate void KeyUpEventEventHandler(object sender, AxZenreRex._DSGOGridEvents_KeyUpEvent e);
        
        /// <summary>
        /// Shape for ColumnSelChange subscribers; HandleColumnSelChange is the only place in this
        /// class that invokes a delegate of this type.
        /// </summary>
        public delegate void ColumnSelChangeEventHandler(object sender, AxZenreRex._DSGOGridEvents_ColumnSelChangeEvent e);
        
        /// <summary>
        /// Shape for ItemSelChange subscribers, carrying the grid's ItemSelChange argument object
        /// through unchanged.
        /// </summary>
        public delegate void ItemSelChangeEventHandler(object sender, AxZenreRex._DSGOGridEvents_ItemSelChangeEvent e);
        
        /// <summary>
        /// Shape for SelChange subscribers; it is separate from the column and item selection
        /// shapes, so each selection event has its own subscriber list.
        /// </summary>
        public delegate void SelChangeEventHandler(object sender, AxZenreRex._DSGOGridEvents_SelChangeEvent e);
        
        /// <summary>
        /// Shape for ValidateCell subscribers; every subscriber receives the same e instance, in
        /// the order the subscribers were added.
        /// </summary>
        public delegate void ValidateCellEventHandler(object sender, AxZenreRex._DSGOGridEvents_ValidateCellEvent e);
        
        /// <summary>
        /// Shape for DblClk subscribers, invoked from HandleDblClk.
        /// </summary>
        public delegate void DblClkEventHandler(object sender, AxZenreRex._DSGOGridEvents_DblClkEvent e);
        
        /// <summary>
        /// Shape for NewItem subscribers, invoked from HandleNewItem.
        /// </summary>
        public delegate void NewItemEventHandler(object sender, AxZenreRex._DSGOGridEvents_NewItemEvent e);
        
        /// <summary>
        /// Shape for MouseClickEvent subscribers; sender tells which grid in the array was clicked.
        /// </summary>
        public delegate void MouseClickEventEventHandler(object sender, AxZenreRex._DSGOGridEvents_MouseClickEvent e);
        
        /// <summary>
        /// Shape for CaptionMouseClick subscribers, invoked from HandleCaptionMouseClick.
        /// </summary>
        public delegate void CaptionMouseClickEventHandler(object sender, AxZenreRex._DSGOGridEvents_CaptionMouseClickEvent e);
        
        /// <summary>
        /// Shape for PreColumnSelChange subscribers; it is kept apart from ColumnSelChange so the
        /// two lists can be subscribed independently.
        /// </summary>
        public delegate void PreColumnSelChangeEventHandler(object sender, AxZenreRex._DSGOGridEvents_PreColumnSelChangeEvent e);
        
        /// <summary>
        /// Shape for PreItemSelChange subscribers, invoked from HandlePreItemSelChange.
        /// </summary>
        public delegate void PreItemSelChangeEventHandler(object sender, AxZenreRex._DSGOGridEvents_PreItemSelChangeEvent e);
        
        /// <summary>
        /// Shape for PreSelChange subscribers, invoked from HandlePreSelChange.
        /// </summary>
        public delegate void PreSelChangeEventHandler(object sender, AxZenreRex._DSGOGridEvents_PreSelChangeEvent e);
        
        /// <summary>
        /// Shape for ValidateOnChange subscribers; any change a subscriber makes to e is made on
        /// the object the grid raised.
        /// </summary>
        public delegate void ValidateOnChangeEventHandler(object sender, AxZenreRex._DSGOGridEvents_ValidateOnChangeEvent e);
        
        /// <summary>
        /// Shape for Popup subscribers, invoked from HandlePopup.
        /// </summary>
        public delegate void PopupEventHandler(object sender, AxZenreRex._DSGOGridEvents_PopupEvent e);
        
        /// <summary>
        /// Shape for OLECompleteDrag subscribers, the first of five drag-related shapes that are
        /// each wired separately.
        /// </summary>
        public delegate void OLECompleteDragEventHandler(object sender, AxZenreRex._DSGOGridEvents_OLECompleteDragEvent e);
        
        /// <summary>
        /// Shape for OLEDragDrop subscribers, invoked from HandleOLEDragDrop.
        /// </summary>
        public delegate void OLEDragDropEventHandler(object sender, AxZenreRex._DSGOGridEvents_OLEDragDropEvent e);
        
        /// <summary>
        /// Shape for OLEDragOver subscribers, invoked from HandleOLEDragOver.
        /// </summary>
        public delegate void OLEDragOverEventHandler(object sender, AxZenreRex._DSGOGridEvents_OLEDragOverEvent e);
        
        /// <summary>
        /// Shape for OLEGiveFeedback subscribers, invoked from HandleOLEGiveFeedback.
        /// </summary>
        public delegate void OLEGiveFeedbackEventHandler(object sender, AxZenreRex._DSGOGridEvents_OLEGiveFeedbackEvent e);
        
        /// <summary>
        /// Shape for OLEStartDrag subscribers, invoked from HandleOLEStartDrag.
        /// </summary>
        public delegate void OLEStartDragEventHandler(object sender, AxZenreRex._DSGOGridEvents_OLEStartDragEvent e);
        
        /// <summary>
        /// Shape for PagedFill subscribers, invoked from HandlePagedFill.
        /// </summary>
        public delegate void PagedFillEventHandler(object sender, AxZenreRex._DSGOGridEvents_PagedFillEvent e);
        
        /// <summary>
        /// Shape for ComboboxSelChange subscribers, invoked from HandleComboboxSelChange.
        /// </summary>
        public delegate void ComboboxSelChangeEventHandler(object sender, AxZenreRex._DSGOGridEvents_ComboboxSelChangeEvent e);
        
        /// <summary>
        /// Unlike the shapes above, this one takes plain System.EventArgs, because the grid raises
        /// PreItemLostFocus as a System.EventHandler event.
        /// </summary>
        public delegate void PreItemLostFocusEventHandler(object sender, System.EventArgs e);
        
        /// <summary>
        /// Also takes plain System.EventArgs, matching the grid's System.EventHandler
        /// DrillDownButtonClick, so subscribers get the sender and no event data.
        /// </summary>
        public delegate void DrillDownButtonClickEventHandler(object sender, System.EventArgs e);
        
        /// <summary>
        /// Combined list of KeyPressEvent subscribers, or null while there are none.
        /// HookUpControlEvents reads it to decide whether to wire a grid's KeyPressEvent, and
        /// HandleKeyPressEvent reads it again for each key press.
        /// </summary>
        private KeyPressEventEventHandler KeyPressEventEvent;
        
        /// <summary>
        /// KeyDownEvent subscribers, or null; written only by the KeyDownEvent accessors.
        /// </summary>
        private KeyDownEventEventHandler KeyDownEventEvent;
        
        /// <summary>
        /// KeyUpEvent subscribers, or null; tested once per grid in HookUpControlEvents.
        /// </summary>
        private KeyUpEventEventHandler KeyUpEventEvent;
        
        /// <summary>
        /// ColumnSelChange subscribers, or null while none are attached.
        /// </summary>
        private ColumnSelChangeEventHandler ColumnSelChangeEvent;
        
        /// <summary>
        /// ItemSelChange subscribers, or null; a non-null value at hook-up time is what makes a
        /// grid's ItemSelChange reach this array.
        /// </summary>
        private ItemSelChangeEventHandler ItemSelChangeEvent;
        
        /// <summary>
        /// SelChange subscribers, or null.
        /// </summary>
        private SelChangeEventHandler SelChangeEvent;
        
        /// <summary>
        /// ValidateCell subscribers, or null.
        /// </summary>
        private ValidateCellEventHandler ValidateCellEvent;
        
        /// <summary>
        /// DblClk subscribers, or null.
        /// </summary>
        private DblClkEventHandler DblClkEvent;
        
        /// <summary>
        /// NewItem subscribers, or null.
        /// </summary>
        private NewItemEventHandler NewItemEvent;
        
        /// <summary>
        /// MouseClickEvent subscribers, or null.
        /// </summary>
        private MouseClickEventEventHandler MouseClickEventEvent;
        
        /// <summary>
        /// CaptionMouseClick subscribers, or null.
        /// </summary>
        private CaptionMouseClickEventHandler CaptionMouseClickEvent;
        
        /// <summary>
        /// PreColumnSelChange subscribers, or null.
        /// </summary>
        private PreColumnSelChangeEventHandler PreColumnSelChangeEvent;
        
        /// <summary>
        /// PreItemSelChange subscribers, or null.
        /// </summary>
        private PreItemSelChangeEventHandler PreItemSelChangeEvent;
        
        /// <summary>
        /// PreSelChange subscribers, or null.
        /// </summary>
        private PreSelChangeEventHandler PreSelChangeEvent;
        
        /// <summary>
        /// ValidateOnChange subscribers, or null.
        /// </summary>
        private ValidateOnChangeEventHandler ValidateOnChangeEvent;
        
        /// <summary>
        /// Popup subscribers, or null.
        /// </summary>
        private PopupEventHandler PopupEvent;
        
        /// <summary>
        /// OLECompleteDrag subscribers, or null.
        /// </summary>
        private OLECompleteDragEventHandler OLECompleteDragEvent;
        
        /// <summary>
        /// OLEDragDrop subscribers, or null.
        /// </summary>
        private OLEDragDropEventHandler OLEDragDropEvent;
        
        /// <summary>
        /// OLEDragOver subscribers, or null.
        /// </summary>
        private OLEDragOverEventHandler OLEDragOverEvent;
        
        /// <summary>
        /// OLEGiveFeedback subscribers, or null.
        /// </summary>
        private OLEGiveFeedbackEventHandler OLEGiveFeedbackEvent;
        
        /// <summary>
        /// OLEStartDrag subscribers, or null.
        /// </summary>
        private OLEStartDragEventHandler OLEStartDragEvent;
        
        /// <summary>
        /// PagedFill subscribers, or null.
        /// </summary>
        private PagedFillEventHandler PagedFillEvent;
        
        /// <summary>
        /// ComboboxSelChange subscribers, or null.
        /// </summary>
        private ComboboxSelChangeEventHandler ComboboxSelChangeEvent;
        
        /// <summary>
        /// PreItemLostFocus subscribers, or null; typed with its own delegate even though the grid
        /// side uses System.EventHandler.
        /// </summary>
        private PreItemLostFocusEventHandler PreItemLostFocusEvent;
        
        /// <summary>
        /// DrillDownButtonClick subscribers, or null; this is the last of the twenty-five fields
        /// that HookUpControlEvents tests.
        /// </summary>
        private DrillDownButtonClickEventHandler DrillDownButtonClickEvent;
        
        /// <summary>
        /// Parameterless constructor, for creating the array in code without a container.
        /// </summary>
        public AxZALTETOGridArray() {
        }
        
        /// <summary>
        /// Constructor used with a container: the container goes to the base class unchanged, and
        /// this class adds no set-up of its own.
        /// </summary>
        public AxZALTETOGridArray(System.ComponentModel.IContainer Container) : 
                base(Container) {
        }
        
        /// <summary>
        /// A handler added here reaches a grid only if that grid is hooked up after at least one
        /// handler is present, because HookUpControlEvents tests KeyPressEventEvent for null at
        /// that moment. The same holds for every event below.
        /// </summary>
        public event KeyPressEventEventHandler KeyPressEvent {
            // Synchronized makes the accessor lock this array instance for its whole body, so two
            // threads adding handlers cannot both read the old field value and lose one of the
            // writes.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                // Combine appends to the end of the invocation list. Adding A then B runs A before
                // B, adding A twice runs it twice per key press, and adding null leaves the list
                // as it was.
                this.KeyPressEventEvent = ((KeyPressEventEventHandler)(System.Delegate.Combine(this.KeyPressEventEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                // Remove drops the last occurrence of value: with A, B, A in the list, removing A
                // leaves A, B. Removing an absent handler changes nothing, and removing the only
                // one sets the field back to null.
                this.KeyPressEventEvent = ((KeyPressEventEventHandler)(System.Delegate.Remove(this.KeyPressEventEvent, value)));
            }
        }
        
        /// <summary>
        /// Follows the same locking, Combine and Remove rules as KeyPressEvent; subscribers are
        /// reached through HandleKeyDownEvent.
        /// </summary>
        public event KeyDownEventEventHandler KeyDownEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.KeyDownEventEvent = ((KeyDownEventEventHandler)(System.Delegate.Combine(this.KeyDownEventEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.KeyDownEventEvent = ((KeyDownEventEventHandler)(System.Delegate.Remove(this.KeyDownEventEvent, value)));
            }
        }
        
        /// <summary>
        /// Removing every handler sets KeyUpEventEvent back to null, but a grid that is already
        /// wired keeps calling HandleKeyUpEvent, which then finds null and does nothing.
        /// </summary>
        public event KeyUpEventEventHandler KeyUpEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.KeyUpEventEvent = ((KeyUpEventEventHandler)(System.Delegate.Combine(this.KeyUpEventEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.KeyUpEventEvent = ((KeyUpEventEventHandler)(System.Delegate.Remove(this.KeyUpEventEvent, value)));
            }
        }
        
        /// <summary>
        /// One handler here serves every grid that was hooked up while it was subscribed; only
        /// sender tells those grids apart.
        /// </summary>
        public event ColumnSelChangeEventHandler ColumnSelChange {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.ColumnSelChangeEvent = ((ColumnSelChangeEventHandler)(System.Delegate.Combine(this.ColumnSelChangeEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.ColumnSelChangeEvent = ((ColumnSelChangeEventHandler)(System.Delegate.Remove(this.ColumnSelChangeEvent, value)));
            }
        }
        
        /// <summary>
        /// Subscribing here does not subscribe to ColumnSelChange or SelChange; each selection
        /// event has its own field and its own wiring test.
        /// </summary>
        public event ItemSelChangeEventHandler ItemSelChange {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.ItemSelChangeEvent = ((ItemSelChangeEventHandler)(System.Delegate.Combine(this.ItemSelChangeEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.ItemSelChangeEvent = ((ItemSelChangeEventHandler)(System.Delegate.Remove(this.ItemSelChangeEvent, value)));
            }
        }
        
        /// <summary>
        /// As with the other events, the add and remove accessors take the instance lock, so adding
        /// a handler waits while another thread is removing one from any event of this array.
        /// </summary>
        public event SelChangeEventHandler SelChange {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.SelChangeEvent = ((SelChangeEventHandler)(System.Delegate.Combine(this.SelChangeEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.SelChangeEvent = ((SelChangeEventHandler)(System.Delegate.Remove(this.SelChangeEvent, value)));
            }
        }
        
        /// <summary>
        /// ValidateCell subscribers all receive the same argument object, one after another in the
        /// order they were added.
        /// </summary>
        public event ValidateCellEventHandler ValidateCell {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.ValidateCellEvent = ((ValidateCellEventHandler)(System.Delegate.Combine(this.ValidateCellEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.ValidateCellEvent = ((ValidateCellEventHandler)(System.Delegate.Remove(this.ValidateCellEvent, value)));
            }
        }
        
        /// <summary>
        /// Double clicks from any hooked-up grid arrive here through HandleDblClk.
        /// </summary>
        public event DblClkEventHandler DblClk {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.DblClkEvent = ((DblClkEventHandler)(System.Delegate.Combine(this.DblClkEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.DblClkEvent = ((DblClkEventHandler)(System.Delegate.Remove(this.DblClkEvent, value)));
            }
        }
        
        /// <summary>
        /// Relays the grid's NewItem through HandleNewItem, under the same rules as the events
        /// above.
        /// </summary>
        public event NewItemEventHandler NewItem {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.NewItemEvent = ((NewItemEventHandler)(System.Delegate.Combine(this.NewItemEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.NewItemEvent = ((NewItemEventHandler)(System.Delegate.Remove(this.NewItemEvent, value)));
            }
        }
        
        /// <summary>
        /// The name keeps the Event suffix of the grid's own MouseClickEvent, and
        /// HookUpControlEvents wires it to that grid member.
        /// </summary>
        public event MouseClickEventEventHandler MouseClickEvent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.MouseClickEventEvent = ((MouseClickEventEventHandler)(System.Delegate.Combine(this.MouseClickEventEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.MouseClickEventEvent = ((MouseClickEventEventHandler)(System.Delegate.Remove(this.MouseClickEventEvent, value)));
            }
        }
        
        /// <summary>
        /// Caption clicks from any hooked-up grid arrive here through HandleCaptionMouseClick.
        /// </summary>
        public event CaptionMouseClickEventHandler CaptionMouseClick {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.CaptionMouseClickEvent = ((CaptionMouseClickEventHandler)(System.Delegate.Combine(this.CaptionMouseClickEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.CaptionMouseClickEvent = ((CaptionMouseClickEventHandler)(System.Delegate.Remove(this.CaptionMouseClickEvent, value)));
            }
        }
        
        /// <summary>
        /// Kept separate from ColumnSelChange, so subscribing only here leaves ColumnSelChange
        /// unwired on grids hooked up meanwhile.
        /// </summary>
        public event PreColumnSelChangeEventHandler PreColumnSelChange {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.PreColumnSelChangeEvent = ((PreColumnSelChangeEventHandler)(System.Delegate.Combine(this.PreColumnSelChangeEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.PreColumnSelChangeEvent = ((PreColumnSelChangeEventHandler)(System.Delegate.Remove(this.PreColumnSelChangeEvent, value)));
            }
        }
        
        /// <summary>
        /// Relays PreItemSelChange, independent of ItemSelChange.
        /// </summary>
        public event PreItemSelChangeEventHandler PreItemSelChange {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.PreItemSelChangeEvent = ((PreItemSelChangeEventHandler)(System.Delegate.Combine(this.PreItemSelChangeEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.PreItemSelChangeEvent = ((PreItemSelChangeEventHandler)(System.Delegate.Remove(this.PreItemSelChangeEvent, value)));
            }
        }
        
        /// <summary>
        /// Relays PreSelChange, independent of SelChange.
        /// </summary>
        public event PreSelChangeEventHandler PreSelChange {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.PreSelChangeEvent = ((PreSelChangeEventHandler)(System.Delegate.Combine(this.PreSelChangeEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.PreSelChangeEvent = ((PreSelChangeEventHandler)(System.Delegate.Remove(this.PreSelChangeEvent, value)));
            }
        }
        
        /// <summary>
        /// Relays ValidateOnChange, which is wired only when this list has a subscriber at hook-up
        /// time.
        /// </summary>
        public event ValidateOnChangeEventHandler ValidateOnChange {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.ValidateOnChangeEvent = ((ValidateOnChangeEventHandler)(System.Delegate.Combine(this.ValidateOnChangeEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.ValidateOnChangeEvent = ((ValidateOnChangeEventHandler)(System.Delegate.Remove(this.ValidateOnChangeEvent, value)));
            }
        }
        
        /// <summary>
        /// Relays the grid's Popup through HandlePopup.
        /// </summary>
        public event PopupEventHandler Popup {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.PopupEvent = ((PopupEventHandler)(System.Delegate.Combine(this.PopupEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.PopupEvent = ((PopupEventHandler)(System.Delegate.Remove(this.PopupEvent, value)));
            }
        }
        
        /// <summary>
        /// The first of five drag events; each is wired only when its own list is non-null.
        /// </summary>
        public event OLECompleteDragEventHandler OLECompleteDrag {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.OLECompleteDragEvent = ((OLECompleteDragEventHandler)(System.Delegate.Combine(this.OLECompleteDragEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.OLECompleteDragEvent = ((OLECompleteDragEventHandler)(System.Delegate.Remove(this.OLECompleteDragEvent, value)));
            }
        }
        
        /// <summary>
        /// Relays OLEDragDrop through HandleOLEDragDrop.
        /// </summary>
        public event OLEDragDropEventHandler OLEDragDrop {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.OLEDragDropEvent = ((OLEDragDropEventHandler)(System.Delegate.Combine(this.OLEDragDropEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.OLEDragDropEvent = ((OLEDragDropEventHandler)(System.Delegate.Remove(this.OLEDragDropEvent, value)));
            }
        }
        
        /// <summary>
        /// Relays OLEDragOver through HandleOLEDragOver.
        /// </summary>
        public event OLEDragOverEventHandler OLEDragOver {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.OLEDragOverEvent = ((OLEDragOverEventHandler)(System.Delegate.Combine(this.OLEDragOverEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.OLEDragOverEvent = ((OLEDragOverEventHandler)(System.Delegate.Remove(this.OLEDragOverEvent, value)));
            }
        }
        
        /// <summary>
        /// Relays OLEGiveFeedback through HandleOLEGiveFeedback.
        /// </summary>
        public event OLEGiveFeedbackEventHandler OLEGiveFeedback {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.OLEGiveFeedbackEvent = ((OLEGiveFeedbackEventHandler)(System.Delegate.Combine(this.OLEGiveFeedbackEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.OLEGiveFeedbackEvent = ((OLEGiveFeedbackEventHandler)(System.Delegate.Remove(this.OLEGiveFeedbackEvent, value)));
            }
        }
        
        /// <summary>
        /// Relays OLEStartDrag through HandleOLEStartDrag.
        /// </summary>
        public event OLEStartDragEventHandler OLEStartDrag {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.OLEStartDragEvent = ((OLEStartDragEventHandler)(System.Delegate.Combine(this.OLEStartDragEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.OLEStartDragEvent = ((OLEStartDragEventHandler)(System.Delegate.Remove(this.OLEStartDragEvent, value)));
            }
        }
        
        /// <summary>
        /// Relays PagedFill through HandlePagedFill.
        /// </summary>
        public event PagedFillEventHandler PagedFill {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.PagedFillEvent = ((PagedFillEventHandler)(System.Delegate.Combine(this.PagedFillEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.PagedFillEvent = ((PagedFillEventHandler)(System.Delegate.Remove(this.PagedFillEvent, value)));
            }
        }
        
        /// <summary>
        /// Relays ComboboxSelChange through HandleComboboxSelChange.
        /// </summary>
        public event ComboboxSelChangeEventHandler ComboboxSelChange {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.ComboboxSelChangeEvent = ((ComboboxSelChangeEventHandler)(System.Delegate.Combine(this.ComboboxSelChangeEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.ComboboxSelChangeEvent = ((ComboboxSelChangeEventHandler)(System.Delegate.Remove(this.ComboboxSelChangeEvent, value)));
            }
        }
        
        /// <summary>
        /// The grid raises this as a System.EventHandler event, so subscribers receive a plain
        /// System.EventArgs.
        /// </summary>
        public event PreItemLostFocusEventHandler PreItemLostFocus {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.PreItemLostFocusEvent = ((PreItemLostFocusEventHandler)(System.Delegate.Combine(this.PreItemLostFocusEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.PreItemLostFocusEvent = ((PreItemLostFocusEventHandler)(System.Delegate.Remove(this.PreItemLostFocusEvent, value)));
            }
        }
        
        /// <summary>
        /// Like PreItemLostFocus, this event carries plain System.EventArgs; only sender identifies
        /// the grid.
        /// </summary>
        public event DrillDownButtonClickEventHandler DrillDownButtonClick {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            add {
                this.DrillDownButtonClickEvent = ((DrillDownButtonClickEventHandler)(System.Delegate.Combine(this.DrillDownButtonClickEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [System.Diagnostics.DebuggerNonUserCode()]
            remove {
                this.DrillDownButtonClickEvent = ((DrillDownButtonClickEventHandler)(System.Delegate.Remove(this.DrillDownButtonClickEvent, value)));
            }
        }
        
        /// <summary>
        /// Tells the designer which components get the Index property. Anything that is not an
        /// AxZALTETOGrid is refused before the base array is asked, so other controls on the form never
        /// show an Index.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool CanExtend(object target) {
            if ((target is AxZenreRex.AxZALTETOGrid)) {
                // A grid that passes the type test can still be refused by BaseCanExtend, and its
                // answer is returned as is.
                return this.BaseCanExtend(target);
            }
            return false;
        }
        
        /// <summary>
        /// Returns a grid's position in the array. Subscribers receive the individual grid as
        /// sender, so a shared handler can cast sender to AxZALTETOGrid and pass it here to tell the
        /// grids apart.
        /// </summary>
        public short GetIndex(AxZenreRex.AxZALTETOGrid o) {
            // Passes straight to the base array; the short return type limits the positions it can
            // report to -32768 through 32767.
            return this.BaseGetIndex(o);
        }
        
        /// <summary>
        /// The designer calls this to store a grid's Index, and EditorBrowsableState.Never hides it
        /// from IntelliSense. The grid and Index go to BaseSetIndex with false as the third
        /// argument.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void SetIndex(AxZenreRex.AxZALTETOGrid o, short Index) {
            this.BaseSetIndex(o, Index, false);
        }
        
        /// <summary>
        /// Follows the ShouldSerialize naming rule the designer looks up by name: a false result
        /// keeps this grid's Index out of the generated designer code.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeIndex(AxZenreRex.AxZALTETOGrid o) {
            return this.BaseShouldSerializeIndex(o);
        }
        
        /// <summary>
        /// Follows the Reset naming rule the designer uses when the user resets Index in the
        /// property grid; the base decides what the reset leaves behind.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void ResetIndex(AxZenreRex.AxZALTETOGrid o) {
            this.BaseResetIndex(o);
        }
        
        /// <summary>
        /// Read-only lookup by the short Index value. There is no setter, so grids join the array
        /// through SetIndex rather than through this indexer.
        /// </summary>
        public AxZenreRex.AxZALTETOGrid this[short Index] {
            get {
                // A null result from BaseGetItem passes the cast and is returned as null, while a
                // stored object of another type throws InvalidCastException here.
                AxZenreRex.AxZALTETOGrid ret = ((AxZenreRex.AxZALTETOGrid)(this.BaseGetItem(Index)));
                return ret;
            }
        }
        
        /// <summary>
        /// Names the control type this array works with. It matches the type in ProvideProperty and
        /// the checks in CanExtend and HookUpControlEvents, so all of these must change together.
        /// </summary>
        protected override System.Type GetControlInstanceType() {
            return typeof(AxZenreRex.AxZALTETOGrid);
        }
        
        protected override void HookUpControlEvents(object o) {
            // The cast comes before the base call, so an object that is not an AxZALTETOGrid throws
            // InvalidCastException before any wiring, base or grid-specific, takes place.
            AxZenreRex.AxZALTETOGrid ctl = ((AxZenreRex.AxZALTETOGrid)(o));
            // The base class handles the grid before the per-event wiring below, and this call
            // runs even when no array event has subscribers.
            base.HookUpControlEvents(o);
            // Each test reads its field once, at this moment. For example, if only SelChange has a
            // subscriber now, only SelChange is wired, and a handler added to KeyPressEvent later
            // is not reached through this grid unless this method runs for it again.
            if ((this.KeyPressEventEvent != null)) {
                ctl.KeyPressEvent += new AxZenreRex._DSGOGridEvents_KeyPressEventHandler(this.HandleKeyPressEvent);
            }
            if ((this.KeyDownEventEvent != null)) {
                ctl.KeyDownEvent += new AxZenreRex._DSGOGridEvents_KeyDownEventHandler(this.HandleKeyDownEvent);
            }
            if ((this.KeyUpEventEvent != null)) {
                ctl.KeyUpEvent += new AxZenreRex._DSGOGridEvents_KeyUpEventHandler(this.HandleKeyUpEvent);
            }
            // The three selection events are tested one by one, so subscribing only to SelChange
            // leaves ColumnSelChange and ItemSelChange unwired here.
            if ((this.ColumnSelChangeEvent != null)) {
                ctl.ColumnSelChange += new AxZenreRex._DSGOGridEvents_ColumnSelChangeEventHandler(this.HandleColumnSelChange);
            }
            if ((this.ItemSelChangeEvent != null)) {
                ctl.ItemSelChange += new AxZenreRex._DSGOGridEvents_ItemSelChangeEventHandler(this.HandleItemSelChange);
            }
            if ((this.SelChangeEvent != null)) {
                ctl.SelChange += new AxZenreRex._DSGOGridEvents_SelChangeEventHandler(this.HandleSelChange);
            }
            if ((this.ValidateCellEvent != null)) {
                ctl.ValidateCell += new AxZenreRex._DSGOGridEvents_ValidateCellEventHandler(this.HandleValidateCell);
            }
            if ((this.DblClkEvent != null)) {
                ctl.DblClk += new AxZenreRex._DSGOGridEvents_DblClkEventHandler(this.HandleDblClk);
            }
            if ((this.NewItemEvent != null)) {
                ctl.NewItem += new AxZenreRex._DSGOGridEvents_NewItemEventHandler(this.HandleNewItem);
            }
            if ((this.MouseClickEventEvent != null)) {
                ctl.MouseClickEvent += new AxZenreRex._DSGOGridEvents_MouseClickEventHandler(this.HandleMouseClickEvent);
            }
            if ((this.CaptionMouseClickEvent != null)) {
                ctl.CaptionMouseClick += new AxZenreRex._DSGOGridEvents_CaptionMouseClickEventHandler(this.HandleCaptionMouseClick);
            }
            // The three Pre selection events are tested and wired separately from their
            // counterparts above, each by its own field.
            if ((this.PreColumnSelChangeEvent != null)) {
                ctl.PreColumnSelChange += new AxZenreRex._DSGOGridEvents_PreColumnSelChangeEventHandler(this.HandlePreColumnSelChange);
            }
            if ((this.PreItemSelChangeEvent != null)) {
                ctl.PreItemSelChange += new AxZenreRex._DSGOGridEvents_PreItemSelChangeEventHandler(this.HandlePreItemSelChange);
            }
            if ((this.PreSelChangeEvent != null)) {
                ctl.PreSelChange += new AxZenreRex._DSGOGridEvents_PreSelChangeEventHandler(this.HandlePreSelChange);
            }
            if ((this.ValidateOnChangeEvent != null)) {
                ctl.ValidateOnChange += new AxZenreRex._DSGOGridEvents_ValidateOnChangeEventHandler(this.HandleValidateOnChange);
            }
            if ((this.PopupEvent != null)) {
                ctl.Popup += new AxZenreRex._DSGOGridEvents_PopupEventHandler(this.HandlePopup);
            }
            // The five drag events follow the same rule: a subscriber to OLEDragDrop alone leaves
            // the other four unwired on this grid.
            if ((this.OLECompleteDragEvent != null)) {
                ctl.OLECompleteDrag += new AxZenreRex._DSGOGridEvents_OLECompleteDragEventHandler(this.HandleOLECompleteDrag);
            }
            if ((this.OLEDragDropEvent != null)) {
                ctl.OLEDragDrop += new AxZenreRex._DSGOGridEvents_OLEDragDropEventHandler(this.HandleOLEDragDrop);
            }
            if ((this.OLEDragOverEvent != null)) {
                ctl.OLEDragOver += new AxZenreRex._DSGOGridEvents_OLEDragOverEventHandler(this.HandleOLEDragOver);
            }
            if ((this.OLEGiveFeedbackEvent != null)) {
                ctl.OLEGiveFeedback += new AxZenreRex._DSGOGridEvents_OLEGiveFeedbackEventHandler(this.HandleOLEGiveFeedback);
            }
            if ((this.OLEStartDragEvent != null)) {
                ctl.OLEStartDrag += new AxZenreRex._DSGOGridEvents_OLEStartDragEventHandler(this.HandleOLEStartDrag);
            }
            if ((this.PagedFillEvent != null)) {
                ctl.PagedFill += new AxZenreRex._DSGOGridEvents_PagedFillEventHandler(this.HandlePagedFill);
            }
            if ((this.ComboboxSelChangeEvent != null)) {
                ctl.ComboboxSelChange += new AxZenreRex._DSGOGridEvents_ComboboxSelChangeEventHandler(this.HandleComboboxSelChange);
            }
            // PreItemLostFocus and DrillDownButtonClick are System.EventHandler events on the
            // grid, so they are wired with that delegate type and not a grid-specific one.
            if ((this.PreItemLostFocusEvent != null)) {
                ctl.PreItemLostFocus += new System.EventHandler(this.HandlePreItemLostFocus);
            }
            if ((this.DrillDownButtonClickEvent != null)) {
                ctl.DrillDownButtonClick += new System.EventHandler(this.HandleDrillDownButtonClick);
            }
        }
        
        /// <summary>
        /// Called by the grid's KeyPressEvent; it passes that grid as sender and the same e to
        /// every array subscriber.
        /// </summary>
        private void HandleKeyPressEvent(object sender, AxZenreRex._DSGOGridEvents_KeyPressEvent e) {
            // Copying the field to a local makes the null test and the call use one delegate, so a
            // Remove on another thread between them cannot leave a null to invoke.
            KeyPressEventEventHandler keyPressEvent = this.KeyPressEventEvent;
            if ((keyPressEvent != null)) {
                keyPressEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards KeyDownEvent. If a subscriber throws, the exception goes back into the grid's
        /// raise and later subscribers in the list do not run.
        /// </summary>
        private void HandleKeyDownEvent(object sender, AxZenreRex._DSGOGridEvents_KeyDownEvent e) {
            KeyDownEventEventHandler keyDownEvent = this.KeyDownEventEvent;
            if ((keyDownEvent != null)) {
                keyDownEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards KeyUpEvent. It stays attached to the grid even after the array loses all its
        /// KeyUpEvent subscribers, and the null test then makes it a no-op.
        /// </summary>
        private void HandleKeyUpEvent(object sender, AxZenreRex._DSGOGridEvents_KeyUpEvent e) {
            KeyUpEventEventHandler keyUpEvent = this.KeyUpEventEvent;
            if ((keyUpEvent != null)) {
                keyUpEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards ColumnSelChange with the grid as sender, so a shared handler can still tell
        /// which grid changed its column.
        /// </summary>
        private void HandleColumnSelChange(object sender, AxZenreRex._DSGOGridEvents_ColumnSelChangeEvent e) {
            ColumnSelChangeEventHandler columnSelChangeEvent = this.ColumnSelChangeEvent;
            if ((columnSelChangeEvent != null)) {
                columnSelChangeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards ItemSelChange; the local copy gives the same protection against a concurrent
        /// Remove as in HandleKeyPressEvent.
        /// </summary>
        private void HandleItemSelChange(object sender, AxZenreRex._DSGOGridEvents_ItemSelChangeEvent e) {
            ItemSelChangeEventHandler itemSelChangeEvent = this.ItemSelChangeEvent;
            if ((itemSelChangeEvent != null)) {
                itemSelChangeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards SelChange to the subscribers present at the moment of the read, so a handler
        /// added during the call is not run this time.
        /// </summary>
        private void HandleSelChange(object sender, AxZenreRex._DSGOGridEvents_SelChangeEvent e) {
            SelChangeEventHandler selChangeEvent = this.SelChangeEvent;
            if ((selChangeEvent != null)) {
                selChangeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards ValidateCell; every subscriber sees the same argument object in turn.
        /// </summary>
        private void HandleValidateCell(object sender, AxZenreRex._DSGOGridEvents_ValidateCellEvent e) {
            ValidateCellEventHandler validateCellEvent = this.ValidateCellEvent;
            if ((validateCellEvent != null)) {
                validateCellEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards DblClk from whichever grid was double-clicked.
        /// </summary>
        private void HandleDblClk(object sender, AxZenreRex._DSGOGridEvents_DblClkEvent e) {
            DblClkEventHandler dblClkEvent = this.DblClkEvent;
            if ((dblClkEvent != null)) {
                dblClkEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards NewItem unchanged.
        /// </summary>
        private void HandleNewItem(object sender, AxZenreRex._DSGOGridEvents_NewItemEvent e) {
            NewItemEventHandler newItemEvent = this.NewItemEvent;
            if ((newItemEvent != null)) {
                newItemEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards MouseClickEvent unchanged.
        /// </summary>
        private void HandleMouseClickEvent(object sender, AxZenreRex._DSGOGridEvents_MouseClickEvent e) {
            MouseClickEventEventHandler mouseClickEventEvent = this.MouseClickEventEvent;
            if ((mouseClickEventEvent != null)) {
                mouseClickEventEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards CaptionMouseClick unchanged.
        /// </summary>
        private void HandleCaptionMouseClick(object sender, AxZenreRex._DSGOGridEvents_CaptionMouseClickEvent e) {
            CaptionMouseClickEventHandler captionMouseClickEvent = this.CaptionMouseClickEvent;
            if ((captionMouseClickEvent != null)) {
                captionMouseClickEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards PreColumnSelChange; a subscriber that changes e changes the object the grid
        /// raised.
        /// </summary>
        private void HandlePreColumnSelChange(object sender, AxZenreRex._DSGOGridEvents_PreColumnSelChangeEvent e) {
            PreColumnSelChangeEventHandler preColumnSelChangeEvent = this.PreColumnSelChangeEvent;
            if ((preColumnSelChangeEvent != null)) {
                preColumnSelChangeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards PreItemSelChange unchanged.
        /// </summary>
        private void HandlePreItemSelChange(object sender, AxZenreRex._DSGOGridEvents_PreItemSelChangeEvent e) {
            PreItemSelChangeEventHandler preItemSelChangeEvent = this.PreItemSelChangeEvent;
            if ((preItemSelChangeEvent != null)) {
                preItemSelChangeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards PreSelChange unchanged.
        /// </summary>
        private void HandlePreSelChange(object sender, AxZenreRex._DSGOGridEvents_PreSelChangeEvent e) {
            PreSelChangeEventHandler preSelChangeEvent = this.PreSelChangeEvent;
            if ((preSelChangeEvent != null)) {
                preSelChangeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards ValidateOnChange unchanged.
        /// </summary>
        private void HandleValidateOnChange(object sender, AxZenreRex._DSGOGridEvents_ValidateOnChangeEvent e) {
            ValidateOnChangeEventHandler validateOnChangeEvent = this.ValidateOnChangeEvent;
            if ((validateOnChangeEvent != null)) {
                validateOnChangeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards Popup unchanged.
        /// </summary>
        private void HandlePopup(object sender, AxZenreRex._DSGOGridEvents_PopupEvent e) {
            PopupEventHandler popupEvent = this.PopupEvent;
            if ((popupEvent != null)) {
                popupEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards OLECompleteDrag unchanged.
        /// </summary>
        private void HandleOLECompleteDrag(object sender, AxZenreRex._DSGOGridEvents_OLECompleteDragEvent e) {
            OLECompleteDragEventHandler oLECompleteDragEvent = this.OLECompleteDragEvent;
            if ((oLECompleteDragEvent != null)) {
                oLECompleteDragEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards OLEDragDrop unchanged.
        /// </summary>
        private void HandleOLEDragDrop(object sender, AxZenreRex._DSGOGridEvents_OLEDragDropEvent e) {
            OLEDragDropEventHandler oLEDragDropEvent = this.OLEDragDropEvent;
            if ((oLEDragDropEvent != null)) {
                oLEDragDropEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards OLEDragOver unchanged.
        /// </summary>
        private void HandleOLEDragOver(object sender, AxZenreRex._DSGOGridEvents_OLEDragOverEvent e) {
            OLEDragOverEventHandler oLEDragOverEvent = this.OLEDragOverEvent;
            if ((oLEDragOverEvent != null)) {
                oLEDragOverEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards OLEGiveFeedback unchanged.
        /// </summary>
        private void HandleOLEGiveFeedback(object sender, AxZenreRex._DSGOGridEvents_OLEGiveFeedbackEvent e) {
            OLEGiveFeedbackEventHandler oLEGiveFeedbackEvent = this.OLEGiveFeedbackEvent;
            if ((oLEGiveFeedbackEvent != null)) {
                oLEGiveFeedbackEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards OLEStartDrag unchanged.
        /// </summary>
        private void HandleOLEStartDrag(object sender, AxZenreRex._DSGOGridEvents_OLEStartDragEvent e) {
            OLEStartDragEventHandler oLEStartDragEvent = this.OLEStartDragEvent;
            if ((oLEStartDragEvent != null)) {
                oLEStartDragEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards PagedFill unchanged.
        /// </summary>
        private void HandlePagedFill(object sender, AxZenreRex._DSGOGridEvents_PagedFillEvent e) {
            PagedFillEventHandler pagedFillEvent = this.PagedFillEvent;
            if ((pagedFillEvent != null)) {
                pagedFillEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards ComboboxSelChange unchanged.
        /// </summary>
        private void HandleComboboxSelChange(object sender, AxZenreRex._DSGOGridEvents_ComboboxSelChangeEvent e) {
            ComboboxSelChangeEventHandler comboboxSelChangeEvent = this.ComboboxSelChangeEvent;
            if ((comboboxSelChangeEvent != null)) {
                comboboxSelChangeEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Receives System.EventArgs from the grid's System.EventHandler event and passes it on as
        /// is to PreItemLostFocus subscribers.
        /// </summary>
        private void HandlePreItemLostFocus(object sender, System.EventArgs e) {
            PreItemLostFocusEventHandler preItemLostFocusEvent = this.PreItemLostFocusEvent;
            if ((preItemLostFocusEvent != null)) {
                preItemLostFocusEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same pattern for DrillDownButtonClick: the sender and plain System.EventArgs are passed
        /// on as received.
        /// </summary>
        private void HandleDrillDownButtonClick(object sender, System.EventArgs e) {
            DrillDownButtonClickEventHandler drillDownButtonClickEvent = this.DrillDownButtonClickEvent;
            if ((drillDownButtonClickEvent != null)) {
                drillDownButtonClickEvent(sender, e);
            }
        }
    }
}
