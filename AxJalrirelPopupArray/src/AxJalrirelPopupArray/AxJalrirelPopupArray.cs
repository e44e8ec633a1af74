/*
 * Groups AxJalrirelPopup controls into one indexed array and exposes their events as single
 * array-level events. As an extender provider it gives each AxJalrirelPopup an Index property, and
 * every accessor passes straight to the matching Base* method of BaseOcxArray. When a control
 * reaches HookUpControlEvents, the array attaches a private Handle* method for each event that
 * already has subscribers on the array. Each Handle* method re-raises the event to those
 * subscribers, with the originating control as sender. Adding a subscriber only updates the
 * array's delegate field and does not wire any control by itself.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;


using Microsoft.VisualBasic.Compatibility.VB6;
using AxBridaVan;

namespace AxJalrirelPopupArray
{
	/// <summary>
	/// Extender provider that adds a design-time Index property to each AxJalrirelPopup. The designer
	/// finds the accessors by name, so GetIndex, SetIndex, ShouldSerializeIndex and ResetIndex must
	/// keep the "Index" suffix that matches the ProvideProperty name.
	/// </summary>
	[ProvideProperty("Index", typeof(AxJalrirelPopup))] public class AxJalrirelPopupArray : BaseOcxArray, IExtenderProvider
	{

		/// <summary>
		/// One delegate type per forwarded control event, 17 in all. The sender is the individual
		/// control, not the array, so a handler can tell elements apart, for example by passing
		/// sender to GetIndex.
		/// </summary>
		public delegate void ChangeEventHandler(object sender, System.EventArgs e);
		public delegate void ClickEventEventHandler(object sender, System.EventArgs e);
		public delegate void DblClickEventHandler(object sender, System.EventArgs e);
		public delegate void KeyDownEventEventHandler(object sender, __JalrirelPopup_KeyDownEvent e);
		public delegate void KeyPressEventEventHandler(object sender, __JalrirelPopup_KeyPressEvent e);
		public delegate void KeyUpEventEventHandler(object sender, __JalrirelPopup_KeyUpEvent e);
		public delegate void MouseDownEventEventHandler(object sender, __JalrirelPopup_MouseDownEvent e);
		public delegate void MouseMoveEventEventHandler(object sender, __JalrirelPopup_MouseMoveEvent e);
		public delegate void MouseUpEventEventHandler(object sender, __JalrirelPopup_MouseUpEvent e);
		public delegate void OLECompleteDragEventHandler(object sender, __JalrirelPopup_OLECompleteDragEvent e);
		public delegate void OLEDragDropEventHandler(object sender, __JalrirelPopup_OLEDragDropEvent e);
		public delegate void OLEDragOverEventHandler(object sender, __JalrirelPopup_OLEDragOverEvent e);
		public delegate void OLEGiveFeedbackEventHandler(object sender, __JalrirelPopup_OLEGiveFeedbackEvent e);
		public delegate void OLESetDataEventHandler(object sender, __JalrirelPopup_OLESetDataEvent e);
		public delegate void OLEStartDragEventHandler(object sender, __JalrirelPopup_OLEStartDragEvent e);
		public delegate void PopupEventHandler(object sender, System.EventArgs e);
		public delegate void RecordSelectedEventHandler(object sender, __JalrirelPopup_RecordSelectedEvent e);

		/// <summary>
		/// Backing fields for the public events below. HookUpControlEvents reads them to decide
		/// which control events to attach, and each Handle* method invokes them. A null field means
		/// the array has no subscribers for that event.
		/// </summary>
		private OLECompleteDragEventHandler OLECompleteDragEvent;
		private OLEDragDropEventHandler OLEDragDropEvent;
		private OLEDragOverEventHandler OLEDragOverEvent;
		private OLEGiveFeedbackEventHandler OLEGiveFeedbackEvent;
		private OLESetDataEventHandler OLESetDataEvent;
		private OLEStartDragEventHandler OLEStartDragEvent;
		private RecordSelectedEventHandler RecordSelectedEvent;
		private PopupEventHandler PopupEvent;
		private KeyDownEventEventHandler KeyDownEventEvent;
		private KeyUpEventEventHandler KeyUpEventEvent;
		private KeyPressEventEventHandler KeyPressEventEvent;
		private ChangeEventHandler ChangeEvent;
		private MouseDownEventEventHandler MouseDownEventEvent;
		private MouseMoveEventEventHandler MouseMoveEventEvent;
		private MouseUpEventEventHandler MouseUpEventEvent;
		private ClickEventEventHandler ClickEventEvent;
		private DblClickEventHandler DblClickEvent;

		/// <summary>
		/// Parameterless constructor; all setup is left to BaseOcxArray.
		/// </summary>
		public AxJalrirelPopupArray() : base()
		{
		}

		/// <summary>
		/// Passes the designer's container to the base class, which lets the array be created as a
		/// component within that container.
		/// </summary>
		public AxJalrirelPopupArray(IContainer Container) : base(Container)
		{
		}

		/// <summary>
		/// Every event uses explicit accessors marked Synchronized, which on an instance member
		/// locks the array object itself. Concurrent add and remove calls therefore cannot lose
		/// each other's changes to the shared delegate field.
		/// </summary>
		public event OLECompleteDragEventHandler OLECompleteDrag
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { OLECompleteDragEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { OLECompleteDragEvent -= value; }
		}
		public event OLEDragDropEventHandler OLEDragDrop
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { OLEDragDropEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { OLEDragDropEvent -= value; }
		}
		public event OLEDragOverEventHandler OLEDragOver
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { OLEDragOverEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { OLEDragOverEvent -= value; }
		}
		public event OLEGiveFeedbackEventHandler OLEGiveFeedback
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { OLEGiveFeedbackEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { OLEGiveFeedbackEvent -= value; }
		}
		public event OLESetDataEventHandler OLESetData
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { OLESetDataEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { OLESetDataEvent -= value; }
		}
		public event OLEStartDragEventHandler OLEStartDrag
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { OLEStartDragEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { OLEStartDragEvent -= value; }
		}
		public event RecordSelectedEventHandler RecordSelected
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { RecordSelectedEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { RecordSelectedEvent -= value; }
		}
		/// <summary>
		/// Popup and the other events with System.EventArgs carry no extra data, so the forwarded
		/// handler receives only the sender and the original arguments.
		/// </summary>
		public event PopupEventHandler Popup
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { PopupEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { PopupEvent -= value; }
		}
		public event KeyDownEventEventHandler KeyDownEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { KeyDownEventEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { KeyDownEventEvent -= value; }
		}
		public event KeyUpEventEventHandler KeyUpEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { KeyUpEventEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { KeyUpEventEvent -= value; }
		}
		public event KeyPressEventEventHandler KeyPressEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { KeyPressEventEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { KeyPressEventEvent -= value; }
		}
		public event ChangeEventHandler Change
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { ChangeEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { ChangeEvent -= value; }
		}
		public event MouseDownEventEventHandler MouseDownEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { MouseDownEventEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { MouseDownEventEvent -= value; }
		}
		public event MouseMoveEventEventHandler MouseMoveEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { MouseMoveEventEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { MouseMoveEventEvent -= value; }
		}
		public event MouseUpEventEventHandler MouseUpEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { MouseUpEventEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { MouseUpEventEvent -= value; }
		}
		public event ClickEventEventHandler ClickEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { ClickEventEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { ClickEventEvent -= value; }
		}
		public event DblClickEventHandler DblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)] add { DblClickEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove { DblClickEvent -= value; }
		}

        /// <summary>
        /// Only AxJalrirelPopup controls get the Index property. The base class makes the final
        /// decision for those.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool CanExtend(object target)
        {
            // The type test comes first, so BaseCanExtend only ever sees AxJalrirelPopup
            // instances. Any other object, including null, falls through to false.
            if (target is AxJalrirelPopup)
                return BaseCanExtend(target);
            return false;
        }
        /// <summary>
        /// Returns the short index held by the base class for this control. It is the getter the
        /// designer pairs with SetIndex for the provided Index property.
        /// </summary>
        public short GetIndex(AxJalrirelPopup o)
        {
            return BaseGetIndex(o);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetIndex(AxJalrirelPopup o, short Index)
        {
            // The value is stored by the base class; this class adds no range or duplicate check
            // of its own.
            BaseSetIndex(o, Index);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeIndex(AxJalrirelPopup o)
        {
            // Returning false lets the designer skip writing Index into generated code for this
            // control; the decision belongs to BaseShouldSerializeIndex.
            return BaseShouldSerializeIndex(o);
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetIndex(AxJalrirelPopup o)
        {
            // Called by the designer when the user resets Index; the base class chooses the reset
            // value.
            BaseResetIndex(o);
        }

		/// <summary>
		/// Looks up an element by its designer-assigned index. The index is a short, matching the
		/// Index property type. The cast throws if the stored item is not an AxJalrirelPopup.
		/// </summary>
		public AxJalrirelPopup this[short Index] 
		{
		// A read-only indexer, so elements cannot be replaced through it and only BaseGetItem
		// decides the lookup. If BaseGetItem returns null, the reference cast also yields null
		// rather than throwing.
		get
			{
				return (AxJalrirelPopup) BaseGetItem(Index);
			}
		}

		/// <summary>
		/// Returns the control type this array works with. It is the same type that CanExtend tests
		/// for and that the indexer and HookUpControlEvents cast to.
		/// </summary>
		protected override Type GetControlInstanceType()
		{
			return typeof(AxJalrirelPopup);
		}

		/// <summary>
		/// Attaches this array's forwarding handlers to one control. Whether an event is wired
		/// depends on the subscribers present at the moment of the call. For example, a control
		/// hooked while the array has only a Popup subscriber gets HandlePopup and none of the
		/// other sixteen handlers.
		/// </summary>
		protected override void HookUpControlEvents(object o)
		{
			// The cast throws InvalidCastException if the object is not an AxJalrirelPopup, and
			// nothing below runs in that case.
			AxJalrirelPopup ctl = (AxJalrirelPopup) o;

			// The base hook-up runs before any Jalrirel-specific event is attached.
			base.HookUpControlEvents(o);
			// Each of the 17 checks reads the backing field directly. Skipping events with no
			// subscribers keeps the control from calling a handler that would only find a null
			// delegate.
			if (OLECompleteDragEvent != null)
				ctl.OLECompleteDrag += HandleOLECompleteDrag;
			if (OLEDragDropEvent != null)
				ctl.OLEDragDrop += HandleOLEDragDrop;
			if (OLEDragOverEvent != null)
				ctl.OLEDragOver += HandleOLEDragOver;
			if (OLEGiveFeedbackEvent != null)
				ctl.OLEGiveFeedback += HandleOLEGiveFeedback;
			if (OLESetDataEvent != null)
				ctl.OLESetData += HandleOLESetData;
			if (OLEStartDragEvent != null)
				ctl.OLEStartDrag += HandleOLEStartDrag;
			if (RecordSelectedEvent != null)
				ctl.RecordSelected += HandleRecordSelected;
			if (PopupEvent != null)
				ctl.Popup += HandlePopup;
			if (KeyDownEventEvent != null)
				ctl.KeyDownEvent += HandleKeyDownEvent;
			if (KeyUpEventEvent != null)
				ctl.KeyUpEvent += HandleKeyUpEvent;
			if (KeyPressEventEvent != null)
				ctl.KeyPressEvent += HandleKeyPressEvent;
			if (ChangeEvent != null)
				ctl.Change += HandleChange;
			if (MouseDownEventEvent != null)
				ctl.MouseDownEvent += HandleMouseDownEvent;
			if (MouseMoveEventEvent != null)
				ctl.MouseMoveEvent += HandleMouseMoveEvent;
			if (MouseUpEventEvent != null)
				ctl.MouseUpEvent += HandleMouseUpEvent;
			if (ClickEventEvent != null)
				ctl.ClickEvent += HandleClickEvent;
			// DblClick is the last of the 17 events; the checks are independent, so their order
			// has no effect on which handlers end up attached.
			if (DblClickEvent != null)
				ctl.DblClick += HandleDblClick;
		}

		/// <summary>
		/// Every Handle* method follows one pattern: copy the field, test it for null, then invoke
		/// it with the unchanged event arguments.
		/// </summary>
		private void HandleOLECompleteDrag(System.Object sender, __JalrirelPopup_OLECompleteDragEvent e)
		{
            // Copying the delegate to a local makes the null test and the call use the same
            // instance. A remove that runs in between cannot turn the call into a null
            // dereference.
            OLECompleteDragEventHandler handler = OLECompleteDragEvent;
            // RuntimeHelpers.GetObjectValue returns a reference-type sender unchanged and a boxed
            // copy of a value-type one. Subscribers thus get the control that raised the event.
            if (handler != null)
                handler(RuntimeHelpers.GetObjectValue(sender), e);
		}

		private void HandleOLEDragDrop(System.Object sender, __JalrirelPopup_OLEDragDropEvent e)
		{
            OLEDragDropEventHandler handler = OLEDragDropEvent;
            if (handler != null)
                handler(RuntimeHelpers.GetObjectValue(sender), e);
		}

		private void HandleOLEDragOver(System.Object sender, __JalrirelPopup_OLEDragOverEvent e)
		{
            OLEDragOverEventHandler handler = OLEDragOverEvent;
            if (handler != null)
                handler(RuntimeHelpers.GetObjectValue(sender), e);
		}

		private void HandleOLEGiveFeedback(System.Object sender, __JalrirelPopup_OLEGiveFeedbackEvent e)
		{
            OLEGiveFeedbackEventHandler handler = OLEGiveFeedbackEvent;
            if (handler != null)
                handler(RuntimeHelpers.GetObjectValue(sender), e);
		}

		private void HandleOLESetData(System.Object sender, __JalrirelPopup_OLESetDataEvent e)
		{
            OLESetDataEventHandler handler = OLESetDataEvent;
            if (handler != null)
                handler(RuntimeHelpers.GetObjectValue(sender), e);
		}

		private void HandleOLEStartDrag(System.Object sender, __JalrirelPopup_OLEStartDragEvent e)
		{
            OLEStartDragEventHandler handler = OLEStartDragEvent;
            if (handler != null)
                handler(RuntimeHelpers.GetObjectValue(sender), e);
		}

		/// <summary>
		/// RecordSelected passes its argument object through as is. Any values a subscriber reads
		/// or sets on it are the same ones the control supplied.
		/// </summary>
		private void HandleRecordSelected(System.Object sender, __JalrirelPopup_RecordSelectedEvent e)
		{
            RecordSelectedEventHandler handler = RecordSelectedEvent;
            if (handler != null)
                handler(RuntimeHelpers.GetObjectValue(sender), e);
		}

		/// <summary>
		/// This handler is attached only if PopupEvent was non-null at hook-up. It still checks for
		/// null, because all subscribers may have been removed since then.
		/// </summary>
		private void HandlePopup(System.Object sender, System.EventArgs e)
		{
            PopupEventHandler handler = PopupEvent;
            if (handler != null)
                handler(RuntimeHelpers.GetObjectValue(sender), e);
		}

		private void HandleKeyDownEvent(System.Object sender, __JalrirelPopup_KeyDownEvent e)
		{
            KeyDownEventEventHandler handler = KeyDownEventEvent;
            if (handler != null)
                handler(RuntimeHelpers.GetObjectValue(sender), e);
		}

		private void HandleKeyUpEvent(System.Object sender, __JalrirelPopup_KeyUpEvent e)
		{
            KeyUpEventEventHandler handler = KeyUpEventEvent;
            if (handler != null)
                handler(RuntimeHelpers.GetObjectValue(sender), e);
		}

		/// <summary>
		/// Key events pass the control's own event object straight through, so every array
		/// subscriber sees the same instance the control raised.
		/// </summary>
		private void HandleKeyPressEvent(System.Object sender, __JalrirelPopup_KeyPressEvent e)
		{
            KeyPressEventEventHandler handler = KeyPressEventEvent;
            if (handler != null)
                handler(RuntimeHelpers.GetObjectValue(sender), e);
		}

		private void HandleChange(System.Object sender, System.EventArgs e)
		{
            ChangeEventHandler handler = ChangeEvent;
            if (handler != null)
                handler(RuntimeHelpers.GetObjectValue(sender), e);
		}

		/// <summary>
		/// The three mouse handlers are attached independently, so a control can forward MouseDown
		/// without forwarding MouseMove or MouseUp.
		/// </summary>
		private void HandleMouseDownEvent(System.Object sender, __JalrirelPopup_MouseDownEvent e)
		{
            MouseDownEventEventHandler handler = MouseDownEventEvent;
            if (handler != null)
                handler(RuntimeHelpers.GetObjectValue(sender), e);
		}

		private void HandleMouseMoveEvent(System.Object sender, __JalrirelPopup_MouseMoveEvent e)
		{
            MouseMoveEventEventHandler handler = MouseMoveEventEvent;
            if (handler != null)
                handler(RuntimeHelpers.GetObjectValue(sender), e);
		}

		private void HandleMouseUpEvent(System.Object sender, __JalrirelPopup_MouseUpEvent e)
		{
            MouseUpEventEventHandler handler = MouseUpEventEvent;
            if (handler != null)
                handler(RuntimeHelpers.GetObjectValue(sender), e);
		}

		private void HandleClickEvent(System.Object sender, System.EventArgs e)
		{
            ClickEventEventHandler handler = ClickEventEvent;
            if (handler != null)
                handler(RuntimeHelpers.GetObjectValue(sender), e);
		}

		/// <summary>
		/// Last forwarding method. Its two parameters match the ones DblClick was attached with in
		/// HookUpControlEvents.
		/// </summary>
		private void HandleDblClick(System.Object sender, System.EventArgs e)
		{
            DblClickEventHandler handler = DblClickEvent;
            if (handler != null)
                handler(RuntimeHelpers.GetObjectValue(sender), e);
		}
	}
}
