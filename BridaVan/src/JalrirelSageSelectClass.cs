/*
 * Declares the COM interop surface of a control: a ComImport class whose calls go straight to the
 * native object, the dual interface it implements with one indexed ItemData property, and a
 * two-value style enumeration that the popup interface's Style property takes.
 */
namespace BridaVan {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterface None adds no generated class interface, so callers reach members only through
    /// the interfaces listed; the ComSourceInterfaces string names the event interface behind Click
    /// and RecSelected.
    /// </summary>
    [ComImport(), Guid("FF0C36D8-E8E7-4E7D-A223-0D1B2F287C20"), ComSourceInterfaces("BridaVan.__JalrirelSageSelect\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FControl)]
    public class JalrirelSageSelectClass : _JalrirelSageSelect, JalrirelSageSelect, __JalrirelSageSelect_Event {
        
        /// <summary>
        /// ItemData is an indexed property written as a get and set accessor pair sharing one
        /// DispId, which is how COM pairs them; Index is passed by reference, so the caller's
        /// variable holds whatever the control writes back.
        /// </summary>
        [DispId(1745027072)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_ItemData([In, Out] ref short Index);
        [DispId(1745027072)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_ItemData([In, Out] ref short Index, [In] int p1);
        public virtual extern event __JalrirelSageSelect_ClickEventHandler Click;
        public virtual extern event __JalrirelSageSelect_RecSelectedEventHandler RecSelected;
    }

    [ComImport(), Guid("131348C9-6D81-423E-985E-FC8AC35E6132"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _JalrirelSageSelect {
        [DispId(1745027072)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_ItemData([In, Out] ref short Index);
        [DispId(1745027072)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ItemData([In, Out] ref short Index, [In] int p1);
    }

    [Guid("2C611FB2-50C2-497A-AC21-2A6FC72B7D28")]
    public enum SgStyle : int {
        SgStylePopup = 0,
        SgStyleEllipse = 1
    }
}
