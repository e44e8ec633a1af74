/*
 * Wraps a COM date control as a managed class whose extern members the runtime forwards to the COM
 * object by dispatch ID. Beyond focus, popup and about-box calls, the class offers SQL-formatted
 * date, time and timestamp strings, an emptiness test, and setters for month start, month end,
 * today and clear. Key, click and change events come from the source interface listed in
 * ComSourceInterfaces.
 */
namespace ValnoZa
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember names _Date as the member that late-bound callers reach when they use the
    /// object without naming a member.
    /// </summary>
    [ComImport, ComSourceInterfaces("ValnoZa._DSGODateEvents\0\0"), ClassInterface(ClassInterfaceType.None), DefaultMember("_Date"), Guid("7F8693D8-B641-11D0-8AE2-008048AB0B3A"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class ZALTETODateClass : _DSGODate, ZALTETODate, _DSGODateEvents_Event
    {
        /// <summary>
        /// UnmanagedType.Struct sends varDate as a VARIANT. Because of Optional, omitting it sends
        /// a missing-argument marker. The result comes back as a BSTR and is turned into a managed
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSQLDate([MarshalAs(UnmanagedType.Struct), Optional] object varDate);
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSQLTime([MarshalAs(UnmanagedType.Struct), Optional] object varDate);
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSQLTimeStamp([MarshalAs(UnmanagedType.Struct), Optional] object varDate);
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFocus();
        /// <summary>
        /// Returns the control's answer as a bool, with no argument sent.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Empty();
        /// <summary>
        /// Unlike its first-day and today counterparts, this setter returns a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        public virtual extern short SetAsLastDayOfMonth();
        /// <summary>
        /// The hex IDs carry on from 15: 0x10 to 0x13 are 16 to 19.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        public virtual extern void SetAsFirstDayOfMonth();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        public virtual extern void SetAsToday();
        [DispId(0x12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        public virtual extern void ShowPopup();
        /// <summary>
        /// -552 is the standard OLE about-box dispatch ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-552)]
        public virtual extern void AboutBox();
        /// <summary>
        /// Each event wires its handler to the COM control's event interface, not to a managed
        /// field.
        /// </summary>
        public virtual extern event _DSGODateEvents_KeyPressEventHandler KeyPress;
        public virtual extern event _DSGODateEvents_KeyDownEventHandler KeyDown;
        public virtual extern event _DSGODateEvents_KeyUpEventHandler KeyUp;
        public virtual extern event _DSGODateEvents_ClickEventHandler Click;
        public virtual extern event _DSGODateEvents_ChangeEventHandler Change;
    }
}
