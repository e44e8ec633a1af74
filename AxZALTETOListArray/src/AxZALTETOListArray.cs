/*
 * Groups AxZALTETOList controls into an indexed control array built on the VB6 compatibility class
 * BaseOcxArray. The designer calls CanExtend to decide which components get an Index property, and
 * the Index routines store that index through the base. Each array-level event keeps its
 * subscribers in a private delegate field, and its add and remove accessors run under a lock on
 * the array. When a control is hooked up, HookUpControlEvents subscribes a Handle method to each
 * control event that already has array subscribers. That method re-raises the event to those
 * subscribers with the sender and arguments the control supplied.
 */
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Compatibility.VB6;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace AxZALTETOListArray
{
    /// <summary>
    /// The designer shows an Index property on every AxZALTETOList on the form and stores it through
    /// GetIndex, SetIndex, ShouldSerializeIndex and ResetIndex below.
    /// </summary>
    [ProvideProperty("Index", typeof(global::AxZenreRex.AxZALTETOList))]
    public class AxZALTETOListArray : BaseOcxArray, IExtenderProvider
    {
        /// <summary>
        /// Each delegate mirrors one event of the wrapped list control: sender is what the control
        /// raised the event with, and e is the control's own argument object, passed on unchanged
        /// rather than copied.
        /// </summary>
        public delegate void CaptionMouseClickEventHandler(object sender, global::AxZenreRex._DSGOListEvents_CaptionMouseClickEvent e);

        public delegate void DblClkEventHandler(object sender, global::AxZenreRex._DSGOListEvents_DblClkEvent e);

        /// <summary>
        /// This event has no data of its own, so its delegate takes plain EventArgs, as do those
        /// for PostStateChange and PreItemLostFocus.
        /// </summary>
        public delegate void DrillDownButtonClickEventHandler(object sender, EventArgs e);

        public delegate void KeyDownEventEventHandler(object sender, global::AxZenreRex._DSGOListEvents_KeyDownEvent e);

        public delegate void KeyPressEventEventHandler(object sender, global::AxZenreRex._DSGOListEvents_KeyPressEvent e);

        public delegate void KeyUpEventEventHandler(object sender, global::AxZenreRex._DSGOListEvents_KeyUpEvent e);

        public delegate void MouseClickEventEventHandler(object sender, global::AxZenreRex._DSGOListEvents_MouseClickEvent e);

        public delegate void OLECompleteDragEventHandler(object sender, global::AxZenreRex._DSGOListEvents_OLECompleteDragEvent e);

        public delegate void OLEDragDropEventHandler(object sender, global::AxZenreRex._DSGOListEvents_OLEDragDropEvent e);

        public delegate void OLEDragOverEventHandler(object sender, global::AxZenreRex._DSGOListEvents_OLEDragOverEvent e);

        public delegate void OLEGiveFeedbackEventHandler(object sender, global::AxZenreRex._DSGOListEvents_OLEGiveFeedbackEvent e);

        public delegate void OLEStartDragEventHandler(object sender, global::AxZenreRex._DSGOListEvents_OLEStartDragEvent e);

        public delegate void PagedFillEventHandler(object sender, global::AxZenreRex._DSGOListEvents_PagedFillEvent e);

        /// <summary>
        /// PostStateChange passes plain EventArgs, so its subscribers get no state values through
        /// e.
        /// </summary>
        public delegate void PostStateChangeEventHandler(object sender, EventArgs e);

        public delegate void PreItemLostFocusEventHandler(object sender, EventArgs e);

        public delegate void PreSelChangeEventHandler(object sender, global::AxZenreRex._DSGOListEvents_PreSelChangeEvent e);

        public delegate void SelChangeEventHandler(object sender, global::AxZenreRex._DSGOListEvents_SelChangeEvent e);

        public delegate void StateChangeEventHandler(object sender, global::AxZenreRex._DSGOListEvents_StateChangeEvent e);

        #region "Events"
        /// <summary>
        /// Backing field for MouseClickEvent. Null means no subscribers, and HookUpControlEvents
        /// checks for null to decide whether to wire this event on each control.
        /// </summary>
        private MouseClickEventEventHandler MouseClickEventEvent;

        public event MouseClickEventEventHandler MouseClickEvent
        {
            // Synchronized on an instance accessor locks the array itself, so every add and remove
            // across all events here is serialized against the others.
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                // Delegate.Combine appends to the invocation list. Adding the same handler twice
                // makes it run twice per click, and combining with null leaves the list as it was.
                MouseClickEventEvent = (MouseClickEventEventHandler)Delegate.Combine(MouseClickEventEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                // Delegate.Remove drops only the last matching entry, so one remove undoes one
                // add. Removing a handler that is not present returns the list unchanged, and
                // removing the last one sets the field back to null.
                MouseClickEventEvent = (MouseClickEventEventHandler)Delegate.Remove(MouseClickEventEvent, value);
            }
        }

        /// <summary>
        /// Backing field for DblClk. The same rule holds here as for the field above: null means no
        /// subscribers, and any other value is the invocation list.
        /// </summary>
        private DblClkEventHandler DblClkEvent;

        public event DblClkEventHandler DblClk
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                DblClkEvent = (DblClkEventHandler)Delegate.Combine(DblClkEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                DblClkEvent = (DblClkEventHandler)Delegate.Remove(DblClkEvent, value);
            }
        }

        private DrillDownButtonClickEventHandler DrillDownButtonClickEvent;

        public event DrillDownButtonClickEventHandler DrillDownButtonClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                DrillDownButtonClickEvent = (DrillDownButtonClickEventHandler)Delegate.Combine(DrillDownButtonClickEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                DrillDownButtonClickEvent = (DrillDownButtonClickEventHandler)Delegate.Remove(DrillDownButtonClickEvent, value);
            }
        }

        /// <summary>
        /// The key down, key press and key up events keep separate lists, so a handler on one key
        /// event is never called for the other two.
        /// </summary>
        private KeyDownEventEventHandler KeyDownEventEvent;

        public event KeyDownEventEventHandler KeyDownEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                KeyDownEventEvent = (KeyDownEventEventHandler)Delegate.Combine(KeyDownEventEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                KeyDownEventEvent = (KeyDownEventEventHandler)Delegate.Remove(KeyDownEventEvent, value);
            }
        }

        private KeyPressEventEventHandler KeyPressEventEvent;

        public event KeyPressEventEventHandler KeyPressEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                KeyPressEventEvent = (KeyPressEventEventHandler)Delegate.Combine(KeyPressEventEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                KeyPressEventEvent = (KeyPressEventEventHandler)Delegate.Remove(KeyPressEventEvent, value);
            }
        }

        private KeyUpEventEventHandler KeyUpEventEvent;

        public event KeyUpEventEventHandler KeyUpEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                KeyUpEventEvent = (KeyUpEventEventHandler)Delegate.Combine(KeyUpEventEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                KeyUpEventEvent = (KeyUpEventEventHandler)Delegate.Remove(KeyUpEventEvent, value);
            }
        }

        /// <summary>
        /// Backing field for CaptionMouseClick, kept apart from MouseClickEvent. A handler on one
        /// of these two events does not run for the other.
        /// </summary>
        private CaptionMouseClickEventHandler CaptionMouseClickEvent;

        public event CaptionMouseClickEventHandler CaptionMouseClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                CaptionMouseClickEvent = (CaptionMouseClickEventHandler)Delegate.Combine(CaptionMouseClickEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                CaptionMouseClickEvent = (CaptionMouseClickEventHandler)Delegate.Remove(CaptionMouseClickEvent, value);
            }
        }

        /// <summary>
        /// Backing field for PagedFill. HandlePagedFill passes on the control's argument object
        /// itself, so every subscriber sees and can change the same e.
        /// </summary>
        private PagedFillEventHandler PagedFillEvent;

        public event PagedFillEventHandler PagedFill
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                PagedFillEvent = (PagedFillEventHandler)Delegate.Combine(PagedFillEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                PagedFillEvent = (PagedFillEventHandler)Delegate.Remove(PagedFillEvent, value);
            }
        }

        /// <summary>
        /// OLECompleteDrag through OLEStartDrag are five independent lists. A drag on a control
        /// reaches array subscribers only for those of the five that had handlers when the control
        /// was hooked up.
        /// </summary>
        private OLECompleteDragEventHandler OLECompleteDragEvent;

        public event OLECompleteDragEventHandler OLECompleteDrag
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                OLECompleteDragEvent = (OLECompleteDragEventHandler)Delegate.Combine(OLECompleteDragEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                OLECompleteDragEvent = (OLECompleteDragEventHandler)Delegate.Remove(OLECompleteDragEvent, value);
            }
        }

        private OLEDragDropEventHandler OLEDragDropEvent;

        public event OLEDragDropEventHandler OLEDragDrop
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                OLEDragDropEvent = (OLEDragDropEventHandler)Delegate.Combine(OLEDragDropEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                OLEDragDropEvent = (OLEDragDropEventHandler)Delegate.Remove(OLEDragDropEvent, value);
            }
        }

        private OLEDragOverEventHandler OLEDragOverEvent;

        public event OLEDragOverEventHandler OLEDragOver
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                OLEDragOverEvent = (OLEDragOverEventHandler)Delegate.Combine(OLEDragOverEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                OLEDragOverEvent = (OLEDragOverEventHandler)Delegate.Remove(OLEDragOverEvent, value);
            }
        }

        private OLEGiveFeedbackEventHandler OLEGiveFeedbackEvent;

        public event OLEGiveFeedbackEventHandler OLEGiveFeedback
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                OLEGiveFeedbackEvent = (OLEGiveFeedbackEventHandler)Delegate.Combine(OLEGiveFeedbackEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                OLEGiveFeedbackEvent = (OLEGiveFeedbackEventHandler)Delegate.Remove(OLEGiveFeedbackEvent, value);
            }
        }

        private OLEStartDragEventHandler OLEStartDragEvent;

        public event OLEStartDragEventHandler OLEStartDrag
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                OLEStartDragEvent = (OLEStartDragEventHandler)Delegate.Combine(OLEStartDragEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                OLEStartDragEvent = (OLEStartDragEventHandler)Delegate.Remove(OLEStartDragEvent, value);
            }
        }

        private PostStateChangeEventHandler PostStateChangeEvent;

        public event PostStateChangeEventHandler PostStateChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                PostStateChangeEvent = (PostStateChangeEventHandler)Delegate.Combine(PostStateChangeEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                PostStateChangeEvent = (PostStateChangeEventHandler)Delegate.Remove(PostStateChangeEvent, value);
            }
        }

        private PreItemLostFocusEventHandler PreItemLostFocusEvent;

        public event PreItemLostFocusEventHandler PreItemLostFocus
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                PreItemLostFocusEvent = (PreItemLostFocusEventHandler)Delegate.Combine(PreItemLostFocusEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                PreItemLostFocusEvent = (PreItemLostFocusEventHandler)Delegate.Remove(PreItemLostFocusEvent, value);
            }
        }

        /// <summary>
        /// PreSelChange and SelChange have separate lists and separate forwarders. Each is
        /// forwarded synchronously when the control raises it, so the array keeps whatever order
        /// the control uses.
        /// </summary>
        private PreSelChangeEventHandler PreSelChangeEvent;

        public event PreSelChangeEventHandler PreSelChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                PreSelChangeEvent = (PreSelChangeEventHandler)Delegate.Combine(PreSelChangeEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                PreSelChangeEvent = (PreSelChangeEventHandler)Delegate.Remove(PreSelChangeEvent, value);
            }
        }

        private SelChangeEventHandler SelChangeEvent;

        public event SelChangeEventHandler SelChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                SelChangeEvent = (SelChangeEventHandler)Delegate.Combine(SelChangeEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                SelChangeEvent = (SelChangeEventHandler)Delegate.Remove(SelChangeEvent, value);
            }
        }

        /// <summary>
        /// Backing field for StateChange. It starts null, and only its add and remove accessors
        /// assign it.
        /// </summary>
        private StateChangeEventHandler StateChangeEvent;

        public event StateChangeEventHandler StateChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add
            {
                StateChangeEvent = (StateChangeEventHandler)Delegate.Combine(StateChangeEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove
            {
                StateChangeEvent = (StateChangeEventHandler)Delegate.Remove(StateChangeEvent, value);
            }
        }
        #endregion

        #region "Constructor managment code"
        /// <summary>
        /// Parameterless constructor, for creating the array without a component container.
        /// </summary>
        public AxZALTETOListArray()
        {
        }

        /// <summary>
        /// For designer code that supplies the form's component container; the container goes to
        /// BaseOcxArray unchanged.
        /// </summary>
        public AxZALTETOListArray(global::System.ComponentModel.IContainer Container) : base(Container)
        {
        }
        #endregion

        #region "Index Routines"
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public bool CanExtend(object target)
        {
            if (target is global::AxZenreRex.AxZALTETOList)
            {
                // For a matching control the base has the final say, so a list control can still
                // be refused.
                return this.BaseCanExtend(target);
            }
            return false;
        }

        /// <summary>
        /// Reads the index the base keeps for o. Unlike the other Index routines it is not hidden
        /// from IntelliSense, so code can ask a control for its position in the array.
        /// </summary>
        public short GetIndex(global::AxZenreRex.AxZALTETOList o)
        {
            return this.BaseGetIndex(o);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void SetIndex(global::AxZenreRex.AxZALTETOList o, short Index)
        {
            // The designer calls this when Index is set on o. The value is kept by the base, not
            // by this class, and GetIndex reads it back from there.
            BaseSetIndex(o, Index, false);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeIndex(global::AxZenreRex.AxZALTETOList o)
        {
            // Part of the designer's ShouldSerialize pattern: Index is written into the form's
            // generated code only when this returns true.
            return BaseShouldSerializeIndex(o);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void ResetIndex(global::AxZenreRex.AxZALTETOList o)
        {
            // Pairs with ShouldSerializeIndex: the designer calls it when the Index property is
            // reset, and the work is left entirely to the base.
            this.BaseResetIndex(o);
        }

        /// <summary>
        /// Looks up a control by its index; the result is cast to AxZALTETOList, which matches the type
        /// GetControlInstanceType reports.
        /// </summary>
        public global::AxZenreRex.AxZALTETOList this[short Index]
        {
            get
            {
                // A direct cast, not as: null from the base comes through as null, but an object
                // of any other type throws InvalidCastException.
                global::AxZenreRex.AxZALTETOList Item = (global::AxZenreRex.AxZALTETOList)this.BaseGetItem(Index);
                return Item;
            }
        }

        /// <summary>
        /// Reports to the base which control type this array holds, the same type that CanExtend
        /// accepts.
        /// </summary>
        protected override global::System.Type GetControlInstanceType()
        {
            return typeof(global::AxZenreRex.AxZALTETOList);
        }
        #endregion

        /// <summary>
        /// Wires one control's events into the array's events. Each of the 18 checks is
        /// independent, so the control is subscribed only where the array event has a handler at
        /// that moment. Example: if only SelChange and DblClk have array handlers, ctl gets
        /// HandleSelChange and HandleDblClk and none of the other 16. Nothing here removes earlier
        /// subscriptions, so hooking up the same control twice subscribes it twice, and each array
        /// handler then runs twice per event.
        /// </summary>
        protected override void HookUpControlEvents(object o)
        {
            global::AxZenreRex.AxZALTETOList ctl = (global::AxZenreRex.AxZALTETOList)o;
            // The base class does its own hookup first; the cast above throws InvalidCastException
            // for any object that is not an AxZALTETOList, before the base is reached.
            base.HookUpControlEvents(RuntimeHelpers.GetObjectValue(o));
            // This check only decides whether ctl gets wired. Once it is wired, handlers added to
            // the array later are still reached, because the Handle method reads the field on
            // every raise.
            if (KeyPressEventEvent != null)
            {
                // Subscribes an instance method of this array, so each KeyPressEvent raised by ctl
                // runs HandleKeyPressEvent.
                ctl.KeyPressEvent += HandleKeyPressEvent;
            }
            if (KeyDownEventEvent != null)
            {
                ctl.KeyDownEvent += HandleKeyDownEvent;
            }
            if (KeyUpEventEvent != null)
            {
                ctl.KeyUpEvent += HandleKeyUpEvent;
            }
            if (SelChangeEvent != null)
            {
                ctl.SelChange += HandleSelChange;
            }
            if (DblClkEvent != null)
            {
                ctl.DblClk += HandleDblClk;
            }
            if (MouseClickEventEvent != null)
            {
                ctl.MouseClickEvent += HandleMouseClickEvent;
            }
            if (CaptionMouseClickEvent != null)
            {
                ctl.CaptionMouseClick += HandleCaptionMouseClick;
            }
            if (PreSelChangeEvent != null)
            {
                ctl.PreSelChange += HandlePreSelChange;
            }
            if (PagedFillEvent != null)
            {
                ctl.PagedFill += HandlePagedFill;
            }
            if (OLECompleteDragEvent != null)
            {
                ctl.OLECompleteDrag += HandleOLECompleteDrag;
            }
            if (OLEDragDropEvent != null)
            {
                ctl.OLEDragDrop += HandleOLEDragDrop;
            }
            if (OLEDragOverEvent != null)
            {
                ctl.OLEDragOver += HandleOLEDragOver;
            }
            if (OLEGiveFeedbackEvent != null)
            {
                ctl.OLEGiveFeedback += HandleOLEGiveFeedback;
            }
            if (OLEStartDragEvent != null)
            {
                ctl.OLEStartDrag += HandleOLEStartDrag;
            }
            if (StateChangeEvent != null)
            {
                ctl.StateChange += HandleStateChange;
            }
            if (PostStateChangeEvent != null)
            {
                ctl.PostStateChange += HandlePostStateChange;
            }
            if (PreItemLostFocusEvent != null)
            {
                ctl.PreItemLostFocus += HandlePreItemLostFocus;
            }
            if (DrillDownButtonClickEvent != null)
            {
                // Last check. After it, ctl holds between zero and 18 subscriptions from this
                // call, one per array event that had handlers.
                ctl.DrillDownButtonClick += HandleDrillDownButtonClick;
            }
        }

        #region "HandleXXXXX"
        /// <summary>
        /// Copies the field to a local first, so a remove on another thread between the null check
        /// and the call cannot turn the call into a null invocation. A handler removed after the
        /// copy still runs this once.
        /// </summary>
        private void HandleKeyPressEvent(object sender, global::AxZenreRex._DSGOListEvents_KeyPressEvent e)
        {
            KeyPressEventEventHandler h = KeyPressEventEvent;
            // Null here means ctl was wired while the array had handlers, but all of them have
            // since been removed, so the event is dropped.
            if (h != null)
            {
                // For a reference-type sender, RuntimeHelpers.GetObjectValue returns the same
                // object. Subscribers therefore receive the sender the control raised with, not
                // the array.
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        private void HandleKeyDownEvent(object sender, global::AxZenreRex._DSGOListEvents_KeyDownEvent e)
        {
            KeyDownEventEventHandler h = KeyDownEventEvent;
            if (h != null)
            {
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        private void HandleKeyUpEvent(object sender, global::AxZenreRex._DSGOListEvents_KeyUpEvent e)
        {
            KeyUpEventEventHandler h = KeyUpEventEvent;
            if (h != null)
            {
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        /// <summary>
        /// Forwards SelChange from every control in the array through this one method, so
        /// subscribers tell controls apart by sender.
        /// </summary>
        private void HandleSelChange(object sender, global::AxZenreRex._DSGOListEvents_SelChangeEvent e)
        {
            SelChangeEventHandler h = SelChangeEvent;
            if (h != null)
            {
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        private void HandleDblClk(object sender, global::AxZenreRex._DSGOListEvents_DblClkEvent e)
        {
            DblClkEventHandler h = DblClkEvent;
            if (h != null)
            {
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        private void HandleMouseClickEvent(object sender, global::AxZenreRex._DSGOListEvents_MouseClickEvent e)
        {
            MouseClickEventEventHandler h = MouseClickEventEvent;
            if (h != null)
            {
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        private void HandleCaptionMouseClick(object sender, global::AxZenreRex._DSGOListEvents_CaptionMouseClickEvent e)
        {
            CaptionMouseClickEventHandler h = CaptionMouseClickEvent;
            if (h != null)
            {
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        /// <summary>
        /// Adds no logic of its own: any change subscribers make to e is made on the object the
        /// control raised PreSelChange with.
        /// </summary>
        private void HandlePreSelChange(object sender, global::AxZenreRex._DSGOListEvents_PreSelChangeEvent e)
        {
            PreSelChangeEventHandler h = PreSelChangeEvent;
            if (h != null)
            {
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        /// <summary>
        /// Forwards PagedFill with the same copy, null check and call as the other forwarders.
        /// </summary>
        private void HandlePagedFill(object sender, global::AxZenreRex._DSGOListEvents_PagedFillEvent e)
        {
            PagedFillEventHandler h = PagedFillEvent;
            if (h != null)
            {
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        private void HandleOLECompleteDrag(object sender, global::AxZenreRex._DSGOListEvents_OLECompleteDragEvent e)
        {
            OLECompleteDragEventHandler h = OLECompleteDragEvent;
            if (h != null)
            {
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        private void HandleOLEDragDrop(object sender, global::AxZenreRex._DSGOListEvents_OLEDragDropEvent e)
        {
            OLEDragDropEventHandler h = OLEDragDropEvent;
            if (h != null)
            {
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        private void HandleOLEDragOver(object sender, global::AxZenreRex._DSGOListEvents_OLEDragOverEvent e)
        {
            OLEDragOverEventHandler h = OLEDragOverEvent;
            if (h != null)
            {
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        private void HandleOLEGiveFeedback(object sender, global::AxZenreRex._DSGOListEvents_OLEGiveFeedbackEvent e)
        {
            OLEGiveFeedbackEventHandler h = OLEGiveFeedbackEvent;
            if (h != null)
            {
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        private void HandleOLEStartDrag(object sender, global::AxZenreRex._DSGOListEvents_OLEStartDragEvent e)
        {
            OLEStartDragEventHandler h = OLEStartDragEvent;
            if (h != null)
            {
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        /// <summary>
        /// Forwards StateChange. A subscriber on PostStateChange is reached through a different
        /// forwarder and list.
        /// </summary>
        private void HandleStateChange(object sender, global::AxZenreRex._DSGOListEvents_StateChangeEvent e)
        {
            StateChangeEventHandler h = StateChangeEvent;
            if (h != null)
            {
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        /// <summary>
        /// e is plain EventArgs and is passed through exactly as received.
        /// </summary>
        private void HandlePostStateChange(object sender, EventArgs e)
        {
            PostStateChangeEventHandler h = PostStateChangeEvent;
            if (h != null)
            {
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        private void HandlePreItemLostFocus(object sender, EventArgs e)
        {
            PreItemLostFocusEventHandler h = PreItemLostFocusEvent;
            if (h != null)
            {
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }

        /// <summary>
        /// Last forwarder. It uses the same copy-then-call pattern, with plain EventArgs.
        /// </summary>
        private void HandleDrillDownButtonClick(object sender, EventArgs e)
        {
            DrillDownButtonClickEventHandler h = DrillDownButtonClickEvent;
            if (h != null)
            {
                h(RuntimeHelpers.GetObjectValue(sender), e);
            }
        }
        #endregion
    }
}
