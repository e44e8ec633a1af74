/*
 * Describes the dispatch interface of a date-entry COM control. Its methods format a date as SQL
 * text, set the control's date to today or to a month boundary, clear it, query it, open its popup
 * and show its about box. Calls bind by DispId, so these numbers must match the ones the control
 * publishes.
 */
namespace ValnoZa
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember marks _Date as the member that a default-property access on the control
    /// resolves to.
    /// </summary>
    [ComImport, Guid("7f8693d6-b641-11d0-8ae2-008048ab0b3a"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), DefaultMember("_Date"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DSGODate
    {
        /// <summary>
        /// varDate is marshaled as a VARIANT and may be omitted, in which case C# passes
        /// Type.Missing; the result comes back as a BSTR that is converted to a managed string.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSQLDate([MarshalAs(UnmanagedType.Struct), Optional] object varDate);
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSQLTime([Optional, MarshalAs(UnmanagedType.Struct)] object varDate);
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSQLTimeStamp([MarshalAs(UnmanagedType.Struct), Optional] object varDate);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
        void SetFocus();
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool Empty();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
        short SetAsLastDayOfMonth();
        [DispId(0x10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetAsFirstDayOfMonth();
        [DispId(0x11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetAsToday();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12)]
        void Clear();
        [DispId(0x13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShowPopup();
        /// <summary>
        /// -552 is the standard OLE about-box DispId, shared with the other controls' interfaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
        void AboutBox();
    }
}
