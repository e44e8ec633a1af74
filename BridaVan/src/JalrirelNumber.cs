/*
 * Declares the five-event COM interface `__JalrirelNumber`, made of `Click`, `Change` and three
 * keyboard events, plus one delegate per event with the same signature. No parameter uses
 * `DataObject`, so the file imports nothing from `VBRUN`.
 */
namespace BridaVan
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[InterfaceType(2), ComImport, Guid("B1B7DCA2-FE2E-45FF-AEA0-1731DAE46840"), TypeLibType(4240)]
	public interface __JalrirelNumber
	{
		[DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Click();

		[DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void KeyDown([In, Out] ref short KeyCode, [In, Out] ref short Shift);

		/// <summary>
		/// `KeyAscii` is passed by reference as `[In, Out]`, so a value assigned by a handler goes
		/// back to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
		void KeyPress([In, Out] ref short KeyAscii);

		[DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void KeyUp([In, Out] ref short KeyCode, [In, Out] ref short Shift);

		/// <summary>
		/// `Change` is the only member of this interface with a `TypeLibFunc` flag, and it has the
		/// last dispatch ID, 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(512), DispId(5)]
		void Change();
	}

	/// <summary>
	/// Each delegate repeats the signature of one interface method, by-reference key arguments
	/// included, and is hidden from COM.
	/// </summary>
	[ComVisible(false)]
	public delegate void __JalrirelNumber_ChangeEventHandler();

	[ComVisible(false)]
	public delegate void __JalrirelNumber_ClickEventHandler();

	[ComVisible(false)]
	public delegate void __JalrirelNumber_KeyDownEventHandler([In, Out] ref short KeyCode, [In, Out] ref short Shift);

	[ComVisible(false)]
	public delegate void __JalrirelNumber_KeyPressEventHandler([In, Out] ref short KeyAscii);

	[ComVisible(false)]
	public delegate void __JalrirelNumber_KeyUpEventHandler([In, Out] ref short KeyCode, [In, Out] ref short Shift);
}
