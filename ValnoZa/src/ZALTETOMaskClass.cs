/*
 * Wraps a COM mask-edit control as a managed class. The runtime forwards each extern member to the
 * COM object by its dispatch ID. Only focus, clear and about-box methods are declared here, along
 * with key, click and change events raised through the source interface named in
 * ComSourceInterfaces.
 */
namespace ValnoZa
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Unlike the calc, date and number classes, this one declares no DefaultMember, so late-bound
    /// use without a member name has no default to resolve.
    /// </summary>
    [ComImport, Guid("7F8693E4-B641-11D0-8AE2-008048AB0B3A"), ComSourceInterfaces("ValnoZa._DSGOMaskEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class ZALTETOMaskClass : _DSGOMask, ZALTETOMask, _DSGOMaskEvents_Event
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void SetFocus();
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-552)]
        public virtual extern void AboutBox();
        /// <summary>
        /// Subscribing connects the handler to the control's event interface.
        /// </summary>
        public virtual extern event _DSGOMaskEvents_KeyPressEventHandler KeyPress;
        public virtual extern event _DSGOMaskEvents_KeyDownEventHandler KeyDown;
        public virtual extern event _DSGOMaskEvents_KeyUpEventHandler KeyUp;
        public virtual extern event _DSGOMaskEvents_ClickEventHandler Click;
        public virtual extern event _DSGOMaskEvents_ChangeEventHandler Change;
    }
}
