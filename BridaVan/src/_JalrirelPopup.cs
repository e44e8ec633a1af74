/*
 * Declares the dual COM interface of a popup control: text-box style properties, two methods, a
 * database connection and settings strings, and a few popup options at the end. Every member is an
 * extern runtime call into the native object, with marshalling spelled out: strings as BSTR,
 * fonts, pictures and the connection as interface pointers, colours as OLE_COLOR. A property's
 * getter and setter share one DispId; the ids of the first group count down from 1745027096 to
 * 1745027072 and those of the last four count up from 1745027116.
 */
namespace BridaVan {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using ADODB;
    using stdole;
    using VBRUN;

    /// <summary>
    /// As a dual ComImport interface its declaration order fixes the vtable slots, including
    /// Refresh and OLEDrag placed between property groups; reordering any member, or gathering the
    /// methods together, moves the slots of everything after it and misroutes calls.
    /// </summary>
    [ComImport(), Guid("13D3FD2B-13FD-4F70-AF6A-E015D526D1E3"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _JalrirelPopup {
        // Properties
        [DispId(1745027096)]
        bool Enabled { [DispId(1745027096), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(1745027096), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// AutoPopup is typed by the AutoShow enumeration, so only its named values are meant to be
        /// passed; [param: In] on each setter marshals the value into the control only.
        /// </summary>
        [DispId(1745027095)]
        AutoShow AutoPopup { [DispId(1745027095), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(1745027095), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// ComAliasName on the property, the getter's return and the setter's parameter records
        /// that the uint is an OLE_COLOR, so type-library tools show the colour type while managed
        /// code still handles a raw unsigned number.
        /// </summary>
        [DispId(1745027094), ComAliasName("stdole.OLE_COLOR")]
        uint BackColor { [DispId(1745027094), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: ComAliasName("stdole.OLE_COLOR")] get; [param: In, ComAliasName("stdole.OLE_COLOR")] [DispId(1745027094), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(1745027093), ComAliasName("stdole.OLE_COLOR")]
        uint ForeColor { [DispId(1745027093), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: ComAliasName("stdole.OLE_COLOR")] get; [param: In, ComAliasName("stdole.OLE_COLOR")] [DispId(1745027093), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(1745027092)]
        bool FontBold { [DispId(1745027092), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(1745027092), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(1745027091)]
        bool FontItalic { [DispId(1745027091), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(1745027091), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(1745027090)]
        bool FontUnderline { [DispId(1745027090), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(1745027090), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// Font uses the standard OLE dispatch id -512 and marshals the StdFont as an interface
        /// pointer both ways; FontBold, FontItalic and FontUnderline above are separate bool
        /// properties with their own ids.
        /// </summary>
        [DispId(-512)]
        StdFont Font { [DispId(-512), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [param: In][param:MarshalAs(UnmanagedType.Interface)] [DispId(-512), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// BorderStyle, like Alignment, HideSelection, hwnd, MultiLine and Scrollbars further down,
        /// has only a getter, so these can be read but not set through this interface.
        /// </summary>
        [DispId(1745027089)]
        BorderStyleConstants BorderStyle { [DispId(1745027089), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }

        // Methods
        [DispId(1610809376)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh();

        // Properties
        [DispId(1745027088)]
        string Text { [DispId(1745027088), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param:MarshalAs(UnmanagedType.BStr)] [DispId(1745027088), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// Text is marshalled as a BSTR in both directions, so a null managed string arrives as a
        /// null BSTR.
        /// </summary>
        [DispId(1745027087)]
        short Alignment { [DispId(1745027087), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(1745027086)]
        bool HideSelection { [DispId(1745027086), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(1745027085)]
        bool Locked { [DispId(1745027085), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(1745027085), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(1745027084)]
        int hwnd { [DispId(1745027084), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(1745027083)]
        int MaxLength { [DispId(1745027083), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(1745027083), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(1745027082)]
        StdPicture MouseIcon { [DispId(1745027082), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [param: In][param:MarshalAs(UnmanagedType.Interface)] [DispId(1745027082), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(1745027081)]
        short MousePointer { [DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(1745027080)]
        bool MultiLine { [DispId(1745027080), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(1745027079)]
        short Scrollbars { [DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// oDbaseConn exchanges an ADODB Connection as a COM interface pointer rather than a value,
        /// so this assembly needs the ADODB interop types to build.
        /// </summary>
        [DispId(1745027078)]
        Connection oDbaseConn { [DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [param: In][param:MarshalAs(UnmanagedType.Interface)] [DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// RegistryPath and AppName are BSTR strings in both directions; a null managed string is
        /// marshalled as a null BSTR.
        /// </summary>
        [DispId(1745027077)]
        string RegistryPath { [DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param:MarshalAs(UnmanagedType.BStr)] [DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(1745027076)]
        string AppName { [DispId(1745027076), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param:MarshalAs(UnmanagedType.BStr)] [DispId(1745027076), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// QtyDP and UnitDP are 16-bit shorts, so any value set must fit in -32768 to 32767; a
        /// larger int needs an explicit cast, which C# checks for overflow only in a checked
        /// context.
        /// </summary>
        [DispId(1745027075)]
        short QtyDP { [DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(1745027074)]
        short UnitDP { [DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// OLEDragMode and OLEDropMode come here in the reverse order of the text box interface and
        /// with swapped ids, so code must not assume the two controls' ids or slots line up.
        /// </summary>
        [DispId(1745027073)]
        OLEDragConstants OLEDragMode { [DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(1745027073), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(1745027072)]
        OLEDropConstants OLEDropMode { [DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(1745027072), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }

        // Methods
        [DispId(1610809387)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OLEDrag();

        // Properties
        [DispId(1745027116)]
        bool ButtonVisible { [DispId(1745027116), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(1745027116), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// Style takes SgStyle, declared beside the select class, where 0 is SgStylePopup and 1 is
        /// SgStyleEllipse; because the enum is int-based, a cast can still pass some other integer.
        /// </summary>
        [DispId(1745027117)]
        SgStyle Style { [DispId(1745027117), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(1745027117), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// AllowInvalid and ForceUpperCase sit after OLEDrag in the vtable with ascending ids
        /// 1745027118 and 1745027119; a member inserted before them would shift their slots.
        /// </summary>
        [DispId(1745027118)]
        bool AllowInvalid { [DispId(1745027118), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(1745027118), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(1745027119)]
        bool ForceUpperCase { [DispId(1745027119), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [param: In] [DispId(1745027119), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
    }
}
