namespace ValnoZa
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Runtime-implemented COM coclass: creating it goes through COM by the Guid, and the events
    /// come from the source interface named in ComSourceInterfaces.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ValnoZa._DSGOCalcEvents\0\0"), DefaultMember("_Value"), Guid("7F8693DC-B641-11D0-8AE2-008048AB0B3A"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class ZALTETOCalcClass : _DSGOCalc, ZALTETOCalc, _DSGOCalcEvents_Event
    {
        /// <summary>
        /// DispIds must match the control's type library; a call goes by number, so changing one
        /// reaches a different member or fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern void SetFocus();
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowPopup();
        /// <summary>
        /// DispId -552 is the standard dispatch id for the About box.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AboutBox();
    }
}
