/*
 * Declares a COM-imported interface through which managed code reads and sets properties and calls
 * methods on a control implemented outside .NET, with each member matched to the COM object by its
 * DispId. The members cover text-box-like state such as text, font, colours, locking, maximum
 * length, mouse pointer and OLE drag and drop. They also cover an ADODB Connection, several string
 * settings and some flags. The interface holds no state of its own; the COM object owns every
 * value.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using ADODB;
using VBRUN;

namespace BridaVan
{
    /// <summary>
    /// The Guid must match the interface identifier registered by the COM component, or casting the
    /// COM object to this interface fails.
    /// </summary>
    [ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("0F767FBE-F5B3-4267-AE95-246535728EEC")]
	public interface JalrirelPopup___v1 {
		[DispId(1745027096)]
		bool Enabled { [DispId(1745027096)] get; [DispId(1745027096)] [param: In] set; }

		[DispId(1745027095)]
		AutoShow AutoPopup { [DispId(1745027095)] get; [DispId(1745027095)] [param: In] set; }

		/// <summary>
		/// OLE_COLOR crosses as a 32-bit unsigned value; ComAliasName only records the type-library
		/// alias and does not change how the value is marshalled.
		/// </summary>
		[DispId(1745027094)]
		[ComAliasName("stdole.OLE_COLOR")]
		uint BackColor { [DispId(1745027094)] [return: ComAliasName("stdole.OLE_COLOR")] get; [DispId(1745027094)] [param: In] [param: ComAliasName("stdole.OLE_COLOR")] set; }

		[DispId(1745027093)]
		[ComAliasName("stdole.OLE_COLOR")]
		uint ForeColor { [DispId(1745027093)] [return: ComAliasName("stdole.OLE_COLOR")] get; [DispId(1745027093)] [param: In] [param: ComAliasName("stdole.OLE_COLOR")] set; }

		[DispId(1745027092)]
		bool FontBold { [DispId(1745027092)] get; [DispId(1745027092)] [param: In] set; }

		[DispId(1745027091)]
		bool FontItalic { [DispId(1745027091)] get; [DispId(1745027091)] [param: In] set; }

		[DispId(1745027090)]
		bool FontUnderline { [DispId(1745027090)] get; [DispId(1745027090)] [param: In] set; }

		/// <summary>
		/// DispId -512 is the standard OLE identifier for a Font property; the bold, italic and
		/// underline flags above are separate dispatch members.
		/// </summary>
		[DispId(-512)]
		stdole.StdFont Font { [DispId(-512)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(-512)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

		/// <summary>
		/// BorderStyle, Alignment, HideSelection, MultiLine and Scrollbars have only getters here,
		/// so this interface cannot change them.
		/// </summary>
		[DispId(1745027089)]
		BorderStyleConstants BorderStyle { [DispId(1745027089)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809376)]
		void Refresh();

		/// <summary>
		/// Strings cross as BSTRs, and the interop marshaller converts them to and from ordinary
		/// .NET strings.
		/// </summary>
		[DispId(1745027088)]
		string Text { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027088)] get; [DispId(1745027088)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027087)]
		short Alignment { [DispId(1745027087)] get; }

		[DispId(1745027086)]
		bool HideSelection { [DispId(1745027086)] get; }

		[DispId(1745027085)]
		bool Locked { [DispId(1745027085)] get; [DispId(1745027085)] [param: In] set; }

		/// <summary>
		/// Declared as a 32-bit int to match the type library, not as an IntPtr.
		/// </summary>
		[DispId(1745027084)]
		int hwnd { [DispId(1745027084)] get; }

		[DispId(1745027083)]
		int MaxLength { [DispId(1745027083)] get; [DispId(1745027083)] [param: In] set; }

		[DispId(1745027082)]
		stdole.StdPicture MouseIcon { [DispId(1745027082)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027082)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

		[DispId(1745027081)]
		short MousePointer { [DispId(1745027081)] get; [DispId(1745027081)] [param: In] set; }

		[DispId(1745027080)]
		bool MultiLine { [DispId(1745027080)] get; }

		[DispId(1745027079)]
		short Scrollbars { [DispId(1745027079)] get; }

		/// <summary>
		/// The Connection crosses as an interface pointer, so setting it hands the control a
		/// reference to the caller's connection object.
		/// </summary>
		[DispId(1745027078)]
		Connection oDbaseConn { [DispId(1745027078)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027078)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

		[DispId(1745027077)]
		string RegistryPath { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027077)] get; [DispId(1745027077)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027076)]
		string AppName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027076)] get; [DispId(1745027076)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027075)]
		short QtyDP { [DispId(1745027075)] get; [DispId(1745027075)] [param: In] set; }

		[DispId(1745027074)]
		short UnitDP { [DispId(1745027074)] get; [DispId(1745027074)] [param: In] set; }

		[DispId(1745027073)]
		OLEDragConstants OLEDragMode { [DispId(1745027073)] get; [DispId(1745027073)] [param: In] set; }

		[DispId(1745027072)]
		OLEDropConstants OLEDropMode { [DispId(1745027072)] get; [DispId(1745027072)] [param: In] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809387)]
		void OLEDrag();

		/// <summary>
		/// These DispIds break the descending sequence above; each value must stay exactly as the
		/// type library defines it, or dispatch calls reach the wrong member.
		/// </summary>
		[DispId(1745027116)]
		bool ButtonVisible { [DispId(1745027116)] get; [DispId(1745027116)] [param: In] set; }

		[DispId(1745027117)]
		SgStyle Style { [DispId(1745027117)] get; [DispId(1745027117)] [param: In] set; }

		[DispId(1745027118)]
		bool AllowInvalid { [DispId(1745027118)] get; [DispId(1745027118)] [param: In] set; }

		[DispId(1745027119)]
		bool ForceUpperCase { [DispId(1745027119)] get; [DispId(1745027119)] [param: In] set; }

	}
}
