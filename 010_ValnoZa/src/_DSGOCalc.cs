namespace ValnoZa
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch-only view of the calculator control, so calls bind by DispId, not vtable order.
    /// Changing a DispId breaks the call; reordering members does not.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("_Value"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("7f8693da-b641-11d0-8ae2-008048ab0b3a")]
    public interface _DSGOCalc
    {
        /// <summary>
        /// PreserveSig with no HRESULT return means a failing call reports no error here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        void SetFocus();
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShowPopup();
        /// <summary>
        /// DispId -552 is the standard COM AboutBox id.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }
}
