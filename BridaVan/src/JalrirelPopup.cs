/*
 * Declares the COM event interface `__JalrirelPopup` and a matching delegate for each of its
 * seventeen events. The events cover drag-and-drop, keyboard, mouse and click events, plus two of
 * its own: `RecordSelected` and `Popup`. As in the other event interfaces, the runtime binds the
 * interface by GUID and a caller raises events by dispatch ID. Every argument is `[In, Out]` by
 * reference, so a handler's changes travel back to the caller. The delegates are
 * `ComVisible(false)` and follow the interface signatures exactly, in alphabetical order.
 */
namespace BridaVan
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using VBRUN;

	/// <summary>
	/// This GUID differs from those of `__JalrirelLabel` and `__JalrirelNumber`. Events are
	/// dispatched through this interface alone, even where method names overlap.
	/// </summary>
	[ComImport, Guid("8A6A4426-1489-4226-BB55-22A8C8163147"), TypeLibType(4240), InterfaceType(2)]
	public interface __JalrirelPopup
	{
		/// <summary>
		/// Here the drag-and-drop events take dispatch IDs 1 to 6. In `__JalrirelLabel` the same
		/// events use IDs 2 to 7, so the numbers cannot be copied between the two interfaces.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OLECompleteDrag([In, Out] ref int Effect);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OLEDragDrop([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OLEDragOver([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y, [In, Out] ref short State);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
		void OLEGiveFeedback([In, Out] ref int Effect, [In, Out] ref bool DefaultCursors);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
		void OLESetData([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref short DataFormat);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
		void OLEStartDrag([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int AllowedEffects);

		/// <summary>
		/// `RecNumber` is an `int` passed by reference. A handler can read the value and assign a
		/// new one, which the caller then receives.
		/// </summary>
		[DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void RecordSelected([In, Out] ref int RecNumber);

		/// <summary>
		/// `Popup` is the only member of this interface with a `TypeLibFunc` flag, even though its
		/// dispatch ID, 8, sits in the middle of the list.
		/// </summary>
		[TypeLibFunc(512), DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Popup();

		/// <summary>
		/// The keyboard events use dispatch IDs 9 to 11 here, and `KeyPress` comes after `KeyUp`.
		/// In `__JalrirelNumber` the same events use IDs 2 to 4.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
		void KeyDown([In, Out] ref short KeyCode, [In, Out] ref short Shift);

		[DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void KeyUp([In, Out] ref short KeyCode, [In, Out] ref short Shift);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
		void KeyPress([In, Out] ref short KeyAscii);

		[DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Change();

		/// <summary>
		/// The mouse events keep the same four by-reference arguments as in `__JalrirelLabel` but
		/// use IDs 13 to 15 instead of 10 to 12.
		/// </summary>
		[DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MouseDown([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
		void MouseMove([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y);

		[DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MouseUp([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y);

		/// <summary>
		/// `Click` and `DblClick` come last here, at IDs 16 and 17, whereas `__JalrirelLabel` gives
		/// `Click` ID 1.
		/// </summary>
		[DispId(16), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Click();

		[DispId(17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DblClick();
	}

	/// <summary>
	/// Each delegate below mirrors one interface method parameter for parameter and is hidden from
	/// COM through `ComVisible(false)`.
	/// </summary>
	[ComVisible(false)]
	public delegate void __JalrirelPopup_ChangeEventHandler();

	[ComVisible(false)]
	public delegate void __JalrirelPopup_ClickEventHandler();

	[ComVisible(false)]
	public delegate void __JalrirelPopup_DblClickEventHandler();

	[ComVisible(false)]
	public delegate void __JalrirelPopup_KeyDownEventHandler([In, Out] ref short KeyCode, [In, Out] ref short Shift);

	[ComVisible(false)]
	public delegate void __JalrirelPopup_KeyPressEventHandler([In, Out] ref short KeyAscii);

	[ComVisible(false)]
	public delegate void __JalrirelPopup_KeyUpEventHandler([In, Out] ref short KeyCode, [In, Out] ref short Shift);

	[ComVisible(false)]
	public delegate void __JalrirelPopup_MouseDownEventHandler([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y);

	[ComVisible(false)]
	public delegate void __JalrirelPopup_MouseMoveEventHandler([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y);

	[ComVisible(false)]
	public delegate void __JalrirelPopup_MouseUpEventHandler([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y);

	[ComVisible(false)]
	public delegate void __JalrirelPopup_OLECompleteDragEventHandler([In, Out] ref int Effect);

	/// <summary>
	/// The `MarshalAs(UnmanagedType.Interface)` attribute on `Data` is kept, so this delegate
	/// describes the argument the same way as `OLEDragDrop` in the interface.
	/// </summary>
	[ComVisible(false)]
	public delegate void __JalrirelPopup_OLEDragDropEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y);

	[ComVisible(false)]
	public delegate void __JalrirelPopup_OLEDragOverEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y, [In, Out] ref short State);

	[ComVisible(false)]
	public delegate void __JalrirelPopup_OLEGiveFeedbackEventHandler([In, Out] ref int Effect, [In, Out] ref bool DefaultCursors);

	[ComVisible(false)]
	public delegate void __JalrirelPopup_OLESetDataEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref short DataFormat);

	[ComVisible(false)]
	public delegate void __JalrirelPopup_OLEStartDragEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int AllowedEffects);

	/// <summary>
	/// Takes no arguments, like the `Popup` member it mirrors.
	/// </summary>
	[ComVisible(false)]
	public delegate void __JalrirelPopup_PopupEventHandler();

	/// <summary>
	/// Passes `RecNumber` by reference, so a handler attached through this delegate can change the
	/// record number the caller sees.
	/// </summary>
	[ComVisible(false)]
	public delegate void __JalrirelPopup_RecordSelectedEventHandler([In, Out] ref int RecNumber);
}
