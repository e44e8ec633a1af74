/*
 * Declares the event interface of a COM control and one managed delegate per event. The runtime
 * binds `__JalrirelLabel` to an existing COM interface by its GUID. A caller raises an event by
 * dispatch ID, and the matching method receives it. The thirteen delegates repeat the thirteen
 * method signatures, including every `ref` parameter, so that managed handlers for these events
 * have the same shape. Every parameter is marked `[In, Out]`. A value a handler assigns is
 * therefore marshalled back to the caller when the event returns.
 */
namespace BridaVan
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using VBRUN;

	/// <summary>
	/// `ComImport` and the `Guid` tie this declaration to an interface that already exists in COM.
	/// Methods have no bodies; the runtime supplies the calls. Changing the GUID would stop the
	/// runtime from matching this type to that interface.
	/// </summary>
	[Guid("A1B9A147-BE42-4415-AB8F-B1F2F71675EB"), TypeLibType(4240), InterfaceType(2)]
	[ComImport]
	public interface __JalrirelLabel
	{
		/// <summary>
		/// The dispatch caller identifies each event by its `DispId`, not by its name. Renumbering
		/// a method would send a call to a different member, while renaming it leaves dispatch
		/// unchanged.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Click();

		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OLECompleteDrag([In, Out] ref int Effect);

		/// <summary>
		/// `Data` crosses as a COM interface pointer because of
		/// `MarshalAs(UnmanagedType.Interface)`. Because `Effect` is `[In, Out]`, a value a handler
		/// writes to it is marshalled back to the caller.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OLEDragDrop([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y);

		/// <summary>
		/// Takes the same parameters as `OLEDragDrop` plus a trailing `State` argument, also passed
		/// by reference.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OLEDragOver([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y, [In, Out] ref short State);

		/// <summary>
		/// `DefaultCursors` is a `bool` passed by reference, so a handler can change it and the
		/// caller receives the new value.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OLEGiveFeedback([In, Out] ref int Effect, [In, Out] ref bool DefaultCursors);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		void OLESetData([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref short DataFormat);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OLEStartDrag([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int AllowedEffects);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Change();
		
		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DblClick();

		/// <summary>
		/// `MouseDown`, `MouseMove` and `MouseUp` share one parameter list: two `short` values and
		/// two `float` coordinates, all by reference.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MouseDown([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(11)]
		void MouseMove([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(12)]
		void MouseUp([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y);

		/// <summary>
		/// `BeforeLink` is the only member of this interface that carries a `TypeLibFunc` flag, and
		/// it has the highest dispatch ID, 13.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(13), TypeLibFunc(512)]
		void BeforeLink();
	}

	/// <summary>
	/// Each delegate below matches one interface method parameter for parameter.
	/// `ComVisible(false)` keeps the delegates out of what COM sees. They are listed
	/// alphabetically, not in dispatch order.
	/// </summary>
	[ComVisible(false)]
	public delegate void __JalrirelLabel_BeforeLinkEventHandler();

	[ComVisible(false)]
	public delegate void __JalrirelLabel_ChangeEventHandler();

	[ComVisible(false)]
	public delegate void __JalrirelLabel_ClickEventHandler();

	[ComVisible(false)]
	public delegate void __JalrirelLabel_DblClickEventHandler();

	[ComVisible(false)]
	public delegate void __JalrirelLabel_MouseDownEventHandler([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y);

	[ComVisible(false)]
	public delegate void __JalrirelLabel_MouseMoveEventHandler([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y);

	[ComVisible(false)]
	public delegate void __JalrirelLabel_MouseUpEventHandler([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y);

	[ComVisible(false)]
	public delegate void __JalrirelLabel_OLECompleteDragEventHandler([In, Out] ref int Effect);

	/// <summary>
	/// This delegate keeps the `MarshalAs(UnmanagedType.Interface)` attribute on `Data`, so its
	/// marshalling agrees with the interface method it mirrors.
	/// </summary>
	[ComVisible(false)]
	public delegate void __JalrirelLabel_OLEDragDropEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y);

	[ComVisible(false)]
	public delegate void __JalrirelLabel_OLEDragOverEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int Effect, [In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float X, [In, Out] ref float Y, [In, Out] ref short State);

	[ComVisible(false)]
	public delegate void __JalrirelLabel_OLEGiveFeedbackEventHandler([In, Out] ref int Effect, [In, Out] ref bool DefaultCursors);

	[ComVisible(false)]
	public delegate void __JalrirelLabel_OLESetDataEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref short DataFormat);

	[ComVisible(false)]
	public delegate void __JalrirelLabel_OLEStartDragEventHandler([In, Out, MarshalAs(UnmanagedType.Interface)] ref DataObject Data, [In, Out] ref int AllowedEffects);
}
