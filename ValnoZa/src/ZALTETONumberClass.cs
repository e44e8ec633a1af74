/*
 * Wraps a COM number-entry control as a managed class whose extern members the runtime sends to
 * the COM object by dispatch ID. It declares only SetFocus and AboutBox directly. Its key, click
 * and change events arrive through the source interface that ComSourceInterfaces names.
 */
namespace ValnoZa
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember names _Value, so late-bound access without a member name goes to that member.
    /// </summary>
    [ComImport, Guid("7F8693E0-B641-11D0-8AE2-008048AB0B3A"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ValnoZa._DSGONumberEvents\0\0"), DefaultMember("_Value")]
    public class ZALTETONumberClass : _DSGONumber, ZALTETONumber, _DSGONumberEvents_Event
    {
        /// <summary>
        /// DispId 10 selects the focus method on the COM side, and the runtime provides the body.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFocus();
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AboutBox();
        /// <summary>
        /// Handlers attach through the COM event interface, not a managed delegate list.
        /// </summary>
        public virtual extern event _DSGONumberEvents_KeyPressEventHandler KeyPress;
        public virtual extern event _DSGONumberEvents_KeyDownEventHandler KeyDown;
        public virtual extern event _DSGONumberEvents_KeyUpEventHandler KeyUp;
        public virtual extern event _DSGONumberEvents_ClickEventHandler Click;
        public virtual extern event _DSGONumberEvents_ChangeEventHandler Change;
    }
}
